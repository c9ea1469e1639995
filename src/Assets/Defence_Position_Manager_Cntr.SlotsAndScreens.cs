/*
 * Manages the slime slots, the menu screens and the move into battle, with all state kept as
 * ObscuredPrefs strings. Each slot's contents live in its Slot_Cntr.Slot_State and are saved to or
 * loaded from prefs under the slot object's name. Nineteen per-type "Y"/"N" flags record which
 * slime types sit in any slot. Changing a slot runs CheckSlotState to rebuild those flags and then
 * SettingSlimeButton to choose each type button's sprite from them, so the two must run in that
 * order. ScreenChange shows one screen at a time, saves positions before the stage screen and
 * gates several screens behind Common.LockCheck, and refusals are reported through the princess
 * chat object.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Sets global sound through AudioListener.volume: a stored value of "ON" or an empty value
    /// gives full volume 1, and any other value gives 0.
    /// </summary>
    private void SetAudioListener()
    {
		if(ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" ||
			ObscuredPrefs.GetString("Master_Audio_OnOff") == string.Empty)
		{
			AudioListener.volume = 1f;
		}
		else
		{
			AudioListener.volume = 0f;
		}
    }

    //포지션 저장, 로드
    private void SavePositionData()
    {
        // Writes each slot's state to prefs under the slot object's name and sets the matching
        // type's _Selected_YN key to "Y". Flag keys are only ever set to "Y" here, so a type
        // absent from every slot keeps whatever flag value was stored before.
        Slot_Cntr sc;

        for(int i=0; i<Slots.Length; i++)
        {
            sc = Slots[i].GetComponent<Slot_Cntr>();
            // A state matching none of the cases, null included, writes nothing, so that slot's
            // stored value stays as it was.
            switch(sc.Slot_State)
            {
                case "Defender":
                    ObscuredPrefs.SetString("Defender_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Defender");
                    break;
                case "Gunner":
                    ObscuredPrefs.SetString("Gunner_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Gunner");
                    break;
                case "Sniper":
                    ObscuredPrefs.SetString("Sniper_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Sniper");
                    break;
                case "Turreter":
                    ObscuredPrefs.SetString("Turreter_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Turreter");
                    break;
                case "Bomber":
                    ObscuredPrefs.SetString("Bomber_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Bomber");
                    break;
                case "Sworder":
                    ObscuredPrefs.SetString("Sworder_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Sworder");
                    break;
                case "Shotgunner":
                    ObscuredPrefs.SetString("Shotgunner_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Shotgunner");
                    break;
                case "AirStriker":
                    ObscuredPrefs.SetString("AirStriker_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "AirStriker");
                    break;
                case "Archer":
                    ObscuredPrefs.SetString("Archer_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Archer");
                    break;
                case "RedArcher":
                    ObscuredPrefs.SetString("RedArcher_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "RedArcher");
                    break;
                case "BigSworder":
                    ObscuredPrefs.SetString("BigSworder_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "BigSworder");
                    break;
                case "GunSworder":
                    ObscuredPrefs.SetString("GunSworder_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "GunSworder");
                    break;
                case "Sickler":
                    ObscuredPrefs.SetString("Sickler_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Sickler");
                    break;
                case "Axer":
                    ObscuredPrefs.SetString("Axer_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Axer");
                    break;
                case "Wizard":
                    ObscuredPrefs.SetString("Wizard_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Wizard");
                    break;
                case "Icer":
                    ObscuredPrefs.SetString("Icer_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Icer");
                    break;
                case "Ninja":
                    ObscuredPrefs.SetString("Ninja_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Ninja");
                    break;
                case "Hunter":
                    ObscuredPrefs.SetString("Hunter_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Hunter");
                    break;
                case "Buffer":
                    ObscuredPrefs.SetString("Buffer_Selected_YN", "Y");
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "Buffer");
                    break;
                // An empty state is still saved, so an emptied slot overwrites its previous type
                // and reads back as empty.
                case "":
                    ObscuredPrefs.SetString(Slots[i].name.ToString(), "");
                    break;
            }
        }
    }
    private void LoadPositionData()
    {
        // Restores slot states and the nineteen flags from the keys SavePositionData writes; the
        // flags are read back as stored, not recomputed from the slots.
        Slot_Cntr sc;

        for(int i=0; i<Slots.Length;i++)
        {
            sc = Slots[i].GetComponent<Slot_Cntr>();
            // Slot_State comes straight from the key named after the slot object, so renaming a
            // slot object in the scene leaves its stored data under the old name.
            sc.Slot_State = ObscuredPrefs.GetString(Slots[i].name.ToString());
        }

        // These flags feed SettingSlimeButton, where only an exact "Y" picks the highlighted
        // sprite.
        Defender_Selected_YN = ObscuredPrefs.GetString("Defender_Selected_YN");
        Gunner_Selected_YN = ObscuredPrefs.GetString("Gunner_Selected_YN");
        Sniper_Selected_YN = ObscuredPrefs.GetString("Sniper_Selected_YN");
        Turreter_Selected_YN = ObscuredPrefs.GetString("Turreter_Selected_YN");
        Bomber_Selected_YN = ObscuredPrefs.GetString("Bomber_Selected_YN");
        Sworder_Selected_YN = ObscuredPrefs.GetString("Sworder_Selected_YN");
        Shotgunner_Selected_YN = ObscuredPrefs.GetString("Shotgunner_Selected_YN");
        AirStriker_Selected_YN = ObscuredPrefs.GetString("AirStriker_Selected_YN");
        
        Archer_Selected_YN = ObscuredPrefs.GetString("Archer_Selected_YN");
        RedArcher_Selected_YN = ObscuredPrefs.GetString("RedArcher_Selected_YN");
        BigSworder_Selected_YN = ObscuredPrefs.GetString("BigSworder_Selected_YN");
        GunSworder_Selected_YN = ObscuredPrefs.GetString("GunSworder_Selected_YN");
        Sickler_Selected_YN = ObscuredPrefs.GetString("Sickler_Selected_YN");
        Axer_Selected_YN = ObscuredPrefs.GetString("Axer_Selected_YN");
        Wizard_Selected_YN = ObscuredPrefs.GetString("Wizard_Selected_YN");
        Icer_Selected_YN = ObscuredPrefs.GetString("Icer_Selected_YN");
        Ninja_Selected_YN = ObscuredPrefs.GetString("Ninja_Selected_YN");
        Hunter_Selected_YN = ObscuredPrefs.GetString("Hunter_Selected_YN");
        Buffer_Selected_YN = ObscuredPrefs.GetString("Buffer_Selected_YN"); 
    }

    //전투 진입 - 선택된 스테이지가 현재 최대 클리어 스테이지 보다 500 넘게 차이가 날경우에는 진입하지 못한다.
    public void Battle()
    {
        // Refuses stages more than 500 past the highest cleared stage: with Clear_Max_Stage at 120
        // the limit is 620, so stage 620 passes and 621 is refused.
        if(Stage_Button_Stage > ObscuredPrefs.GetInt("Clear_Max_Stage") + 500)
        {
			// arr is a shared field reused by every princess message, so it is cleared before new
			// entries go in.
			arr.Clear();
			arr.Add(LC.GetText("princess_chat_0"));
			// Say receives the whole list; this message holds only the localized text, while the
			// other messages put an entry such as "Normal" before their text.
			Chat_Princess.SendMessage("Say", arr);
        return;
        }

        // Selected_Stage is written before LoadScene, so the value is already in prefs when the
        // next scene starts.
        ObscuredPrefs.SetInt("Selected_Stage", Stage_Button_Stage);
        SceneManager.LoadScene("Loading_1");
    }

    //플레이 방식 설정
    public void SelectPlayType(string Type)
    {
        // Stores the play type and then calls Battle, which can still refuse the stage; the stored
        // PlayType is kept even then. A Type matching no case stores nothing but still reaches
        // Battle.
        switch(Type)
        {
            case "Control":
                ObscuredPrefs.SetString("PlayType", "Control");
                break; 
            case "Auto":
                // LockCheck returns the string "true" when the mode is open; any other result is
                // placed inside the princess message, and the early return skips Battle.
                if(Common.LockCheck(Type).Equals("true"))
                {
                    ObscuredPrefs.SetString("PlayType", "Auto");
                }
                else
                {
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " +
						Common.LockCheck("Auto") + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
                    return;
                }

                break;
            case "Relay":
                ObscuredPrefs.SetString("PlayType", "Relay");
                break;
            case "Duo":
                ObscuredPrefs.SetString("PlayType", "Duo");
                break;
        }
        Battle();
    }

    //슬라임 슬롯 세팅 체크
        public void checkSlimeSlot()
        {
            // Counts how many of the six stored slot keys hold a non-empty value, giving 0 to 6 in
            // SelectedSlotCoun. It reads prefs, not the live slots, so it reflects the last
            // SavePositionData call.
            SelectedSlotCoun = 0;
            if(!ObscuredPrefs.GetString("Slot_First_Top").Equals(string.Empty))
            {
                SelectedSlotCoun++;
            }
            if(!ObscuredPrefs.GetString("Slot_Second_Top").Equals(string.Empty))
            {
                SelectedSlotCoun++;
            }
            if(!ObscuredPrefs.GetString("Slot_Last_Top").Equals(string.Empty))
            {
                SelectedSlotCoun++;
            }

            if(!ObscuredPrefs.GetString("Slot_First_Bottom").Equals(string.Empty))
            {
                SelectedSlotCoun++;
            }
            if(!ObscuredPrefs.GetString("Slot_Second_Bottom").Equals(string.Empty))
            {
                SelectedSlotCoun++;
            }
            if(!ObscuredPrefs.GetString("Slot_Last_Bottom").Equals(string.Empty))
            {
                SelectedSlotCoun++;
            }
        }

	//페이지 교체
	public void ScreenChange(string Type)
	{
        // StopCoroutine with a string only stops coroutines that were started by that same name
        // string.
        StopCoroutine("IE_ShowSelectedPortrait");

		switch(Type)
		{
			case "Stage":
                // Positions are saved before checkSlimeSlot because that count reads the stored
                // slot keys rather than the slots themselves.
                SavePositionData();

                checkSlimeSlot();
                // At least one filled slot is needed to open the stage screen; with none, the
                // princess message plays and the early return leaves Current_Screen unchanged.
                if(SelectedSlotCoun >= 1)
                {
                    // Finds the label by its path under Screen_Stage, so renaming Viewport,
                    // Content or Text_Team_Level breaks this lookup.
                    Text Text_Team_Level = Screen_Stage.transform.Find("Viewport").
                        Find("Content").Find("Text_Team_Level").GetComponent<Text>();
                    Text_Team_Level.text = ObscuredPrefs.GetInt("Level").ToString();
                }
                else
                {
					arr.Clear();
					arr.Add("Surprise");
					arr.Add(LC.GetText("princess_chat_3"));
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_4"));
					arr.Add(LC.GetText("princess_chat_5"));
					Chat_Princess.SendMessage("Say", arr);
                    return;
                }

				// HiddenAllScreen runs before the target is enabled, so only the chosen screen
				// among the eight stays active.
				HiddenAllScreen();
				Screen_Stage.SetActive(true);
				Main_Menu_Button.SetActive(false);
				break;
			case "Position":
                
				HiddenAllScreen();
				Screen_Position.SetActive(true);
				// Only the position screen shows the main menu button; every other branch here
				// hides it.
				Main_Menu_Button.SetActive(true);
				break;
			case "Upgrade":
                // Locked screens share one pattern: LockCheck must return "true" to switch, and
                // any other result is shown inside the princess message while the return skips
                // setting Current_Screen.
                if(Common.LockCheck(Type).Equals("true"))
                {
                    HiddenAllScreen();
                    Screen_Levelup.SetActive(true);
                    Main_Menu_Button.SetActive(false);
                    // Method names passed to SendMessage are plain strings, so renaming GetHave in
                    // the receiver breaks this call without a compile error.
                    Levelup_Manager.SendMessage("GetHave");
                }
                else
                {
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " +
						Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
                    return;
                }

				break;
            case "Baby":
                // Baby, Boss, Enhance and God follow the same lock pattern as Upgrade.
                if(Common.LockCheck(Type).Equals("true"))
                {
                    HiddenAllScreen();
                    Screen_Baby.SetActive(true);
                    Main_Menu_Button.SetActive(false);
                }
                else
                {
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " +
						Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
                    return;
                }
                break;
            case "Boss":
                if(Common.LockCheck(Type).Equals("true"))
                {
                    HiddenAllScreen();
                    Screen_Boss.SetActive(true);
                    Main_Menu_Button.SetActive(false);
                }
                else
                {
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " +
						Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
                    return;
                }
                break;
            case "Enhance":
                if(Common.LockCheck(Type).Equals("true"))
                {
                    HiddenAllScreen();
                    Screen_Enhance.SetActive(true);
                    Main_Menu_Button.SetActive(false);
                    // Enhance_Manager gets the same GetHave refresh as the level-up manager, after
                    // its screen is shown.
                    Enhance_Manager.SendMessage("GetHave");
                }
                else
                {
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " +
						Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
                    return;
                }
                break;
            case "God":
                if(Common.LockCheck(Type).Equals("true"))
                {
                    HiddenAllScreen();
                    Screen_God.SetActive(true);
                    Main_Menu_Button.SetActive(false);
                    God_Manager.SendMessage("ViewGodCollectBuff");
                    // ViewGodCollectBuff is sent before ReViewGodInfo, both after the God screen
                    // is activated.
                    God_Manager.SendMessage("ReViewGodInfo");
                }
                else
                {
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " +
						Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
                    return;
                }
                break;
            // Shop, like Position, opens without a lock check.
            case "Shop":
                HiddenAllScreen();
                Screen_Shop.SetActive(true);
                Main_Menu_Button.SetActive(false);
                // The shop manager receives UpdateMedalAmount on every opening, not only the
                // first.
                Shop_Manager.SendMessage("UpdateMedalAmount");
                break;
        }
		// Reached only when no branch returned early; a Type matching no case hides nothing but is
		// still stored here.
		Current_Screen = Type;
	}
	public void HiddenAllScreen()
	{
		// Turns off all eight screens; a new screen must be added both here and in ScreenChange,
		// or it will stay visible alongside the others.
		Screen_Stage.SetActive(false);
		Screen_Position.SetActive(false);
		Screen_Levelup.SetActive(false);
        Screen_Baby.SetActive(false);
        Screen_Boss.SetActive(false);
        Screen_Enhance.SetActive(false);
        Screen_God.SetActive(false);
        Screen_Shop.SetActive(false);
	}
    //슬라임 배치 취소(슬롯 비움)
    public void SlotClear(string Type)
    {
        // Finds the slot by the object name "Slot_" plus Type and empties it; GameObject.Find
        // searches only active objects, so the slot must be active.
        GameObject.Find("Slot_" + Type.ToString()).GetComponent<Slot_Cntr>().Slot_State = "";
        SlotControl("All_Normal");

        // Flags are rebuilt before SettingSlimeButton because the sprites are chosen from them;
        // reversing the two calls would show the previous selection. Nothing is saved here;
        // SavePositionData runs when ScreenChange opens the stage screen.
        CheckSlotState();
        SettingSlimeButton();
    }
    //슬라임 버튼 상태 체크
    public void CheckSlotState()
    {
        // Every flag is reset to "N" first, so a type removed from all slots loses its "Y"; the
        // loop then sets "Y" for each type still found.
        Defender_Selected_YN = "N";
        Gunner_Selected_YN = "N";
        Sniper_Selected_YN = "N";
        Turreter_Selected_YN = "N";
        Bomber_Selected_YN = "N";
        Sworder_Selected_YN = "N";
        Shotgunner_Selected_YN = "N";
        AirStriker_Selected_YN = "N";
        
        Archer_Selected_YN = "N";
        RedArcher_Selected_YN = "N";
        BigSworder_Selected_YN = "N";
        GunSworder_Selected_YN = "N";
        Sickler_Selected_YN = "N";
        Axer_Selected_YN = "N";
        Wizard_Selected_YN = "N";
        Icer_Selected_YN = "N";
        Ninja_Selected_YN = "N";
        Hunter_Selected_YN = "N";
        Buffer_Selected_YN = "N";

        Slot_Cntr sc;
        for(int i=0; i<Slots.Length; i++)
        {
            sc = Slots[i].GetComponent<Slot_Cntr>();
            // A type placed in several slots just sets its flag again, and empty or unknown states
            // change nothing.
            switch(sc.Slot_State)
            {
                case "Defender":
                    Defender_Selected_YN = "Y";
                    break;
                case "Gunner":
                    Gunner_Selected_YN = "Y";
                    break;
                case "Sniper":
                    Sniper_Selected_YN = "Y";
                    break;
                case "Turreter":
                    Turreter_Selected_YN = "Y";
                    break;
                case "Bomber":
                    Bomber_Selected_YN = "Y";
                    break;
                case "Sworder":
                    Sworder_Selected_YN = "Y";
                    break;
                case "Shotgunner":
                    Shotgunner_Selected_YN = "Y";
                    break;
                case "AirStriker":
                    AirStriker_Selected_YN = "Y";
                    break;
                case "Archer":
                    Archer_Selected_YN = "Y";
                    break;
                case "RedArcher":
                    RedArcher_Selected_YN = "Y";
                    break;
                case "BigSworder":
                    BigSworder_Selected_YN = "Y";
                    break;
                case "GunSworder":
                    GunSworder_Selected_YN = "Y";
                    break;
                case "Sickler":
                    Sickler_Selected_YN = "Y";
                    break;
                case "Axer":
                    Axer_Selected_YN = "Y";
                    break;
                case "Wizard":
                    Wizard_Selected_YN = "Y";
                    break;
                case "Icer":
                    Icer_Selected_YN = "Y";
                    break;
                case "Ninja":
                    Ninja_Selected_YN = "Y";
                    break;
                case "Hunter":
                    Hunter_Selected_YN = "Y";
                    break;
                case "Buffer":
                    Buffer_Selected_YN = "Y";
                    break;
            }
        }
    }
    public void SettingSlimeButton()
    {
        // Each of the nineteen type buttons gets its Selected sprite when its flag is exactly "Y"
        // and its normal sprite otherwise, which includes "N", null or empty values read by
        // LoadPositionData. Each button object needs an Image component.
        if(Defender_Selected_YN == "Y")
        {
            Button_Defender.GetComponent<Image>().sprite = Sprite_Defender_Selected;
        }
        else
        {
            Button_Defender.GetComponent<Image>().sprite = Sprite_Defender;
        }

        if(Gunner_Selected_YN == "Y")
        {
            Button_Gunner.GetComponent<Image>().sprite = Sprite_Gunner_Selected;
        }
        else
        {
            Button_Gunner.GetComponent<Image>().sprite = Sprite_Gunner;
        }

        if(Sniper_Selected_YN == "Y")
        {
            Button_Sniper.GetComponent<Image>().sprite = Sprite_Sniper_Selected;
        }
        else
        {
            Button_Sniper.GetComponent<Image>().sprite = Sprite_Sniper;
        }

        if(Turreter_Selected_YN == "Y")
        {
            Button_Turreter.GetComponent<Image>().sprite = Sprite_Turreter_Selected;
        }
        else
        {
            Button_Turreter.GetComponent<Image>().sprite = Sprite_Turreter;
        }

        if(Bomber_Selected_YN == "Y")
        {
            Button_Bomber.GetComponent<Image>().sprite = Sprite_Bomber_Selected;
        }
        else
        {
            Button_Bomber.GetComponent<Image>().sprite = Sprite_Bomber;
        }

        if(Sworder_Selected_YN == "Y")
        {
            Button_Sworder.GetComponent<Image>().sprite = Sprite_Sworder_Selected;
        }
        else
        {
            Button_Sworder.GetComponent<Image>().sprite = Sprite_Sworder;
        }

        if(Shotgunner_Selected_YN == "Y")
        {
            Button_Shotgunner.GetComponent<Image>().sprite = Sprite_Shotgunner_Selected;
        }
        else
        {
            Button_Shotgunner.GetComponent<Image>().sprite = Sprite_Shotgunner;
        }

        if(AirStriker_Selected_YN == "Y")
        {
            Button_AirStriker.GetComponent<Image>().sprite = Sprite_AirStriker_Selected;
        }
        else
        {
            Button_AirStriker.GetComponent<Image>().sprite = Sprite_AirStriker;
        }

        if(Archer_Selected_YN == "Y")
        {
            Button_Archer.GetComponent<Image>().sprite = Sprite_Archer_Selected;
        }
        else
        {
            Button_Archer.GetComponent<Image>().sprite = Sprite_Archer;
        }

        if(RedArcher_Selected_YN == "Y")
        {
            Button_RedArcher.GetComponent<Image>().sprite = Sprite_RedArcher_Selected;
        }
        else
        {
            Button_RedArcher.GetComponent<Image>().sprite = Sprite_RedArcher;
        }

        if(BigSworder_Selected_YN == "Y")
        {
            Button_BigSworder.GetComponent<Image>().sprite = Sprite_BigSworder_Selected;
        }
        else
        {
            Button_BigSworder.GetComponent<Image>().sprite = Sprite_BigSworder;
        }

        if(GunSworder_Selected_YN == "Y")
        {
            Button_GunSworder.GetComponent<Image>().sprite = Sprite_GunSworder_Selected;
        }
        else
        {
            Button_GunSworder.GetComponent<Image>().sprite = Sprite_GunSworder;
        }

        if(Sickler_Selected_YN == "Y")
        {
            Button_Sickler.GetComponent<Image>().sprite = Sprite_Sickler_Selected;
        }
        else
        {
            Button_Sickler.GetComponent<Image>().sprite = Sprite_Sickler;
        }

        if(Axer_Selected_YN == "Y")
        {
            Button_Axer.GetComponent<Image>().sprite = Sprite_Axer_Selected;
        }
        else
        {
            Button_Axer.GetComponent<Image>().sprite = Sprite_Axer;
        }

        if(Wizard_Selected_YN == "Y")
        {
            Button_Wizard.GetComponent<Image>().sprite = Sprite_Wizard_Selected;
        }
        else
        {
            Button_Wizard.GetComponent<Image>().sprite = Sprite_Wizard;
        }

        if(Icer_Selected_YN == "Y")
        {
            Button_Icer.GetComponent<Image>().sprite = Sprite_Icer_Selected;
        }
        else
        {
            Button_Icer.GetComponent<Image>().sprite = Sprite_Icer;
        }

        if(Ninja_Selected_YN == "Y")
        {
            Button_Ninja.GetComponent<Image>().sprite = Sprite_Ninja_Selected;
        }
        else
        {
            Button_Ninja.GetComponent<Image>().sprite = Sprite_Ninja;
        }

        if(Hunter_Selected_YN == "Y")
        {
            Button_Hunter.GetComponent<Image>().sprite = Sprite_Hunter_Selected;
        }
        else
        {
            Button_Hunter.GetComponent<Image>().sprite = Sprite_Hunter;
        }

        // Adding a slime type takes its own block here, a case in CheckSlotState and
        // SavePositionData, and a load line in LoadPositionData.
        if(Buffer_Selected_YN == "Y")
        {
            Button_Buffer.GetComponent<Image>().sprite = Sprite_Buffer_Selected;
        }
        else
        {
            Button_Buffer.GetComponent<Image>().sprite = Sprite_Buffer;
        }
    }
}

/*
 * Sets up a stage scene when it loads and runs the stage's repeating background routines. Start
 * reads saved values from ObscuredPrefs (stage number, play type, tutorial flag, owned gods), sets
 * up the UI and audio, charges the entry price for Relay and Duo modes, and starts the combo and
 * party-slider coroutines. Outside the tutorial it also starts IE_ShowGod, which slides the god
 * portraits in, plays the opening chat and voice, slides them out, and then calls ChatEndGameGo.
 * The class shares fields between these methods: the arr and HS containers are cleared and
 * refilled on each use, and IE_SetTimer and IE_Combo keep running counters that other code can
 * reset.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using Vectrosity;
using UnityEngine.SceneManagement;
using System;


 
public partial class Stage_Cntr : MonoBehaviour {
   
    // Start is called before the first frame update
    void Start () {
        // The score board is sent first, before any stage state is set up, so the send does not
        // depend on anything the rest of Start changes.
        GPGS.GetComponent<GPGS>().SendScoreBoard();

        // The stored flag is read before it is overwritten, so ReStarted_YN holds the value left
        // by the previous load of the scene. Every load after this one reads "Y".
        ReStarted_YN = ObscuredPrefs.GetString("ReStarted_YN");
        ObscuredPrefs.SetString("ReStarted_YN", "Y");

        // Pins the frame rate. IE_SetTimer advances its clocks by Time.deltaTime once per frame,
        // so the frame rate sets how finely the wave timer ticks.
        Application.targetFrameRate = 60;
        
        // 스테이지 표시        
        UI.transform.Find("Stage_Text").GetComponent<Text>().text = ObscuredPrefs.GetInt("Selected_Stage").ToString();

        // 카메라 작업...
        Main_Camera.SendMessage("ZoomTo", CameraZoomSize);

        // 목숨
        ResetStage();

        // 리스너
        SetAudioListener();

        // 사운드
        MusicSetting();

        // 카운트
        Pause_Count.SetActive(false);

        // 일시정지 시
        Screen_Puase_Menu.SetActive(false);
               
        // The layout change for portrait play happens only when the saved play type is exactly
        // "Control".
        if (ObscuredPrefs.GetString("PlayType").Equals("Control"))
        {
            AllPortraitPositionSetting();
        }

        // The combo labels start hidden. IE_Combo clears the combo count each time ComboDelay
        // passes.
        Text_Combo_Count.enabled = false;
        Text_Combo_Class.enabled = false;

        // 코루틴 시작
        StopAllCoroutines();

        // The coroutine is started by name, after StopAllCoroutines has run, so only one copy of
        // IE_Combo runs. Starting by name also lets it be stopped later with
        // StopCoroutine(string).
        StartCoroutine("IE_Combo");

        // 진행여부 Y로해야 코루틴 시작됨
        Time.timeScale = 1;

        // Clears the restart-in-progress flag now that the scene has finished loading.
        Restart_Doing_YN = "N";

        // Refreshes the party slider every 0.1 seconds for as long as this object runs coroutines.
        StartCoroutine("IE_SetPartySlider");

        // Fills the god status panel: slot 1 holds the selected god and the following slots hold
        // the other unlocked gods.
        SetGodStatus();

        Button_Guide_Window.SetActive(false);

        // During the tutorial the question button is hidden.
        if (ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y"))
        {
            Button_Question.SetActive(false);
        }

        // Outside the tutorial the god intro coroutine runs. In the tutorial the intro is skipped:
        // the party positioning flag is set directly and the stored GotoPosition_YN flag is set to
        // "N".
        if (ObscuredPrefs.GetString("Tuto_Doing_YN") != "Y")
        {
            StartCoroutine("IE_ShowGod");
        }
        else
        {
            CC.PositionToParty_YN = "Y";
            ObscuredPrefs.SetString("GotoPosition_YN", "N");
        }

        // Asks the ad manager to get an ad ready while the stage starts.
        AdMob_Manager.SendMessage("ReadyAdMob");

        // Sets the vibration button sprite from the saved setting.
        SetVibrateButton();

        // The sliders are set up before the volume is applied.
        AudioSliderSetting();

        // 볼륨
        AudioVolumeSetting();

        // 석세스/페일 초기화
        StageResultDataReset();

        // Shows the starting wave time once. The timer object stays hidden until other code turns
        // it on.
        Timer_Text.text = Wave_Time.ToString();
        Wave_Timer.gameObject.SetActive(false);

        // The class guide panel starts closed.
        Class_Guide.SetActive(false);

        // Relay mode charges medals equal to the stage number times the per-stage price, plus a
        // flat number of gems. For example, stage 12 with a price of 5 costs 60 medals. It also
        // swaps in the Relay restart and next button sprites.
        if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Relay_Price_Int);
            ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") - Data_Manager_Cntr.Relay_Price_Diamond_Count);

            Mission_Completed.transform.Find("Restart").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Restart_Button;
            Mission_Completed.transform.Find("Next").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Next_Button;
            Screen_Puase_Menu.transform.Find("Button_Restart").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Restart_Button;
        }

        // Duo mode charges the same way with the Duo prices, and it uses the Relay button sprites
        // too.
        if (ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
            ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Duo_Price_Int);
            ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") - Data_Manager_Cntr.Duo_Price_Diamond_Count);

            Mission_Completed.transform.Find("Restart").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Restart_Button;
            Mission_Completed.transform.Find("Next").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Next_Button;
            Screen_Puase_Menu.transform.Find("Button_Restart").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Restart_Button;
        }

        // Keeps a reference to the rank object inside the result panel for later use.
        Result_Rank = Mission_Completed.transform.Find("Result_Rank").gameObject;
        // The question button is hidden for stages above 100, and also in Auto play (below).
        if (ObscuredPrefs.GetInt("Selected_Stage") > 100)
        {
            Button_Question.SetActive(false);
        }

        if(ObscuredPrefs.GetString("PlayType").Equals("Auto"))
        {
            Button_Question.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {

        // On Android the back button arrives as KeyCode.Escape, so this one check handles both the
        // key and the back button.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Escape();
        }


    }
    /// <summary>
    /// Picks the princess's opening lines for the selected stage and sends them to the chat object.
    /// It returns "Y" if a chat was sent and "N" otherwise.
    /// </summary>
    public string PrincessFirstChat()
    {
        // Stays "N" for any stage without a case below, and for a guarded case when God_45_YN is
        // "Y".
        string B = "N";

        // Only the listed stage numbers have lines. Stages 1, 50, 60, 80, 90, 100, 200, 300, 400,
        // 500 and 10000 are skipped when God_45_YN is "Y". The other listed stages always speak.
        switch (ObscuredPrefs.GetInt("Selected_Stage"))
        {
            case 1:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    // arr is a shared field, so it is cleared before it is filled. Each emotion
                    // name comes before the localized lines it goes with, and the list is passed
                    // to Say as one message.
                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_39"));
                    arr.Add("Fear_Small");
                    arr.Add(LC.GetText("princess_chat_40"));
                    arr.Add("Angry");
                    arr.Add(LC.GetText("princess_chat_41"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 2:
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_42"));
                arr.Add("Angry");
                arr.Add(LC.GetText("princess_chat_43"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 3:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_44"));
                arr.Add(LC.GetText("princess_chat_45"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 4:
                arr.Clear();
                arr.Add("Fear_Small");
                arr.Add(LC.GetText("princess_chat_46"));
                arr.Add(LC.GetText("princess_chat_47"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 5:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_48"));
                arr.Add(LC.GetText("princess_chat_49"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 6:
                arr.Clear();
                arr.Add("Angry");
                arr.Add(LC.GetText("princess_chat_50"));
                arr.Add(LC.GetText("princess_chat_51"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 7:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_52"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 8:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_53"));
                arr.Add(LC.GetText("princess_chat_54"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 9:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_55"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 10:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_56"));
                arr.Add(LC.GetText("princess_chat_57"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 11:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_58"));
                arr.Add(LC.GetText("princess_chat_59"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 15:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_60"));
                arr.Add(LC.GetText("princess_chat_61"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 20:
                arr.Clear();
                arr.Add("Fear_Small");
                arr.Add(LC.GetText("princess_chat_62"));
                arr.Add(LC.GetText("princess_chat_63"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 30:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_64"));
                arr.Add("Angry");
                arr.Add(LC.GetText("princess_chat_65"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 40:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_66"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 50:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Normal");
                    arr.Add(LC.GetText("princess_chat_67"));
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_68"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 60:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Normal");
                    arr.Add(LC.GetText("princess_chat_69"));
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_70"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 70:
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_71"));
                arr.Add("Cry");
                arr.Add(LC.GetText("princess_chat_72"));
                Chat_Princess.SendMessage("Say", arr);
                B = "Y";
                break;

            case 80:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Normal");
                    arr.Add(LC.GetText("princess_chat_73"));
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_74"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 90:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Normal");
                    arr.Add(LC.GetText("princess_chat_75"));
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_76"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 100:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_77"));
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_78"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 200:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_79"));
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_80"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 300:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_81"));
                    arr.Add("Normal");
                    arr.Add(LC.GetText("princess_chat_82"));
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_83"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 400:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_84"));
                    arr.Add("Normal");
                    arr.Add(LC.GetText("princess_chat_85"));
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_86"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 500:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(LC.GetText("princess_chat_87"));
                    arr.Add("Angry");
                    arr.Add(LC.GetText("princess_chat_88"));
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_89"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;

            case 10000:
                if (!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Happy");
                    arr.Add(LC.GetText("new_71"));
                    arr.Add(LC.GetText("new_72"));
                    Chat_Princess.SendMessage("Say", arr);
                    B = "Y";
                }
                break;


        }

        return B;
    }
    /// <summary>
    /// Shows the power sprite and runs a fade over about 2 seconds: it fades to 0 at once, fades in
    /// over 1 second, then fades out over 1 second. When the sequence ends, the callback hides the
    /// sprite again.
    /// </summary>
    public void SkillEffect() {
        Power_Slime.SetActive(true);

        var spr = Power_Slime.GetComponent<SpriteRenderer>();

        Sequence seq;

        seq = DOTween.Sequence();
        // The id lets code kill or look up this sequence by the string "SkillEffect".
        seq.id = "SkillEffect";
        // A zero-length fade forces the alpha to 0 first, so the sequence always starts invisible
        // even if an earlier run was cut off.
        seq.Append(spr.DOFade(0f, 0));
        seq.Append(spr.DOFade(1f, 1f).SetEase(Ease.OutExpo));
        seq.Append(spr.DOFade(0f, 1f).SetEase(Ease.OutExpo));
        seq.Play();
        // OnComplete can be attached after Play because the sequence only starts updating on a
        // later tween tick.
        seq.OnComplete(Callback_SkillEffect);
    }
    /// <summary>
    /// Runs when the fade sequence ends and hides the sprite so it stays off until the next
    /// SkillEffect.
    /// </summary>
    public void Callback_SkillEffect() {
        Power_Slime.SetActive(false);
    }
    /// <summary>
    /// Runs about once per frame and drives two clocks: the enemy air strike interval (only on
    /// stages above 3) and the wave countdown shown in Timer_Text.
    /// </summary>
    IEnumerator IE_SetTimer()
    {
        while (true)
        {
            // Waits for the current frame's deltaTime, which is about 0.0167 seconds at 60 fps, so
            // the loop runs about once per frame.
            yield return new WaitForSeconds(1f * Time.deltaTime);            

            if (ObscuredPrefs.GetInt("Selected_Stage") > 3)
            {
                // The air strike clock only resets while the stage is "Doing" or "Boss". In any
                // other state it keeps counting, so a strike fires on the first frame after play
                // comes back to one of those states.
                Enemy_AirStrike_Time = Enemy_AirStrike_Time + (1f * Time.deltaTime);

                if (Enemy_AirStrike_Time > Enemy_AirStrike_Delay)
                {
                    if (StageStatus.Equals("Doing") || StageStatus.Equals("Boss"))
                    {
                        Enemy_AirStrike_Time = 0;
                        EnemyAirStrike();
                    }                    
                }
            }         

            // Counts the wave time down by the frame time. For example, 10 seconds at 60 fps
            // reaches 0 after about 600 frames.
            Wave_Time = Wave_Time - (1f * Time.deltaTime);

            // F2 rounds to two decimals, so 12.3456 is shown as "12.35".
            Timer_Text.text = Wave_Time.ToString("F2");

            if (Wave_Time <= 0)
            {
                if (StageStatus.Equals("Doing") || StageStatus.Equals("Boss"))
                {                    
                    // Keeps the countdown at 0 instead of going negative before the line is
                    // handled.
                    Wave_Time = 0;

                    // When the current line is "Last", the timer running out fails the mission and
                    // this coroutine ends. On any other line, that line is broken and a red system
                    // message is shown.
                    if (CurrentLine.Equals("Last"))
                    {
                        MissionFail();
                        yield break;
                    }
                    else
                    {
                        // 시스템 메세지
                        EWC.LineBreak(CurrentLine);
                        
                        // HS is a shared table, so it is cleared and then filled with the Text,
                        // Color and LastView keys that SystemText reads.
                        HS.Clear();
                        HS.Add("Text", LC.GetText("system_text_4"));
                        HS.Add("Color", "Red");
                        HS.Add("LastView", "N");
                        SystemText(HS);                        
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs forever and refreshes the party slider ten times a second. It stops only when
    /// coroutines on this object are stopped.
    /// </summary>
    IEnumerator IE_SetPartySlider()
    {                
        while (true)
        {
            SetPartySlider();
            yield return new WaitForSeconds(0.1f);
        }
    }
    /// <summary>
    /// Counts whole seconds with ComboTime and clears the combo count once ComboTime goes past
    /// ComboDelay. ComboTime is increased before the first wait, so the first tick happens right
    /// away. With ComboDelay 3, the reset happens when ComboTime reaches 4.
    /// </summary>
    IEnumerator IE_Combo() {
        while (true)
        {
            // Delay 만큼 초가 경과하면 콤보 카운트 리셋            
            ComboTime = ComboTime + 1;
            if (ComboTime > ComboDelay)
            {
                ResetComboCount();
                ComboTime = 0;
            }
            yield return new WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// Only the stored value "N" shows the off sprite. Any other value, including one never set,
    /// shows the on sprite.
    /// </summary>
    public void SetVibrateButton() {
        if (ObscuredPrefs.GetString("Vibrate_YN").Equals("N")) {
            Button_Vibrate.GetComponent<Image>().sprite = Vibrate_Off;
        }
        else
        {
            Button_Vibrate.GetComponent<Image>().sprite = Vibrate_On;
        }
    }
    /// <summary>
    /// Slot God_1 always shows the selected god. The other unlocked gods (God_i_Ok is "Y") fill
    /// God_2, God_3 and so on in index order, and the selected index is skipped. For example, with
    /// god 3 selected and gods 0, 3 and 5 unlocked, God_2 shows god 0 and God_3 shows god 5.
    /// </summary>
    public void SetGodStatus(){        
        // 프린세스
        Status_God.transform.Find("God_1").gameObject.SetActive(true);
        Status_God.transform.Find("God_1").Find("God").GetComponent<Image>().sprite 
            = (Sprite)HT_God_Sprite["Sprite_God_" + ObscuredPrefs.GetInt("Selected_God_No")];
        Status_God.transform.Find("God_1").Find("Text_God_Level").GetComponent<Text>().text 
            = "LV " + ObscuredPrefs.GetInt("God_" + ObscuredPrefs.GetInt("Selected_God_No") + "_Level");

        
        // 신

        int No = 2;
        // Covers indices 0 to Total_God_Class_Count minus 1. Slots past the last filled one are
        // not turned off here.
        for (int i=0; i< Data_Manager_Cntr.Total_God_Class_Count; i++)
        {
            if (!i.Equals(ObscuredPrefs.GetInt("Selected_God_No")))
            {
                if (ObscuredPrefs.GetString("God_" + i + "_Ok").Equals("Y"))
                {
                    Status_God.transform.Find("God_" + No).gameObject.SetActive(true);
                    Status_God.transform.Find("God_" + No).Find("God").GetComponent<Image>().sprite = (Sprite)HT_God_Sprite["Sprite_God_" + i];
                    Status_God.transform.Find("God_" + No).Find("Text_God_Level").GetComponent<Text>().text 
                        = "LV " + ObscuredPrefs.GetInt("God_" + i + "_Level");
                    No = No + 1;
                }
            }
        }

    }
    /// <summary>
    /// Chooses an enemy god for the stage from two cooldowns. The diamond god cooldown is checked
    /// first. The regular cooldown is checked only when the diamond cooldown is 0 or more, so a
    /// negative diamond cooldown on a stage that does not qualify stops the regular roll.
    /// </summary>
    public void RandomEnemyGod() {

        if (ObscuredPrefs.GetInt("Enemy_Diamond_God_Time") < 0) {
            // A stage qualifies when it is above 19 and at or past the stored Level. When a god is
            // chosen, its cooldown is reset to the configured time.
            if (ObscuredPrefs.GetInt("Selected_Stage") > 19 && ObscuredPrefs.GetInt("Selected_Stage") >= ObscuredPrefs.GetInt("Level")) {
                Enemy_God_No = 1000;
                ObscuredPrefs.SetInt("Enemy_Diamond_God_Time", Data_Manager_Cntr.Enemy_Diamond_God_Time);
            }
        }
        else if (ObscuredPrefs.GetInt("Enemy_God_Time") < 0) {
            if (ObscuredPrefs.GetInt("Selected_Stage") > 19 && ObscuredPrefs.GetInt("Selected_Stage") >= ObscuredPrefs.GetInt("Level"))
            {
                // The int overload excludes its upper bound, so RandomNo is between 1 and 44.
                int RandomNo = UnityEngine.Random.RandomRange(1, 45);

                // A rolled god the player already owns is dropped. Enemy_God_No and the cooldown
                // then keep their earlier values, so the roll can happen again on a later call.
                if (!ObscuredPrefs.GetString("God_" + RandomNo + "_YN").Equals("Y"))
                {
                    ObscuredPrefs.SetInt("Enemy_God_Time", Data_Manager_Cntr.Enemy_God_Time);
                    Enemy_God_No = RandomNo;
                }
            }
        }
    }
    /// <summary>
    /// Hides the main canvas and sets the resume flag while the god intro plays. It slides the left
    /// god in, and the right god too when there is an enemy god, waits for the chat, slides them
    /// out, and then calls ChatEndGameGo.
    /// </summary>
    IEnumerator IE_ShowGod()
    {      
        Main_Canvas.SetActive(false);

        resume_ing_YN = "Y";

        switch (ObscuredPrefs.GetInt("Selected_Stage"))
        {
            case 20000:
                if (!ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
                {
                    God_Left.transform.Find("God_" + 45).gameObject.SetActive(true);
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(false);
                }
                else
                {
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(true);
                }                
                break;

            case 30000:
                if (!ObscuredPrefs.GetString("God_47_YN").Equals("Y"))
                {
                    God_Left.transform.Find("God_" + 45).gameObject.SetActive(true);
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(false);
                }
                else
                {
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(true);
                }
                break;

            case 40000:
                if (!ObscuredPrefs.GetString("God_54_YN").Equals("Y"))
                {
                    God_Left.transform.Find("God_" + 45).gameObject.SetActive(true);
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(false);
                }
                else
                {
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(true);
                }
                break;

            case 50000:
                if (!ObscuredPrefs.GetString("God_55_YN").Equals("Y"))
                {
                    God_Left.transform.Find("God_" + 54).gameObject.SetActive(true);
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(false);
                }
                else
                {
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(true);
                }
                break;

            case 60000:
                if (!ObscuredPrefs.GetString("God_56_YN").Equals("Y"))
                {
                    God_Left.transform.Find("God_" + 45).gameObject.SetActive(true);
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(false);
                }
                else
                {
                    God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(true);
                }
                break;

            default:
                God_Left.transform.Find("God_" + ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive(true);



                break;
        }

        
        // An Enemy_God_No of -1 means there is no opponent, so the right-side portrait and its
        // movement are skipped.
        if (!Enemy_God_No.Equals(-1))
        {
            God_Right.transform.Find("God_" + Enemy_God_No).gameObject.SetActive(true);
        }

        // The portraits are first moved 30 units off to the side. The DOMoveX target below is read
        // from this moved position, so the tween brings each portrait back to where it started.
        God_Left.transform.position += new Vector3(-30, 0, 0);
        if (!Enemy_God_No.Equals(-1))
        {
            God_Right.transform.position += new Vector3(30, 0, 0);
        }
        God.SetActive(true);

        God_Left.transform.DOMoveX(God_Left.transform.position.x + 30, 1).SetEase(Ease.OutExpo);
        if (!Enemy_God_No.Equals(-1))
        {
            God_Right.transform.DOMoveX(God_Right.transform.position.x - 30, 1).SetEase(Ease.OutExpo);

        }

        God_Chat_Doing_YN = "Y";

        // With no enemy god, the selected god's "_2" voice clip is played and the wait is the
        // longer of the clip length and the value Say returns. If the lookup gives no clip, only
        // the chat time is used.
        if (Enemy_God_No.Equals(-1))
        {
            Audio.Stop();
            Audio.clip = (AudioClip)HS_God_Voice["God_Voice_" + ObscuredPrefs.GetInt("Selected_God_No") + "_2"];

            Audio.Play();

            if (Audio.clip != null)
            {
                if (Audio.clip.length > DOWNCHATC.Say(GodChat()))
                {
                    yield return new WaitForSeconds(Audio.clip.length);
                }
                else
                {
                    yield return new WaitForSeconds(DOWNCHATC.Say(GodChat()));
                }
            }
            else
            {
                yield return new WaitForSeconds(DOWNCHATC.Say(GodChat()));
            }
        }
        else
        {
            // With an enemy god there is no voice, so the wait is just the chat time that Say
            // returns.
            yield return new WaitForSeconds(DOWNCHATC.Say(GodChat()));
        }

        // Slides the portraits back out along the same 30 units. InExpo makes them speed up as
        // they leave.
        God_Left.transform.DOMoveX(God_Left.transform.position.x - 30, 1).SetEase(Ease.InExpo);
        if (!Enemy_God_No.Equals(-1))
        {
            God_Right.transform.DOMoveX(God_Right.transform.position.x + 30, 1).SetEase(Ease.InExpo);
        }

        // Waits for the 1-second slide-out to finish before the stage moves on.
        yield return new WaitForSeconds(1);

        ChatEndGameGo();
    }

    /// <summary>
    /// Stops any voice that is still playing, then starts the end-of-chat coroutine by name. This
    /// is the last step of IE_ShowGod.
    /// </summary>
    public void ChatEndGameGo() {
        Audio.Stop();
        StartCoroutine("IE_ChatEndGameGo");
    }
}

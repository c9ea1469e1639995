/*
 * Handles a click on a unit-class portrait, in one of two modes depending on whether a slot object
 * is held in FirstSelectedObject. Every click first asks Common.LockCheck about the class. Any
 * answer other than "true" makes the Chat_Princess object say a message, also opens the purchase
 * window for "buy", and ends the call. With a slot held and Current_State at "Second", the class
 * is written into that slot, its per-class _YN flag becomes "Y", its icon is shown, and the slot
 * view returns to "First". With no slot held, the click toggles the class as the pending
 * SelectedPortrait and drives the IE_ShowSelectedPortrait coroutine on the matching
 * Button_<Type>_Position image, or, for a class already placed, clears its flag and calls
 * CancelPortrait.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Type must match a case label exactly, since string switches are case-sensitive. An unlisted
	/// name that passes the lock check sets no flag. In the no-slot branch it still clears any
	/// current highlight, because SelectedPortrait stays equal to its saved value.
	/// </summary>
	public void ClickPortrait(string Type)
	{
        // LockCheck returns a string rather than a bool. The code treats "true" as usable and
        // "buy" as purchasable, and inserts any other value into the locked message as it stands.
        string lockcheck = Common.LockCheck(Type);
        if (!lockcheck.Equals("true"))
        {
            // Each branch below calls LockCheck again instead of reading lockcheck, so the text
            // placed in the message comes from that later call.
            if(Common.LockCheck(Type).Equals("buy"))
            {
                // arr is a shared list field reused for every chat message, so it is cleared
                // first. Without Clear, the entries from an earlier message would stay in front of
                // the new ones.
                arr.Clear();
                arr.Add("Cry");
                arr.Add(LC.GetText("princess_chat_6"));
                // Unity's SendMessage calls a method named Say on the components of Chat_Princess
                // and passes the list as its one argument. The first entry is the tag string
                // ("Cry" here, "Normal" elsewhere) and the second is the localized line.
                Chat_Princess.SendMessage("Say", arr);
                // OpenBuyConfirmWindow receives the same Type, so the purchase prompt is for the
                // clicked class; the click does nothing further.
                OpenBuyConfirmWindow(Type);
            }
            else
            {
                // Every non-"true" answer other than "buy" lands here with the "Normal" tag.
                arr.Clear();
                arr.Add("Normal");
                // The line is the princess_chat_1 text, a space, the raw LockCheck result, then
                // the princess_chat_2 text with no space before it. For example, a result of "X"
                // gives "<chat_1 text> X<chat_2 text>".
                arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
                Chat_Princess.SendMessage("Say", arr);
            }
            // Returning here keeps a locked class out of both branches below, so no slot, flag or
            // highlight changes on a locked click.
            return;
        }

		// Saved before the switch so the code after it can tell whether this click changed the
		// pending portrait or repeated the current one.
		string Original_SelectedPortrait = SelectedPortrait;

		//개체가 선택된 상태에서 클래스를 선택하면
		//1층 파일 컨트롤러에서 FirstSelectedObject 값을 얻어 봄  < 이를 통해 개체가 선택됬는지 안됬는지를 알 수 있음
		if (FirstSelectedObject != null) {
			// GetComponent yields null if the held object has no Slot_Cntr, and every case below
			// writes Slot_State through it, so the held object needs this component.
			Slot_Cntr Slot = FirstSelectedObject.GetComponent<Slot_Cntr>();
			// Only the "Second" state accepts a class for the held slot. In any other state, a
			// click with a slot held does nothing after the lock check, not even the reset further
			// down.
			if (Current_State == "Second") {


				// Each case follows one pattern. A class whose _YN flag is already "Y" is skipped,
				// so through this path a class can be put into only one slot. Otherwise the slot
				// takes the class name as Slot_State, the flag becomes "Y", and the held object's
				// Image shows that class's icon.
				switch (Type) { //타입이(클래스가)
				case "Defender":
					if (Defender_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Defender_Selected_YN = "Y";
						// The sprite goes on the Image of FirstSelectedObject itself, the same
						// object the Slot_Cntr came from, so the slot shows the class it now
						// holds.
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Defender;
					}
					break;
				// Gunner and every later case repeat the Defender steps with their own flag and
				// icon field. Adding a class means adding a case here and a matching case in the
				// no-slot switch.
				case "Gunner":
					if (Gunner_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Gunner_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Gunner;
					}
					break;
				case "Sniper":
					if (Sniper_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Sniper_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Sniper;
					}
					break;
				case "Turreter":
					if (Turreter_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Turreter_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Turreter;
					}
					break;
				case "Bomber":
					if (Bomber_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Bomber_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Bomber;
					}
					break;
				case "Sworder":
					if (Sworder_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Sworder_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Sworder;
					}
					break;
				case "Shotgunner":
					if (Shotgunner_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Shotgunner_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Shotgunner;
					}
					break;
				case "AirStriker":
					if (AirStriker_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						AirStriker_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_AirStriker;
					}
					break;
				case "Archer":
					if (Archer_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Archer_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Archer;
					}
					break;
				case "RedArcher":
					if (RedArcher_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						RedArcher_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_RedArcher;
					}
					break;
				case "BigSworder":
					if (BigSworder_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						BigSworder_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_BigSworder;
					}
					break;
				case "GunSworder":
					if (GunSworder_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						GunSworder_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_GunSworder;
					}
					break;
				case "Sickler":
					if (Sickler_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Sickler_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Sickler;
					}
					break;
				case "Axer":
					if (Axer_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Axer_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Axer;
					}
					break;
				case "Wizard":
					if (Wizard_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Wizard_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Wizard;
					}
					break;
				case "Icer":
					if (Icer_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Icer_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Icer;
					}
					break;
				case "Ninja":
					if (Ninja_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Ninja_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Ninja;
					}
					break;
				case "Hunter":
					if (Hunter_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Hunter_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Hunter;
					}
					break;
				case "Buffer":
					if (Buffer_Selected_YN != "Y") {
						Slot.Slot_State = Type; //슬롯에 스테이터스 선언
						Buffer_Selected_YN = "Y";
						FirstSelectedObject.GetComponent<Image>().sprite = Icon_Buffer;
					}
					break;
				}

				// These steps run after every switch outcome, including an already-placed class
				// where nothing was written. A click in the "Second" state therefore ends the slot
				// pick and puts the screen back in "First".
				Current_State = "First";
				// SlotControl gets the "All_Normal" mode string. CheckSlotState and
				// SettingSlimeButton then run after the flags were set, so they see this click's
				// result; run before the switch, they would show the old flags.
				SlotControl("All_Normal");
				CheckSlotState ();
				SettingSlimeButton();
			}
		}else{
			// No slot is held. The click picks or drops the class as the pending SelectedPortrait,
			// or unplaces a class whose flag is "Y".
			switch (Type) { //타입이(클래스가)
			
			case "Defender":
				// Defender and Gunner have no inner lock check like the later cases; only the
				// guard at the top of the method applies to them.
				if (Defender_Selected_YN != "Y") {
					SelectedPortrait = Type;	
				} else {
					// A placed class has its flag cleared first, so SettingSlimeButton and
					// CancelPortrait run with it marked "N". SelectedPortrait is left unchanged,
					// so the code after the switch sees a repeat and removes any current
					// highlight.
					Defender_Selected_YN = "N";
					SettingSlimeButton();
					CancelPortrait(Type);
				}
				break;
			case "Gunner":
				if (Gunner_Selected_YN != "Y") {
					SelectedPortrait = Type;	
				} else {
					Gunner_Selected_YN = "N";
					SettingSlimeButton();
					CancelPortrait(Type);
				}
				break;
			case "Sniper":
                    // Sniper and every class after it check the lock again by a fixed name equal
                    // to the case label. An answer other than "true" shows the same locked message
                    // as the top and returns before the highlight code, leaving SelectedPortrait
                    // as it was.
                    if (Common.LockCheck("Sniper").Equals("true"))
                    {
                        if (Sniper_Selected_YN != "Y")
                        {
                            // Picking a free class only records its name. The highlight moves
                            // after the switch, where SelectedPortrait is compared with
                            // Original_SelectedPortrait.
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Sniper_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Sniper") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        // This return skips the highlight comparison entirely, so the previously
                        // highlighted button keeps blinking.
                        return;
                    }
				break;
			case "Turreter":
                    if (Common.LockCheck("Turreter").Equals("true")) {
                        if (Turreter_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Turreter_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Turreter") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
				break;
			case "Bomber":
                    if (Common.LockCheck("Bomber").Equals("true"))
                    {
                        if (Bomber_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Bomber_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Bomber") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Sworder":
                    if (Common.LockCheck("Sworder").Equals("true"))
                    {
                        if (Sworder_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Sworder_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Sworder") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Shotgunner":
                    if (Common.LockCheck("Shotgunner").Equals("true"))
                    {
                        if (Shotgunner_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Shotgunner_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Shotgunner") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "AirStriker":
                    if (Common.LockCheck("AirStriker").Equals("true"))
                    {
                        if (AirStriker_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            // Unplacing here does not touch FirstSelectedObject or Current_State;
                            // only the flag, the button refresh and CancelPortrait are involved.
                            AirStriker_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("AirStriker") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Archer":
                    if (Common.LockCheck("Archer").Equals("true"))
                    {
                        if (Archer_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Archer_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Archer") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "RedArcher":
                    if (Common.LockCheck("RedArcher").Equals("true"))
                    {
                        if (RedArcher_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            RedArcher_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("RedArcher") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
				break;
			case "BigSworder":
                    if (Common.LockCheck("BigSworder").Equals("true"))
                    {
                        if (BigSworder_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            BigSworder_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("BigSworder") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "GunSworder":
                    // Same steps as the other locked-checked cases; only the brace placement
                    // differs.
                    if (Common.LockCheck("GunSworder").Equals("true")) {
                        if (GunSworder_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            GunSworder_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("GunSworder") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Sickler":
                    if (Common.LockCheck("Sickler").Equals("true"))
                    {
                        if (Sickler_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Sickler_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Sickler") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Axer":
                    if (Common.LockCheck("Axer").Equals("true"))
                    {
                        if (Axer_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Axer_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Axer") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Wizard":
                    if (Common.LockCheck("Wizard").Equals("true"))
                    {
                        if (Wizard_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Wizard_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Wizard") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Icer":
                    if (Common.LockCheck("Icer").Equals("true"))
                    {
                        if (Icer_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Icer_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Icer") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Ninja":
                    if (Common.LockCheck("Ninja").Equals("true"))
                    {
                        if (Ninja_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Ninja_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Ninja") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			case "Hunter":
                    if (Common.LockCheck("Hunter").Equals("true"))
                    {
                        if (Hunter_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Hunter_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Hunter") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			// Buffer is the last case. A Type with no case here falls through to the comparison
			// below with SelectedPortrait unchanged.
			case "Buffer":
                    if (Common.LockCheck("Buffer").Equals("true"))
                    {
                        if (Buffer_Selected_YN != "Y")
                        {
                            SelectedPortrait = Type;
                        }
                        else
                        {
                            Buffer_Selected_YN = "N";
                            SettingSlimeButton();
                            CancelPortrait(Type);
                        }
                    }
                    else
                    {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Buffer") + LC.GetText("princess_chat_2"));
                        Chat_Princess.SendMessage("Say", arr);
                        return;
                    }
                    break;
			}

			// A different portrait was picked, so the highlight moves from the old button to the
			// new one.
			if(SelectedPortrait != Original_SelectedPortrait)
			{
				// An empty original means nothing was highlighted, so there is no old button to
				// restore.
				if(Original_SelectedPortrait != "")
				{
					// StopCoroutine by name only stops coroutines on this MonoBehaviour that were
					// started with the same string. That is why every start and stop here uses the
					// name "IE_ShowSelectedPortrait". The old blink is stopped before its button
					// is reset.
					StopCoroutine("IE_ShowSelectedPortrait");
					// DOFade to alpha 1 with duration 0 sets the old button's Image back to full
					// opacity, undoing any fade left on it. GameObject.Find only returns active
					// objects and gives null otherwise, so a missing or inactive
					// "Button_<name>_Position" throws here.
					GameObject.Find("Button_" +Original_SelectedPortrait + "_Position").GetComponent<Image>().DOFade(1f, 0);
					StartCoroutine("IE_ShowSelectedPortrait");
				}
				// Starts the highlight for the newly set SelectedPortrait. For example, with
				// "Gunner" pending and a click on unlocked, unplaced "Archer", SelectedPortrait
				// becomes "Archer", Button_Gunner_Position goes back to alpha 1, and the coroutine
				// starts with the new name in place.
				StartCoroutine("IE_ShowSelectedPortrait");
			}else{
				// The portrait is the same as before, which covers a second click on the pending
				// class or an unplace of a placed class. Either way the highlight is turned off;
				// if nothing was pending there is nothing to undo.
				if(SelectedPortrait != "")
				{
					// The blink is stopped before the alpha reset so the coroutine cannot change
					// the button again after it has been restored.
					StopCoroutine("IE_ShowSelectedPortrait");
					// The button is found by name before SelectedPortrait is cleared, since the
					// name is needed to build "Button_<name>_Position".
					GameObject.Find("Button_" +SelectedPortrait + "_Position").GetComponent<Image>().DOFade(1f, 0);
					// An empty SelectedPortrait means no class is pending. For example, clicking
					// "Archer" twice sets it to "Archer" and then back to empty.
					SelectedPortrait = "";
				}	
			}
		
		}
	}
}

/*
 * Toggles which baby unit types are selected for defence, and shows preview dummies in three
 * slots. SelectBaby first asks Common.LockCheck whether a type is available. A locked type only
 * makes the princess speak, and also opens the buy window when the answer is "buy". An unlocked
 * type flips its button sprite, its selected flag and the shared Selected_Baby_Count in
 * ObscuredPrefs, capped by Baby_Count_Max, then floors the count at zero and calls BabyDataLoad.
 * OffAllBabyDummy and ShowBabyDummy act on the children of Baby_Dummy_1, _2 and _3, hiding them
 * and turning one on by name.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Selecting an unselected type adds one to the stored count, and selecting a selected type
	/// removes one. Locked types return early, so neither the zero floor nor BabyDataLoad runs for
	/// them.
	/// </summary>
	public void SelectBaby(string Type)
	{
		// Only the exact string "true" counts as unlocked. LockCheck is called again with the same
		// key at the two locked branches below, so its answer is fetched up to three times per
		// call.
		if (!Common.LockCheck("Baby_" + Type).Equals("true"))
		{
			if (Common.LockCheck("Baby_" + Type).Equals("buy"))
			{
				// arr is a shared list, so it is cleared before the mood and the text are added.
				// Say then receives exactly two entries, in that order.
				arr.Clear();
				arr.Add("Cry");
				arr.Add(LC.GetText("princess_chat_6"));
				Chat_Princess.SendMessage("Say", arr);
				// The unit type name is passed on so the confirm window knows which unit is being
				// bought.
				Defence_Position_Manager.SendMessage("OpenBuyConfirmWindow", Type);
				return;
			}
			else
			{
				// Any LockCheck answer other than "true" or "buy" lands here, and that raw answer
				// is shown to the player.
				arr.Clear();
				arr.Add("Normal");
				// The message is built as localized text, a space, the LockCheck answer for this
				// type, then a second localized text with no space before it.
				arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Baby_" + Type) + LC.GetText("princess_chat_2"));
				Chat_Princess.SendMessage("Say", arr);
				return;
			}
		}
		else
		{
			// int.Parse throws if the stored maximum is not a plain integer, and nothing here
			// catches it. num is the most types that may be selected at once.
			int num = int.Parse(Common.LockCheck("Baby_Count_Max"));
			// A Type that matches no case changes nothing in the switch, but still reaches the
			// zero floor and BabyDataLoad.
			switch (Type)
			{
			case "Defender":
				// Anything other than exactly "Y", including an unset key, is treated as not
				// selected and takes the select path.
				if (!ObscuredPrefs.GetString("Baby_Defender_Selected_YN").Equals("Y"))
				{
					// The cap is checked against the stored count before the increment. With num =
					// 3: a count of 2 becomes 3, while a count of 3 leaves this type unselected.
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Defender_Baby.GetComponent<Image>().sprite = Sprite_Defender_Selected;
						Baby_Defender_Selected_YN = "Y";
						// The count is read and written back through ObscuredPrefs in one step.
						// The member field and the prefs key are set together so the UI and the
						// saved state agree.
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
						ObscuredPrefs.SetString("Baby_Defender_Selected_YN", "Y");
					}
					// When the cap is reached the sprite, flag and count stay as they were, and
					// the player gets no message.
					break;
				}
				// This is the deselect path for a type stored as "Y": the plain sprite is restored
				// and both the flag and the prefs key go back to "N".
				Button_Defender_Baby.GetComponent<Image>().sprite = Sprite_Defender;
				Baby_Defender_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Defender_Selected_YN", "N");
				// This decrement is not guarded, so it can go below zero. The floor after the
				// switch brings it back to 0.
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			// Gunner uses the same cap check, sprite swap and count update as Defender, keyed to
			// its own button, sprites and prefs names.
			case "Gunner":
				if (!ObscuredPrefs.GetString("Baby_Gunner_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Gunner_Baby.GetComponent<Image>().sprite = Sprite_Gunner_Selected;
						ObscuredPrefs.SetString("Baby_Gunner_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Gunner_Baby.GetComponent<Image>().sprite = Sprite_Gunner;
				Baby_Gunner_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Gunner_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			// From here on, every case repeats the Defender steps with its own button, sprite
			// pair, member field and prefs key. Supporting a new type means adding a case here and
			// the matching members.
			case "Sniper":
				if (!ObscuredPrefs.GetString("Baby_Sniper_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Sniper_Baby.GetComponent<Image>().sprite = Sprite_Sniper_Selected;
						Baby_Sniper_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Sniper_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Sniper_Baby.GetComponent<Image>().sprite = Sprite_Sniper;
				Baby_Sniper_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Sniper_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Turreter":
				if (!ObscuredPrefs.GetString("Baby_Turreter_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Turreter_Baby.GetComponent<Image>().sprite = Sprite_Turreter_Selected;
						Baby_Turreter_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Turreter_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Turreter_Baby.GetComponent<Image>().sprite = Sprite_Turreter;
				Baby_Turreter_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Turreter_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Bomber":
				if (!ObscuredPrefs.GetString("Baby_Bomber_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Bomber_Baby.GetComponent<Image>().sprite = Sprite_Bomber_Selected;
						Baby_Bomber_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Bomber_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Bomber_Baby.GetComponent<Image>().sprite = Sprite_Bomber;
				Baby_Bomber_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Bomber_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Sworder":
				if (!ObscuredPrefs.GetString("Baby_Sworder_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Sworder_Baby.GetComponent<Image>().sprite = Sprite_Sworder_Selected;
						Baby_Sworder_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Sworder_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Sworder_Baby.GetComponent<Image>().sprite = Sprite_Sworder;
				Baby_Sworder_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Sworder_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Shotgunner":
				if (!ObscuredPrefs.GetString("Baby_Shotgunner_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Shotgunner_Baby.GetComponent<Image>().sprite = Sprite_Shotgunner_Selected;
						Baby_Shotgunner_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Shotgunner_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Shotgunner_Baby.GetComponent<Image>().sprite = Sprite_Shotgunner;
				Baby_Shotgunner_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Shotgunner_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "AirStriker":
				if (!ObscuredPrefs.GetString("Baby_AirStriker_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_AirStriker_Baby.GetComponent<Image>().sprite = Sprite_AirStriker_Selected;
						Baby_AirStriker_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_AirStriker_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_AirStriker_Baby.GetComponent<Image>().sprite = Sprite_AirStriker;
				Baby_AirStriker_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_AirStriker_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Archer":
				if (!ObscuredPrefs.GetString("Baby_Archer_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Archer_Baby.GetComponent<Image>().sprite = Sprite_Archer_Selected;
						Baby_Archer_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Archer_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Archer_Baby.GetComponent<Image>().sprite = Sprite_Archer;
				Baby_Archer_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Archer_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "RedArcher":
				if (!ObscuredPrefs.GetString("Baby_RedArcher_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_RedArcher_Baby.GetComponent<Image>().sprite = Sprite_RedArcher_Selected;
						Baby_RedArcher_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_RedArcher_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_RedArcher_Baby.GetComponent<Image>().sprite = Sprite_RedArcher;
				Baby_RedArcher_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_RedArcher_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "BigSworder":
				if (!ObscuredPrefs.GetString("Baby_BigSworder_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_BigSworder_Baby.GetComponent<Image>().sprite = Sprite_BigSworder_Selected;
						Baby_BigSworder_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_BigSworder_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_BigSworder_Baby.GetComponent<Image>().sprite = Sprite_BigSworder;
				Baby_BigSworder_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_BigSworder_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "GunSworder":
				if (!ObscuredPrefs.GetString("Baby_GunSworder_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_GunSworder_Baby.GetComponent<Image>().sprite = Sprite_GunSworder_Selected;
						Baby_GunSworder_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_GunSworder_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_GunSworder_Baby.GetComponent<Image>().sprite = Sprite_GunSworder;
				Baby_GunSworder_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_GunSworder_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Sickler":
				if (!ObscuredPrefs.GetString("Baby_Sickler_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Sickler_Baby.GetComponent<Image>().sprite = Sprite_Sickler_Selected;
						Baby_Sickler_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Sickler_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Sickler_Baby.GetComponent<Image>().sprite = Sprite_Sickler;
				Baby_Sickler_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Sickler_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Axer":
				if (!ObscuredPrefs.GetString("Baby_Axer_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Axer_Baby.GetComponent<Image>().sprite = Sprite_Axer_Selected;
						Baby_Axer_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Axer_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Axer_Baby.GetComponent<Image>().sprite = Sprite_Axer;
				Baby_Axer_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Axer_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Wizard":
				if (!ObscuredPrefs.GetString("Baby_Wizard_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Wizard_Baby.GetComponent<Image>().sprite = Sprite_Wizard_Selected;
						Baby_Wizard_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Wizard_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Wizard_Baby.GetComponent<Image>().sprite = Sprite_Wizard;
				Baby_Wizard_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Wizard_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Icer":
				if (!ObscuredPrefs.GetString("Baby_Icer_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Icer_Baby.GetComponent<Image>().sprite = Sprite_Icer_Selected;
						Baby_Icer_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Icer_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Icer_Baby.GetComponent<Image>().sprite = Sprite_Icer;
				Baby_Icer_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Icer_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Ninja":
				if (!ObscuredPrefs.GetString("Baby_Ninja_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Ninja_Baby.GetComponent<Image>().sprite = Sprite_Ninja_Selected;
						Baby_Ninja_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Ninja_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Ninja_Baby.GetComponent<Image>().sprite = Sprite_Ninja;
				Baby_Ninja_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Ninja_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Hunter":
				if (!ObscuredPrefs.GetString("Baby_Hunter_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Hunter_Baby.GetComponent<Image>().sprite = Sprite_Hunter_Selected;
						Baby_Hunter_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Hunter_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Hunter_Baby.GetComponent<Image>().sprite = Sprite_Hunter;
				Baby_Hunter_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Hunter_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			case "Buffer":
				if (!ObscuredPrefs.GetString("Baby_Buffer_Selected_YN").Equals("Y"))
				{
					if (ObscuredPrefs.GetInt("Selected_Baby_Count") < num)
					{
						Button_Buffer_Baby.GetComponent<Image>().sprite = Sprite_Buffer_Selected;
						Baby_Buffer_Selected_YN = "Y";
						ObscuredPrefs.SetString("Baby_Buffer_Selected_YN", "Y");
						ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
					}
					break;
				}
				Button_Buffer_Baby.GetComponent<Image>().sprite = Sprite_Buffer;
				Baby_Buffer_Selected_YN = "N";
				ObscuredPrefs.SetString("Baby_Buffer_Selected_YN", "N");
				ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
				break;
			}
		}
		// This floor keeps the stored count non-negative. For example, deselecting with a stored
		// count of 0 writes -1, which is then reset to 0.
		if (ObscuredPrefs.GetInt("Selected_Baby_Count") < 0)
		{
			ObscuredPrefs.SetInt("Selected_Baby_Count", 0);
		}
		// BabyDataLoad runs after every unlocked call, including one where the cap blocked the
		// selection and one with an unknown Type, so the display is refreshed from the saved
		// values.
		BabyDataLoad();
	}

	/// <summary>
	/// Every child of all three dummy containers is deactivated, but the containers themselves keep
	/// their active state.
	/// </summary>
	public void OffAllBabyDummy()
	{
		for (int i = 0; i < Baby_Dummy_1.transform.childCount; i++)
		{
			Baby_Dummy_1.transform.GetChild(i).gameObject.SetActive(false);
		}
		for (int j = 0; j < Baby_Dummy_2.transform.childCount; j++)
		{
			Baby_Dummy_2.transform.GetChild(j).gameObject.SetActive(false);
		}
		for (int k = 0; k < Baby_Dummy_3.transform.childCount; k++)
		{
			Baby_Dummy_3.transform.GetChild(k).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Showing slot n hides every child in slot n and in the slots after it, then activates the
	/// child of slot n named type. Slots before n keep what they already show. For example,
	/// ShowBabyDummy(2, "Archer") clears slots 2 and 3, shows Archer in slot 2, and leaves slot 1
	/// as it was.
	/// </summary>
	public void ShowBabyDummy(int DummyNumber, string type)
	{
		// The number is matched as text, so any value other than 1, 2 or 3 matches no case and
		// changes nothing.
		switch (DummyNumber.ToString())
		{
		// Slot 1 clears all three containers before showing its child.
		case "1":
			for (int i = 0; i < Baby_Dummy_2.transform.childCount; i++)
			{
				Baby_Dummy_2.transform.GetChild(i).gameObject.SetActive(false);
			}
			for (int j = 0; j < Baby_Dummy_3.transform.childCount; j++)
			{
				Baby_Dummy_3.transform.GetChild(j).gameObject.SetActive(false);
			}
			for (int k = 0; k < Baby_Dummy_1.transform.childCount; k++)
			{
				Baby_Dummy_1.transform.GetChild(k).gameObject.SetActive(false);
			}
			// The clearing loops run before this line, so the chosen child ends up active even if
			// it was already showing. Transform.Find looks up a child by name, so type must match
			// a child's name exactly, or .gameObject is read from null.
			Baby_Dummy_1.transform.Find(type).gameObject.SetActive(true);
			break;
		// Slot 2 clears slots 3 and 2 but never touches slot 1.
		case "2":
			for (int l = 0; l < Baby_Dummy_3.transform.childCount; l++)
			{
				Baby_Dummy_3.transform.GetChild(l).gameObject.SetActive(false);
			}
			for (int n = 0; n < Baby_Dummy_2.transform.childCount; n++)
			{
				Baby_Dummy_2.transform.GetChild(n).gameObject.SetActive(false);
			}
			Baby_Dummy_2.transform.Find(type).gameObject.SetActive(true);
			break;
		// Slot 3 clears only its own children before activating the named one.
		case "3":
			for (int m = 0; m < Baby_Dummy_3.transform.childCount; m++)
			{
				Baby_Dummy_3.transform.GetChild(m).gameObject.SetActive(false);
			}
			Baby_Dummy_3.transform.Find(type).gameObject.SetActive(true);
			break;
		}
	}
}

/*
 * Runs the god item reset purchase and swaps in the rank badge for a god. OpenItemResetWindow
 * records the chosen item slot and shows the confirm window with its prices. ResetGodItem checks
 * and spends gems and medals held in ObscuredPrefs, rerolls the slot's stored value, refreshes the
 * god view, closes the window and starts a save. SetGodRank replaces the God_Rank object with a
 * prefab picked from the stored rank number. OpenItemResetWindow must run before ResetGodItem so
 * that SelectedGodItem names a slot.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class God_Manager_Cntr : MonoBehaviour {

	public void OpenItemResetWindow (string Type){
		// Every case writes the same price and label, so only the slot letter differs; any other
		// string leaves the texts from the last opening and still opens the window.
		switch (Type) {
		case "a" :
			Item_Reset_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<Text> ().text = "5";
			Item_Reset_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<Text> ().text = "1,000,000";
			Item_Reset_Confirm.transform.Find ("Text_Selected_Item").GetComponent<Text> ().text =  LC.GetText ("new_61");
			break;
		case "b" :
			Item_Reset_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<Text> ().text = "5";
			Item_Reset_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<Text> ().text = "1,000,000";
			Item_Reset_Confirm.transform.Find ("Text_Selected_Item").GetComponent<Text> ().text =  LC.GetText ("new_61");
			break;
		case "c" :
			Item_Reset_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<Text> ().text = "5";
			Item_Reset_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<Text> ().text = "1,000,000";
			Item_Reset_Confirm.transform.Find ("Text_Selected_Item").GetComponent<Text> ().text =  LC.GetText ("new_61");
			break;
		case "d" :
			Item_Reset_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<Text> ().text = "5";
			Item_Reset_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<Text> ().text = "1,000,000";
			Item_Reset_Confirm.transform.Find ("Text_Selected_Item").GetComponent<Text> ().text =  LC.GetText ("new_61");
			break;
		case "e" :
			Item_Reset_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<Text> ().text = "5";
			Item_Reset_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<Text> ().text = "1,000,000";
			Item_Reset_Confirm.transform.Find ("Text_Selected_Item").GetComponent<Text> ().text =  LC.GetText ("new_61");
			break;
		}
		SelectedGodItem = Type;
		Item_Reset_Confirm.SetActive (true);
	}

	public void ResetGodItem(){
		// This only posts a message; the reset still goes on afterwards.
		if(ObscuredPrefs.GetInt("Cheat_Time") > 0){
			ArrayList temp_list = new ArrayList();
			temp_list.Clear();
			temp_list.Add("Normal");
			temp_list.Add(LC.GetText("new_157"));
			// SendMessage calls a Say method on Chat_Princess with a two-item list: a mood name,
			// then the text.
			Chat_Princess.SendMessage("Say", temp_list);
		}
		
		// These amounts match the 5 and 1,000,000 shown in the confirm window.
		int gem = 5;
		int medal = 1000000;
		
		// Gems are checked before medals. On either shortfall the method returns with nothing
		// spent and the window still open.
		if(gem > ObscuredPrefs.GetInt("Gem_Count")){
			ArrayList temp_list = new ArrayList();
			temp_list.Clear();
			temp_list.Add("Cry");
			temp_list.Add(LC.GetText("princess_chat_11"));
			Chat_Princess.SendMessage("Say", temp_list);
			return;
		}
		
		if(medal > ObscuredPrefs.GetInt("Medal_Count")){
			ArrayList temp_list = new ArrayList();
			temp_list.Clear();
			temp_list.Add("Cry");
			temp_list.Add(LC.GetText("princess_chat_12"));
			Chat_Princess.SendMessage("Say", temp_list);
			return;
		}
		
		// The int overload excludes its upper bound, so values run from 1 to 9. The loop rerolls
		// until the value differs from the stored one: with 4 stored, a roll of 4 is drawn again.
		// The key joins the slot letter and the 1-based god number, so slot c with Selected_God_No
		// 2 gives God_Item_c_3.
		int rdNum = Random.RandomRange(1, 10);
		while(rdNum.Equals(ObscuredPrefs.GetInt("God_Item_" + SelectedGodItem + "_" + (Selected_God_No + 1).ToString()))){
			rdNum = Random.RandomRange(1, 10);
		}
		ObscuredPrefs.SetInt("God_Item_" + SelectedGodItem + "_" + (Selected_God_No + 1).ToString(), rdNum);
		
		// The checks above make sure each count is at least the cost, so neither count goes below
		// zero.
		ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") - gem);
		ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - medal);
		
		ViewGodInfo(Selected_God_No);

		{
			ArrayList temp_list = new ArrayList();
			temp_list.Clear();
			temp_list.Add("Happy");
			temp_list.Add(LC.GetText("new_62"));
			Chat_Princess.SendMessage("Say", temp_list);
		}
		
		CloseItemResetWindow();
		
		GPGSC.OpenSavedGame ("slime_great_war", true);
	}

	public void CloseItemResetWindow(){
		Item_Reset_Confirm.SetActive (false);
	}

	public void SetGodRank(int Type){
		// The old badge is hidden at once, because Destroy below only removes it at the end of the
		// frame.
		God_Rank.SetActive (false);
		GameObject rank;
		// Stored ranks 0 and 1, and any value outside 0 to 18, all give Bronz_3. From 2 upward
		// each step climbs one tier; for example, 7 gives Gold_3.
		switch (ObscuredPrefs.GetInt("God_Rank_"+Type)) {
		case 0 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Bronz_3_loop")) as GameObject;
			break;
		case 1 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Bronz_3_loop")) as GameObject;
			break;
		case 2 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Bronz_2_loop")) as GameObject;
			break;
		case 3 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Bronz_1_loop")) as GameObject;
			break;
		case 4 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Silver_3_loop")) as GameObject;
			break;
		case 5 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Silver_2_loop")) as GameObject;
			break;
		case 6 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Silver_1_loop")) as GameObject;
			break;
		case 7 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Gold_3_loop")) as GameObject;
			break;
		case 8 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Gold_2_loop")) as GameObject;
			break;
		case 9 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Gold_1_loop")) as GameObject;
			break;
		case 10 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Platinum_3_loop")) as GameObject;
			break;
		case 11 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Platinum_2_loop")) as GameObject;
			break;
		case 12 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Platinum_1_loop")) as GameObject;
			break;
		case 13 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Diamond_3_loop")) as GameObject;
			break;
		case 14 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Diamond_2_loop")) as GameObject;
			break;
		case 15 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Diamond_1_loop")) as GameObject;
			break;
		case 16 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Master_3_loop")) as GameObject;
			break;
		case 17 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Master_2_loop")) as GameObject;
			break;
		case 18 :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Master_1_loop")) as GameObject;
			break;
		default :
			rank = Instantiate(Resources.Load ("Prefab/Rank/Bronz_3_loop")) as GameObject;
			break;
		}
		rank.transform.parent = Content_Detail_God.transform;
		// The position is copied from the old badge before it is destroyed. The new badge then
		// takes its name and the God_Rank field, so the next call replaces it.
		rank.transform.position = God_Rank.transform.position;
		Destroy(God_Rank);
		rank.name = "God_Rank";
		God_Rank = rank;
	}
}

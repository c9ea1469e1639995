/*
 * Runs the position screen's helper buttons, coupon entry, tutorial launch, paid-unlock
 * confirmation and direct stage jump, all against values saved in ObscuredPrefs. BabyDataLoad
 * reads every saved helper selection flag, then sets each button's sprite and fills dummy slots in
 * a fixed order. OpenBuyConfirmWindow fills and shows the Buy_Confirm panel and, for Relay and
 * Duo, records the item in Selected_Buying_Item_With_Confirm_Window. BuyWithConfirmWindow, called
 * from that panel, reads that field back to pick its branch. Every outcome message goes to
 * Chat_Princess as a two-entry list in the shared arr field: a mood name, then the localized text.
 */
using System;
using UnityEngine;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Rebuilds the helper selection display from saved prefs, so it can be called again after any
	/// selection change without leaving stale state.
	/// </summary>
	public void BabyDataLoad (){
		// Clearing every dummy first matters because the loop below only turns slots on; without
		// this, a deselected helper's dummy would stay visible in its old slot.
		OffAllBabyDummy ();
		// i counts the helpers shown so far, so the next selected one goes into slot i+1 and slots
		// stay contiguous from 1.
		int i=0;

		// All nineteen flags are read before any are used; only the exact string "Y" counts as
		// selected below, and any other stored value shows the plain sprite.
		Baby_Defender_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Defender_Selected_YN");
		Baby_Gunner_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Gunner_Selected_YN");
		Baby_Sniper_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Sniper_Selected_YN");
		Baby_Turreter_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Turreter_Selected_YN");
		Baby_Bomber_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Bomber_Selected_YN");
		Baby_Sworder_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Sworder_Selected_YN");
		Baby_Shotgunner_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Shotgunner_Selected_YN");
		Baby_AirStriker_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_AirStriker_Selected_YN");
		Baby_Archer_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Archer_Selected_YN");
		Baby_RedArcher_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_RedArcher_Selected_YN");
		Baby_BigSworder_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_BigSworder_Selected_YN");
		Baby_GunSworder_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_GunSworder_Selected_YN");
		Baby_Sickler_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Sickler_Selected_YN");
		Baby_Axer_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Axer_Selected_YN");
		Baby_Wizard_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Wizard_Selected_YN");
		Baby_Icer_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Icer_Selected_YN");
		Baby_Ninja_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Ninja_Selected_YN");
		Baby_Hunter_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Hunter_Selected_YN");
		Baby_Buffer_Selected_YN = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("Baby_Buffer_Selected_YN");

		// The order of these blocks, not the order of the reads above, sets slot numbers: if only
		// Sniper and Gunner are "Y", Sniper gets slot 1 and Gunner slot 2, because Turreter and
		// Bomber are skipped without moving i.
		if(Baby_Turreter_Selected_YN=="Y"){
			Button_Turreter_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Turreter_Selected;
			// Passes the 1-based slot index, so the first selected helper goes to slot 1, not 0.
			ShowBabyDummy (i+1,"Turreter_Dummy");
			i += 1;
		}else{
			Button_Turreter_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Turreter;
		}

		if(Baby_Sniper_Selected_YN=="Y"){
			Button_Sniper_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Sniper_Selected;
			ShowBabyDummy (i+1,"Sniper_Dummy");
			i += 1;
		}else{
			Button_Sniper_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Sniper;
		}

		if(Baby_Bomber_Selected_YN=="Y"){
			Button_Bomber_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Bomber_Selected;
			ShowBabyDummy (i+1,"Bomber_Dummy");
			i += 1;
		}else{
			Button_Bomber_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Bomber;
		}

		if (Baby_Shotgunner_Selected_YN == "Y") {
			Button_Shotgunner_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Shotgunner_Selected;
			ShowBabyDummy (i+1,"Shotgunner_Dummy");
			i += 1;
		} else {
			Button_Shotgunner_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Shotgunner;
		}

		if (Baby_AirStriker_Selected_YN == "Y") {
			Button_AirStriker_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_AirStriker_Selected;
			ShowBabyDummy (i+1,"AirStriker_Dummy");
			i += 1;
		} else {
			Button_AirStriker_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_AirStriker;
		}

		if (Baby_Archer_Selected_YN == "Y") {
			Button_Archer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Archer_Selected;
			ShowBabyDummy (i+1,"Archer_Dummy");
			i += 1;
		} else {
			Button_Archer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Archer;
		}

		if (Baby_RedArcher_Selected_YN == "Y") {
			Button_RedArcher_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_RedArcher_Selected;
			ShowBabyDummy (i+1,"RedArcher_Dummy");
			i += 1;
		} else {
			Button_RedArcher_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_RedArcher;
		}

		if(Baby_Gunner_Selected_YN=="Y"){
			Button_Gunner_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Gunner_Selected;
			ShowBabyDummy (i+1,"Gunner_Dummy");
			i += 1;
		}else{
			Button_Gunner_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Gunner;
		}

		if(Baby_Defender_Selected_YN=="Y"){
			Button_Defender_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Defender_Selected;
			ShowBabyDummy (i+1,"Defender_Dummy");
			i += 1;
		}else{
			Button_Defender_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Defender;
		}

		if(Baby_Sworder_Selected_YN=="Y"){
			Button_Sworder_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Sworder_Selected;
			ShowBabyDummy (i+1,"Sworder_Dummy");
			i += 1;
		}else{
			Button_Sworder_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Sworder;
		}

		if(Baby_GunSworder_Selected_YN=="Y"){
			Button_GunSworder_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_GunSworder_Selected;
			ShowBabyDummy (i+1,"GunSworder_Dummy");
			i += 1;
		}else{
			Button_GunSworder_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_GunSworder;
		}

		if(Baby_BigSworder_Selected_YN=="Y"){
			Button_BigSworder_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_BigSworder_Selected;
			ShowBabyDummy (i+1,"BigSworder_Dummy");
			i += 1;
		}else{
			Button_BigSworder_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_BigSworder;
		}

		if (Baby_Sickler_Selected_YN == "Y") {
			Button_Sickler_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Sickler_Selected;
			ShowBabyDummy (i+1,"Sickler_Dummy");
			i += 1;
		} else {
			Button_Sickler_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Sickler;
		}

		if (Baby_Axer_Selected_YN == "Y") {
			Button_Axer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Axer_Selected;
			ShowBabyDummy (i+1,"Axer_Dummy");
			i += 1;
		} else {
			Button_Axer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Axer;
		}

		if (Baby_Wizard_Selected_YN == "Y") {
			Button_Wizard_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Wizard_Selected;
			ShowBabyDummy (i+1,"Wizard_Dummy");
			i += 1;
		} else {
			Button_Wizard_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Wizard;
		}

		if (Baby_Icer_Selected_YN == "Y") {
			Button_Icer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Icer_Selected;
			ShowBabyDummy (i+1,"Icer_Dummy");
			i += 1;
		} else {
			Button_Icer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Icer;
		}

		if (Baby_Ninja_Selected_YN == "Y") {
			Button_Ninja_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Ninja_Selected;
			ShowBabyDummy (i+1,"Ninja_Dummy");
			i += 1;
		} else {
			Button_Ninja_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Ninja;
		}

		if (Baby_Hunter_Selected_YN == "Y") {
			Button_Hunter_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Hunter_Selected;
			ShowBabyDummy (i+1,"Hunter_Dummy");
			i += 1;
		} else {
			Button_Hunter_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Hunter;
		}

		if (Baby_Buffer_Selected_YN == "Y") {
			Button_Buffer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Buffer_Selected;
			ShowBabyDummy (i+1,"Buffer_Dummy");
			i += 1;
		} else {
			Button_Buffer_Baby.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite_Buffer;
		}

	}

	public void ShowCoupunWindow(){
		Front_Canvas.transform.Find("Input_Coupon_Window").gameObject.SetActive (true);
	}

	public void CloseCoupunWindow(){
		Front_Canvas.transform.Find("Input_Coupon_Window").gameObject.SetActive (false);
	}

	/// <summary>
	/// Validates the typed coupon through Common.CouponCheck and reports the result through the
	/// princess chat.
	/// </summary>
	public void CouponCheck(){
		// The window is deactivated before its text is read; Transform.Find still locates children
		// of inactive objects, so the lookup on the next line still works.
		CloseCoupunWindow ();
		string Coupon_Type = string.Empty;
		// CouponCheck returns "false" for a rejected code, "Already" for a used one, and any other
		// string is treated as success and shown inside the reward message.
		Coupon_Type = Common.CouponCheck(Front_Canvas.transform.Find("Input_Coupon_Window").Find("InputField_Coupon").Find("Text_Coupon").GetComponent<UnityEngine.UI.Text>().text);
		if (Coupon_Type.Equals ("false")) {
			arr.Clear();
			arr.Add ("Cry");
			arr.Add (LC.GetText ("princess_chat_7"));
			Chat_Princess.SendMessage ("Say", arr);
		} else if (Coupon_Type.Equals ("Already")) {
			arr.Clear();
			arr.Add ("Cry");
			arr.Add (LC.GetText ("princess_chat_8"));
			Chat_Princess.SendMessage ("Say", arr);
		} else {
			arr.Clear();
			arr.Add ("Happy");
			arr.Add (LC.GetText ("princess_chat_9")+Coupon_Type+LC.GetText("princess_chat_10"));
			Chat_Princess.SendMessage ("Say", arr);
		}
		// These refreshes run after every outcome, including rejection, so the level-up, enhance
		// and shop panels show current holdings whatever the coupon did.
		Levelup_Manager.SendMessage ("GetHave");
		Enhance_Manager.SendMessage ("GetHave");
		Shop_Manager.SendMessage ("UpdateMedalAmount");
	}

	public void GoTutorial(){
		// Leaves without doing anything once the saved highest cleared stage is above 100; 100
		// itself still allows the tutorial.
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Clear_Max_Stage") > 100) {
			return;
		}
		// Both flags are written before the scene load, so the loading scene can read them.
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("PlayType","Control");
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Tuto_Doing_YN","Y");
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Loading_1");		
	}

	/// <summary>
	/// Fills the confirmation panel's diamond, medal and item texts for Type, then shows the panel.
	/// An unrecognised Type still opens it with whatever text was there before.
	/// </summary>
	public void OpenBuyConfirmWindow(string Type){
		switch (Type) {
		// The four fixed-price items use literal display strings, which must be kept in step with
		// the matching literals in BuyWithConfirmWindow.
		case "Icer":
			Buy_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<UnityEngine.UI.Text> ().text = "10";
			Buy_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<UnityEngine.UI.Text> ().text = "1,000,000";
			Buy_Confirm.transform.Find ("Text_Selected_Item").GetComponent<UnityEngine.UI.Text> ().text = LC.GetText ("new_0");
			break;
		case "Ninja":
			Buy_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<UnityEngine.UI.Text> ().text = "20";
			Buy_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<UnityEngine.UI.Text> ().text = "2,000,000";
			Buy_Confirm.transform.Find ("Text_Selected_Item").GetComponent<UnityEngine.UI.Text> ().text = LC.GetText ("new_1");
			break;
		case "Hunter":
			Buy_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<UnityEngine.UI.Text> ().text = "30";
			Buy_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<UnityEngine.UI.Text> ().text = "3,000,000";
			Buy_Confirm.transform.Find ("Text_Selected_Item").GetComponent<UnityEngine.UI.Text> ().text = LC.GetText ("new_29");
			break;
		case "Buffer":
			Buy_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<UnityEngine.UI.Text> ().text = "40";
			Buy_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<UnityEngine.UI.Text> ().text = "4,000,000";
			Buy_Confirm.transform.Find ("Text_Selected_Item").GetComponent<UnityEngine.UI.Text> ().text = LC.GetText ("new_144");
			break;
		case "Relay":			
			// Common.LockCheck returns "true" when the mode is open. Any other value is shown
			// inside the chat line, and the panel is not opened.
			if (!Common.LockCheck (Type).Equals ("true")) {
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText ("princess_chat_1") + " " + Common.LockCheck (Type) + LC.GetText ("princess_chat_2"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
			Buy_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<UnityEngine.UI.Text> ().text = Data_Manager_Cntr.Relay_Price_Diamond_Count.ToString ();
			// The medal cost grows with the focused stage: for example, stage 5 with a
			// Relay_Price_Int of 1000 shows the formatted value of 5000.
			Buy_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<UnityEngine.UI.Text> ().text = Common.ChangeToMoney(Focusing_Stage*Data_Manager_Cntr.Relay_Price_Int);
			Buy_Confirm.transform.Find ("Text_Selected_Item").GetComponent<UnityEngine.UI.Text> ().text = LC.GetText ("new_64");
			// Recorded so that BuyWithConfirmWindow runs the Relay branch when the player
			// confirms.
			Selected_Buying_Item_With_Confirm_Window = "Relay";
			break;
		case "Duo":
			if (!Common.LockCheck (Type).Equals ("true")) {
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText ("princess_chat_1") + " " + Common.LockCheck (Type) + LC.GetText ("princess_chat_2"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
			Buy_Confirm.transform.Find ("Text_Buy_Diamond").GetComponent<UnityEngine.UI.Text> ().text = Data_Manager_Cntr.Duo_Price_Diamond_Count.ToString ();
			Buy_Confirm.transform.Find ("Text_Buy_Cost").GetComponent<UnityEngine.UI.Text> ().text = Common.ChangeToMoney(Focusing_Stage*Data_Manager_Cntr.Duo_Price_Int);
			Buy_Confirm.transform.Find ("Text_Selected_Item").GetComponent<UnityEngine.UI.Text> ().text = LC.GetText ("new_78");
			Selected_Buying_Item_With_Confirm_Window="Duo";
			break;
		}
		// Reached by every case except a locked Relay or Duo, which returns early.
		Buy_Confirm.SetActive (true);
	}

	/// <summary>
	/// Completes the purchase for the item recorded in Selected_Buying_Item_With_Confirm_Window.
	/// Every failure path returns before CloseBuyConfirmWindow, so the panel stays open on failure
	/// and closes only on success or an unmatched value.
	/// </summary>
	public void BuyWithConfirmWindow(){
		switch(Selected_Buying_Item_With_Confirm_Window){
		case "Icer":
			int Icer_Diamond=10;
			int Icer_Medal=1000000;
			// Gems are checked before medals, so a player short of both sees only the gem message.
			if(Icer_Diamond>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_11"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else if(Icer_Medal>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else{
				// The unlock flag is written, then both balances are reduced by the same amounts
				// that were checked above.
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Icer_Buy_YN","Y");
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")-Icer_Diamond);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")-Icer_Medal);
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_13"));
				Chat_Princess.SendMessage ("Say", arr);
				// Called after the flag is saved, so lock state is recomputed from the new
				// purchase.
				Common.LockReset ();
			}
			break;
		case "Ninja":
			int Ninja_Diamond=20;
			int Ninja_Medal=2000000;
			if(Ninja_Diamond>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_11"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else if(Ninja_Medal>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else{
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Ninja_Buy_YN","Y");
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")-Ninja_Diamond);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")-Ninja_Medal);
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_13"));
				Chat_Princess.SendMessage ("Say", arr);
				Common.LockReset ();
			}
			break;
		case "Hunter":
			int Hunter_Diamond=30;
			int Hunter_Medal=3000000;
			if(Hunter_Diamond>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_11"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else if(Hunter_Medal>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else{
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Hunter_Buy_YN","Y");
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")-Hunter_Diamond);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")-Hunter_Medal);
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_13"));
				Chat_Princess.SendMessage ("Say", arr);
				Common.LockReset ();
			}
			break;
		case "Buffer":
			int Buffer_Diamond=40;
			int Buffer_Medal=4000000;
			if(Buffer_Diamond>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_11"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else if(Buffer_Medal>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")){
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else{
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("Buffer_Buy_YN","Y");
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count")-Buffer_Diamond);
				CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count",CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")-Buffer_Medal);
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_13"));
				Chat_Princess.SendMessage ("Say", arr);
				Common.LockReset ();
			}
			break;
		case "Relay":
			// Any positive Cheat_Time blocks Relay before any price is checked.
			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Cheat_Time") > 0) {
				arr.Clear();
				arr.Add ("Normal");
				arr.Add (LC.GetText("new_157"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
			int Relay_Diamond = Data_Manager_Cntr.Relay_Price_Diamond_Count;
			int Relay_Medal = Focusing_Stage * Data_Manager_Cntr.Relay_Price_Int;
			// Unlike Duo, Relay checks medals before gems, so a player short of both sees the
			// medal message. The cost is computed the same way as Relay_Medal.
			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Medal_Count") < Focusing_Stage * Data_Manager_Cntr.Relay_Price_Int) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Gem_Count") < Data_Manager_Cntr.Relay_Price_Diamond_Count) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("language_52"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else{
				// No balance is reduced in this method for Relay or Duo; only SelectPlayType runs
				// once both checks pass.
				SelectPlayType ("Relay");
			}
			break;
		case "Duo":
			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Cheat_Time") > 0) {
				arr.Clear();
				arr.Add ("Normal");
				arr.Add (LC.GetText("new_157"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
			int Duo_Diamond=Data_Manager_Cntr.Duo_Price_Diamond_Count;
			int Duo_Medal=Focusing_Stage*Data_Manager_Cntr.Duo_Price_Int;
			// Same price formula as the panel showed in OpenBuyConfirmWindow, so the checked cost
			// matches the displayed cost for the same Focusing_Stage.
			if (Duo_Diamond>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Gem_Count")) {
				arr.Clear();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_11"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else if(Focusing_Stage * Data_Manager_Cntr.Duo_Price_Int>CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Medal_Count")){
				arr.Clear();
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}else{
				SelectPlayType("Duo");
			}
			break;
		}
		CloseBuyConfirmWindow ();		
	}

	public void CloseBuyConfirmWindow(){
		Buy_Confirm.SetActive (false);
	}

	/// <summary>
	/// Jumps to the stage number typed into the Input_Stage field.
	/// </summary>
	public void StageGo(){
		// int.Parse throws on text that is not a number, so the rest of the method only runs for
		// numeric input.
		int I_Stage = int.Parse (GameObject.Find ("Input_Stage").GetComponent<UnityEngine.UI.InputField> ().text);
		// Only values from 1 to Total_Stage_Count inclusive go on.
		if (I_Stage <= 0 || I_Stage > Data_Manager_Cntr.Total_Stage_Count) {
			return;
		}
		// The animation direction follows the target: with Focusing_Stage 3, an input of 7 runs
		// Next_Direct. An input equal to the current stage runs Prev_Direct.
		if (Focusing_Stage < I_Stage) {
			StartCoroutine ("StageButtonSettingAnimation_Next_Direct", I_Stage);
		} else {
			StartCoroutine ("StageButtonSettingAnimation_Prev_Direct", I_Stage);
		}
	}
}

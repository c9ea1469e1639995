/*
 * Tracks the combo counter and its letter rank, and drives per-line battle actions: releasing
 * NPCs, removing a line's bots, NPCs and slimes, and laying out line portraits. It also animates
 * the system banner, restarts a stage after a currency check, and clears the per-stage result
 * tallies. ComboText and ResetComboCount share Combo_Count and MaxCombo, so the rank reflects the
 * best of the running combo and the recorded maximum. LoadPositionData must fill the Slot_*
 * strings before AllSlimeDie runs, because those strings are the type names that DieMessageSend
 * matches.
 */
using UnityEngine;
using System.Collections;
using System.Security;
using System;
using System.Runtime;
using UnityEngine.UI;
using DG.Tweening;
using System.Security.Cryptography;
using System.Linq;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour {

	/// <summary>
	/// Called once per hit. It zeroes ComboTime and bumps Combo_Count, then picks the rank from
	/// whichever is higher, the running count or MaxCombo. For example, with MaxCombo 120 and a new
	/// count of 30, the else branch ranks from MaxCombo and shows "B". A count or maximum of 1 or 2
	/// matches no rank branch, so Combo_Class and its color keep their previous values.
	/// </summary>
	public void ComboText()
	{
		ComboTime = 0;
		Combo_Count++;

		// Combo_Count only exceeds MaxCombo here while a streak is beating the record, because
		// MaxCombo is raised only in ResetComboCount.
		if (Combo_Count > MaxCombo) {
			if (2 < Combo_Count && Combo_Count < 50) {
				Text_Combo_Class.color = new Color32 (255, 255, 255, 1);
				Combo_Class = "D";
			} else if (50 <= Combo_Count && Combo_Count < 100) {
				Text_Combo_Class.color = new Color32 (6, 167, 0, 1);
				Combo_Class = "C";
			} else if (100 <= Combo_Count && Combo_Count < 150) {
				Text_Combo_Class.color = new Color32 (30, 182, 245, 1);
				Combo_Class = "B";
			} else if (150 <= Combo_Count && Combo_Count < 200) {
				Text_Combo_Class.color = new Color32 (244, 227, 62, 1);
				Combo_Class = "A";
			} else if (200 <= Combo_Count && Combo_Count < 250) {
				Text_Combo_Class.color = new Color32 (255, 0, 0, 1);
				Combo_Class = "S";
			} else if (250 <= Combo_Count && Combo_Count < 300) {
				Text_Combo_Class.color = new Color32 (255, 0, 0, 1);
				Combo_Class = "SS";
			} else if (300 <= Combo_Count) {
				Text_Combo_Class.color = new Color32 (115, 45, 205, 1);
				Combo_Class = "SSS";
			}
		} else {
			if (2 < MaxCombo && MaxCombo < 50) {
				Text_Combo_Class.color = new Color32 (255, 255, 255, 1);
				Combo_Class = "D";
			} else if (50 <= MaxCombo && MaxCombo < 100) {
				Text_Combo_Class.color = new Color32 (6, 167, 0, 1);
				Combo_Class = "C";
			} else if (100 <= MaxCombo && MaxCombo < 150) {
				Text_Combo_Class.color = new Color32 (30, 182, 245, 1);
				Combo_Class = "B";
			} else if (150 <= MaxCombo && MaxCombo < 200) {
				Text_Combo_Class.color = new Color32 (244, 227, 62, 1);
				Combo_Class = "A";
			} else if (200 <= MaxCombo && MaxCombo < 250) {
				Text_Combo_Class.color = new Color32 (255, 0, 0, 1);
				Combo_Class = "S";
			} else if (250 <= MaxCombo && MaxCombo < 300) {
				Text_Combo_Class.color = new Color32 (255, 0, 0, 1);
				Combo_Class = "SS";
			} else if (300 <= MaxCombo) {
				Text_Combo_Class.color = new Color32 (115, 45, 205, 1);
				Combo_Class = "SSS";
			}
		}

		// The count text is colored from the live count alone, unlike the rank. Its bands start at
		// 2 rather than 3, and 200–299 share one red band where the rank splits S and SS.
		if (2 <= Combo_Count && Combo_Count < 50) {
			Text_Combo_Count.color = new Color32 (255, 255, 255, 1);
		} else if (50 <= Combo_Count && Combo_Count < 100) {
			Text_Combo_Count.color = new Color32 (6, 167, 0, 1);
		} else if (100 <= Combo_Count && Combo_Count < 150) {
			Text_Combo_Count.color = new Color32 (30, 182, 245, 1);
		} else if (150 <= Combo_Count && Combo_Count < 200) {
			Text_Combo_Count.color = new Color32 (244, 227, 62, 1);
		} else if (200 <= Combo_Count && Combo_Count < 300) {
			Text_Combo_Count.color = new Color32 (255, 0, 0, 1);
		} else if (300 <= Combo_Count) {
			Text_Combo_Count.color = new Color32 (115, 45, 205, 1);
		}

		Text_Combo_Count.text = Combo_Count.ToString () + " 连击!";
		Text_Combo_Count.enabled = true;
		Text_Combo_Class.text = Combo_Class + " 级连击";
		Text_Combo_Class.enabled = true;

		// Kills any running pulse on the same id before building a new one, so rapid hits never
		// stack competing fades. Passing false stops the old tween where it is instead of jumping
		// it to its end value.
		DOTween.Kill ("Combo_Text", false);
		DOTween.Kill ("Class_Text", false);

		Sequence ComboSeq = DOTween.Sequence ().SetId ("Combo_Text");
		Sequence ClassSeq = DOTween.Sequence ().SetId ("Class_Text");

		// A zero-duration step snaps alpha to 0.3, then it eases back to full over 0.3 seconds,
		// giving a flash on each hit.
		ComboSeq.Append (Text_Combo_Count.DOFade (0.3f, 0.0f));
		ComboSeq.Append (Text_Combo_Count.DOFade (1, 0.3f).SetEase (Ease.OutExpo));

		ComboSeq.Play ();

		ClassSeq.Append (Text_Combo_Class.DOFade (0.3f, 0.0f));
		ClassSeq.Append (Text_Combo_Class.DOFade (1, 0.3f).SetEase (Ease.OutExpo));

		ClassSeq.Play ();
	}

	/// <summary>
	/// Folds the finished streak into MaxCombo before zeroing it, so the next ComboText can still
	/// rank from the best streak. Only the count text is hidden; the rank text stays on screen.
	/// </summary>
	public void ResetComboCount()
	{
		if (Combo_Count > MaxCombo) {
			MaxCombo = Combo_Count;
		}

		Combo_Count = 0;
		Text_Combo_Count.enabled = false;
	}

	public void NextWave()
	{
		// SendMessage with default options expects some component on Wave_Manager to have a
		// CallWave method.
		Wave_Manager.SendMessage ("CallWave");
	}

	/// <summary>
	/// While a guide is running, escape closes or pauses whichever guide window is open, checking
	/// the button guide first. It falls back to the normal pause only when neither window is
	/// active.
	/// </summary>
	private void Escape()
	{
		if (Guide_Doing_YN.Equals ("Y")) {
			if (Button_Guide_Window.activeSelf) {
				ButtonGuidePause ();
			} else if (Class_Guide.activeSelf) {
				ClassGuidePause ("Defender");
			} else {
				pause ();
			}
		} else {
			pause ();
		}
	}

	/// <summary>
	/// Advances the saved stage index by one, so stage 4 becomes 5. It sets the position flag and
	/// then goes through the loading scene rather than straight to the next stage.
	/// </summary>
	public void PositionScreenLoad()
	{
		ObscuredPrefs.SetInt ("Selected_Stage", ObscuredPrefs.GetInt ("Selected_Stage") + 1);
		ObscuredPrefs.SetString ("GotoPosition_YN", "Y");

		SceneManager.LoadScene ("Loading_1");
	}

	/// <summary>
	/// Reassigns the shared NPCs field to the given line's tagged objects and tells each one to act
	/// and move. A Type other than First, Second or Last leaves NPCs holding whatever array it held
	/// before.
	/// </summary>
	private void AllNpcAction(string Type)
	{
		switch (Type) {
		case "First":
			NPCs = GameObject.FindGameObjectsWithTag ("First_Line_NPC");
			break;
		case "Second":
			NPCs = GameObject.FindGameObjectsWithTag ("Second_Line_NPC");
			break;
		case "Last":
			NPCs = GameObject.FindGameObjectsWithTag ("Last_Line_NPC");
			break;
		}

		// FindGameObjectsWithTag returns only active objects, so NPCs that are inactive at this
		// moment are not started.
		for (int i = 0; i < NPCs.Length; i++) {
			NPCs [i].SendMessage ("Action_YN", "Y");
			NPCs [i].SendMessage ("Set_Move_YN", "Y");
		}
	}

	/// <summary>
	/// The local NPCs hides the class field, so this method does not change the array that
	/// AllNpcAction uses.
	/// </summary>
	private void AllBotStop(string Type)
	{
		GameObject[] Bots, NPCs;

		// Bots are switched off outright, while NPCs get a Die message so their own handlers can
		// run death behaviour.
		switch (Type) {
		case "First":
			Bots = GameObject.FindGameObjectsWithTag ("First_Line_Bot");
			for (int i = 0; i < Bots.Length; i++) {
				Bots [i].SetActive (false);
			}
			break;
		case "Second":
			Bots = GameObject.FindGameObjectsWithTag ("Second_Line_Bot");
			for (int i = 0; i < Bots.Length; i++) {
				Bots [i].SetActive (false);
			}
			break;
		case "Last":
			Bots = GameObject.FindGameObjectsWithTag ("Last_Line_Bot");
			for (int i = 0; i < Bots.Length; i++) {
				Bots [i].SetActive (false);
			}
			break;
		}

		switch (Type) {
		case "First":
			NPCs = GameObject.FindGameObjectsWithTag ("First_Line_NPC");
			for (int i = 0; i < NPCs.Length; i++) {
				NPCs [i].SendMessage ("Die");
			}
			break;
		case "Second":
			NPCs = GameObject.FindGameObjectsWithTag ("Second_Line_NPC");
			for (int i = 0; i < NPCs.Length; i++) {
				NPCs [i].SendMessage ("Die");
			}
			break;
		case "Last":
			NPCs = GameObject.FindGameObjectsWithTag ("Last_Line_NPC");
			for (int i = 0; i < NPCs.Length; i++) {
				NPCs [i].SendMessage ("Die");
			}
			break;
		}
	}

	/// <summary>
	/// The slot strings hold slime type names loaded by LoadPositionData. DieMessageSend ignores a
	/// name it does not recognise, including an empty one.
	/// </summary>
	private void AllSlimeDie(string Type)
	{
		switch (Type) {
		case "First":
			DieMessageSend (Slot_First_Top);
			DieMessageSend (Slot_First_Bottom);
			break;
		case "Second":
			DieMessageSend (Slot_Second_Top);
			DieMessageSend (Slot_Second_Bottom);
			break;
		case "Last":
			DieMessageSend (Slot_Last_Top);
			DieMessageSend (Slot_Last_Bottom);
			break;
		}
	}

	private void AllPortraitPositionSetting()
	{
		ShowLinePortrait (CurrentLine);
	}

	/// <summary>
	/// The chosen line's portrait goes to y 160 at scale 0.6. The other two are parked at y 175 and
	/// 275 with zero scale, so only one portrait is visible at a time.
	/// </summary>
	public void ShowLinePortrait(string Type)
	{
		switch (Type) {
		case "First":
			Portrait_FirstLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398f, 160f, 0f);
			Portrait_FirstLine.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f); 
			Portrait_SecondLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398f, 175f, 0f);

			Portrait_SecondLine.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f); 

			Portrait_LastLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398f, 275f, 0f);

			Portrait_LastLine.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f); 
			break;
		case "Second":
			Portrait_SecondLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-397f, 160f, 0f);
			Portrait_SecondLine.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f); 

			Portrait_LastLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398f, 175f, 0f);

			Portrait_LastLine.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f); 

			Portrait_FirstLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398f, 275f, 0f);

			Portrait_FirstLine.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f); 
			break;
		case "Last":
			Portrait_LastLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-397f, 160f, 0f);
			Portrait_LastLine.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f); 

			Portrait_SecondLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398f, 175f, 0f);

			Portrait_SecondLine.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f); 

			Portrait_FirstLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398f, 275f, 0f);

			Portrait_FirstLine.transform.localScale = new Vector3 (0.0f, 0.0f, 0.0f); 
			break;
		}
	}

	/// <summary>
	/// Maps a slot key such as "Second_Bottom" to its line, so top and bottom slots of a line show
	/// the same portrait.
	/// </summary>
	public void SetLinePortrait(string Type)
	{
		// Control, Auto and Duo use the single line portrait with its background box. Relay hides
		// the box and instead shows the lineup text with every selected slime.
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto") || ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			Main_Canvas.transform.Find ("Bg_Box").gameObject.SetActive (true);
			Main_Canvas.transform.Find ("Text_Lineup").gameObject.SetActive (false);
			switch (Type) {
			case "First_Top":
				ShowLinePortrait ("First");
				break;
			case "First_Bottom":
				ShowLinePortrait ("First");
				break;
			case "Second_Top":
				ShowLinePortrait ("Second");
				break;
			case "Second_Bottom":
				ShowLinePortrait ("Second");
				break;
			case "Last_Top":
				ShowLinePortrait ("Last");
				break;
			case "Last_Bottom":
				ShowLinePortrait ("Last");
				break;
			}
		} else if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
			if (GameObject.Find ("Button_Tag") != null) {
				GameObject.Find ("Button_Tag").SetActive (false);
			}
			Main_Canvas.transform.Find ("Bg_Box").gameObject.SetActive (false);
			Main_Canvas.transform.Find ("Text_Lineup").gameObject.SetActive (true);

			// Each entry's name with "Slime_" removed plus "_Level_1" names a scene object, for
			// example "Slime_Gunner" becomes "Gunner_Level_1". It is moved under Main_Canvas and
			// scaled to 0.5.
			for (int i = 0; i < Selected_Slimes.Count; i++) {

				GameObject.Find (Selected_Slimes [i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.parent = Main_Canvas.transform;
				// X steps 25 units per slot counted from the end. With 3 slimes, index 0 sits at
				// -348, index 1 at -373 and index 2 at -398, so the first-selected slime is
				// rightmost.
				GameObject.Find (Selected_Slimes [i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.localPosition = new Vector3 (-398 + (25 * (Selected_Slimes.Count - 1 - i)), 125, 0);
				GameObject.Find (Selected_Slimes [i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);

				// Starting at 1 keeps child 0 active and switches off every later child of the
				// slime object.
				for (int j = 1; j < GameObject.Find (Selected_Slimes [i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.GetChildCount (); j++) {
					GameObject.Find (Selected_Slimes [i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.GetChild (j).gameObject.SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Sends Die only to a slime reference that is set. An unmatched type string does nothing.
	/// </summary>
	private void DieMessageSend(string type)
	{
		switch (type) {
		case "Defender":
			if (Slime_Defender != null) {
				Slime_Defender.SendMessage ("Die");
			}
			break;
		case "Gunner":
			if (Slime_Gunner != null) {
				Slime_Gunner.SendMessage ("Die");
			}
			break;
		case "Sniper":
			if (Slime_Sniper != null) {
				Slime_Sniper.SendMessage ("Die");
			}
			break;
		case "Turreter":
			if (Slime_Turreter != null) {
				Slime_Turreter.SendMessage ("Die");
			}
			break;
		case "Bomber":
			if (Slime_Bomber != null) {
				Slime_Bomber.SendMessage ("Die");
			}
			break;
		case "Sworder":
			if (Slime_Sworder != null) {
				Slime_Sworder.SendMessage ("Die");
			}
			break;
		case "Shotgunner":
			if (Slime_Shotgunner != null) {
				Slime_Shotgunner.SendMessage ("Die");
			}
			break;
		case "AirStriker":
			if (Slime_AirStriker != null) {
				Slime_AirStriker.SendMessage ("Die");
			}
			break;
		case "Archer":
			if (Slime_Archer != null) {
				Slime_Archer.SendMessage ("Die");
			}
			break;
		case "RedArcher":
			if (Slime_RedArcher != null) {
				Slime_RedArcher.SendMessage ("Die");
			}
			break;
		case "BigSworder":
			if (Slime_BigSworder != null) {
				Slime_BigSworder.SendMessage ("Die");
			}
			break;
		case "GunSworder":
			if (Slime_GunSworder != null) {
				Slime_GunSworder.SendMessage ("Die");
			}
			break;
		case "Sickler":
			if (Slime_Sickler != null) {
				Slime_Sickler.SendMessage ("Die");
			}
			break;
		case "Axer":
			if (Slime_Axer != null) {
				Slime_Axer.SendMessage ("Die");
			}
			break;
		case "Wizard":
			if (Slime_Wizard != null) {
				Slime_Wizard.SendMessage ("Die");
			}
			break;
		case "Icer":
			if (Slime_Icer != null) {
				Slime_Icer.SendMessage ("Die");
			}
			break;
		case "Ninja":
			if (Slime_Ninja != null) {
				Slime_Ninja.SendMessage ("Die");
			}
			break;
		case "Hunter":
			if (Slime_Hunter != null) {
				Slime_Hunter.SendMessage ("Die");
			}
			break;
		case "Buffer":
			if (Slime_Buffer != null) {
				Slime_Buffer.SendMessage ("Die");
			}
			break;
		}
	}

	/// <summary>
	/// Expects Text, Color and LastView keys in HS. A missing key returns null from the Hashtable
	/// indexer, and calling ToString on it throws.
	/// </summary>
	public void SystemText(Hashtable HS)
	{
		string S_Text = HS ["Text"].ToString ();
		string S_Color = HS ["Color"].ToString ();
		string S_LastView = HS ["LastView"].ToString ();

		SystemInText.text = S_Text;

		// An unlisted color name keeps the banner's previous color.
		switch (S_Color) {
		case "Blue":
			SystemInText.color = new Color32 (30, 182, 245, 1);
			break;
		case "Red":
			SystemInText.color = new Color32 (255, 0, 0, 1);
			break;
		case "White":
			SystemInText.color = new Color32 (255, 255, 255, 1);
			break;
		case "Gray":
			SystemInText.color = new Color32 (171, 171, 171, 1);
			break;
		case "Black":
			SystemInText.color = new Color32 (0, 0, 0, 1);
			break;
		case "Yellow":
			SystemInText.color = new Color32 (244, 227, 62, 1);
			break;
		case "Purple":
			SystemInText.color = new Color32 (115, 45, 205, 1);
			break;
		case "Green":
			SystemInText.color = new Color32 (6, 167, 0, 1);
			break;
		}


		System_Text.SetActive (true);
		System_Text_BG.SetActive (true);

		DOTween.Kill ("System_Text", false);
		Sequence SystemSeq = DOTween.Sequence ().SetId ("System_Text");

		// The text snaps to invisible, then pulses up and down five times at 0.5 seconds each,
		// ending fully visible after 2.5 seconds.
		SystemSeq.Append (SystemInText.DOFade (0, 0));
		SystemSeq.Append (SystemInText.DOFade (1, 0.5f).SetEase (Ease.Flash));
		SystemSeq.Append (SystemInText.DOFade (0.5f, 0.5f).SetEase (Ease.Flash));
		SystemSeq.Append (SystemInText.DOFade (1, 0.5f).SetEase (Ease.Flash));
		SystemSeq.Append (SystemInText.DOFade (0.5f, 0.5f).SetEase (Ease.Flash));
		SystemSeq.Append (SystemInText.DOFade (1, 0.5f).SetEase (Ease.Flash));
		// Only LastView "N" adds a final half-second fade-out and the completion callback. Any
		// other value leaves the banner up and the wave timer untouched.
		if (S_LastView.Equals ("N")) {
			SystemSeq.Append (SystemInText.DOFade (0, 0.5f).SetEase (Ease.Flash));
			SystemSeq.OnComplete (Callback_SystemText);
		}

		SystemSeq.Play ();
	}

	/// <summary>
	/// Runs after the fade-out. It re-enables the wave timer and hides the banner and its
	/// background together.
	/// </summary>
	void Callback_SystemText(){
		Wave_Timer.gameObject.SetActive (true);
		System_Text.SetActive (false);
		System_Text_BG.SetActive (false);
	}

	/// <summary>
	/// Reads the seven slot assignments saved under matching preference keys. They are the type
	/// names that AllSlimeDie passes to DieMessageSend.
	/// </summary>
	private void LoadPositionData()
	{
		Slot_Supporter = ObscuredPrefs.GetString ("Slot_Supporter");
		Slot_First_Top = ObscuredPrefs.GetString ("Slot_First_Top");
		Slot_Second_Top = ObscuredPrefs.GetString ("Slot_Second_Top");
		Slot_Last_Top = ObscuredPrefs.GetString ("Slot_Last_Top");
		Slot_First_Bottom = ObscuredPrefs.GetString ("Slot_First_Bottom");
		Slot_Second_Bottom = ObscuredPrefs.GetString ("Slot_Second_Bottom");
		Slot_Last_Bottom = ObscuredPrefs.GetString ("Slot_Last_Bottom");
	}

	public void Restart()
	{
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
			// The medal cost scales with the stage index: stage 3 needs three times
			// Relay_Price_Int in medals. The medal check comes before the gem check, so a player
			// short of both sees only the medal message.
			if (ObscuredPrefs.GetInt ("Medal_Count") < (ObscuredPrefs.GetInt ("Selected_Stage") * Data_Manager_Cntr.Relay_Price_Int)) {
				// arr is cleared and refilled each time; the princess receives the mood string
				// first, then the localized line.
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				// The return stops the restart when currency is short; nothing is deducted in this
				// method.
				return;
			} else if (ObscuredPrefs.GetInt ("Gem_Count") < Data_Manager_Cntr.Relay_Price_Diamond_Count) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("language_52"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
		} else if (ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			if (ObscuredPrefs.GetInt ("Medal_Count") < (ObscuredPrefs.GetInt ("Selected_Stage") * Data_Manager_Cntr.Duo_Price_Int)) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			} else if (ObscuredPrefs.GetInt ("Gem_Count") < Data_Manager_Cntr.Duo_Price_Diamond_Count) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("language_52"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
		}

		// Restart_Doing_YN set to "Y" blocks repeated presses from showing the ad again or
		// starting a second async scene load.
		if (Restart_Doing_YN.Equals ("N")) {
			AdMob_Manager.SendMessage ("ShowAdMob");
			Restart_Doing_YN = "Y";
			SceneManager.LoadSceneAsync ("Stage_1");
		}
	}

	public void StageResultDataReset()
	{
		// 스테이지 결과에 표시될 데이터.
		Data_Manager_Cntr.StageMedalAmount = 0;
		Data_Manager_Cntr.StageExpAmount = 0;
		Data_Manager_Cntr.StageDamage_Defender = 0;
		Data_Manager_Cntr.StageDamage_Gunner = 0;
		Data_Manager_Cntr.StageDamage_Sniper = 0;
		Data_Manager_Cntr.StageDamage_Turreter = 0;
		Data_Manager_Cntr.StageDamage_Bomber = 0;
		Data_Manager_Cntr.StageDamage_Sworder = 0;
		Data_Manager_Cntr.StageDamage_Shotgunner = 0;
		Data_Manager_Cntr.StageDamage_Archer = 0;
		Data_Manager_Cntr.StageDamage_RedArcher = 0;
		Data_Manager_Cntr.StageDamage_AirStriker = 0;
		Data_Manager_Cntr.StageDamage_BigSworder = 0;
		Data_Manager_Cntr.StageDamage_GunSworder = 0;
		Data_Manager_Cntr.StageDamage_Sickler = 0;
		Data_Manager_Cntr.StageDamage_Axer = 0;
		Data_Manager_Cntr.StageDamage_Wizard = 0;
		Data_Manager_Cntr.StageDamage_Icer = 0;
		Data_Manager_Cntr.StageDamage_Ninja = 0;
		Data_Manager_Cntr.StageDamage_Hunter = 0;
		Data_Manager_Cntr.StageDamage_Buffer = 0;
		// The item fields are emptied to string.Empty rather than null.
		Data_Manager_Cntr.StageGetItem = string.Empty;
		Data_Manager_Cntr.StageGetItem2 = string.Empty;
		Data_Manager_Cntr.StageGetRelics = 0;
	}
}

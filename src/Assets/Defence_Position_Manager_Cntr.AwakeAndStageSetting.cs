/*
 * Sets up the stage-selection and unit-position scene, but only when the loaded scene is
 * Position_1. Awake caches managers, buttons, screens and the sky background into fields, most of
 * them declared in other parts of this partial class. Start then runs the load and UI setup steps
 * in a fixed order. Update handles the Escape key and keeps the clouds drifting. StageSetting
 * redraws the single stage button for a clamped stage number, and the four coroutines wrap it in a
 * slide-and-scale transition that the flag StageButtonAnimation_Doing_YN keeps from overlapping,
 * while SystemText shows a flashing status message.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Linq;
public partial class Defence_Position_Manager_Cntr : MonoBehaviour {
	private Data_Manager_Cntr DMC = new Data_Manager_Cntr();

	public string SelectedPortrait = string.Empty;

	public string Current_State = "First";
	/// <summary>
	/// Update's Escape handling and GoBack compare this against screen names, and "Position" is the
	/// screen shown first.
	/// </summary>
	[HideInInspector]
	public string Current_Screen = "Position";
	private string DayNight = string.Empty;

	private System.Collections.ArrayList arr = new System.Collections.ArrayList();
	/// <summary>
	/// Inside SystemText, the parameter of the same name hides this field.
	/// </summary>
	private System.Collections.Hashtable HS = new System.Collections.Hashtable();

	/// <summary>
	/// Holds "Y" while a stage-switch coroutine runs. Any coroutine started in that time skips its
	/// whole body, so a tap during the roughly 0.4 s transition is dropped rather than queued.
	/// </summary>
	private string StageButtonAnimation_Doing_YN = "N";

	/// <summary>
	/// Every lookup below uses a hard-coded name or child path. If an object is renamed or moved,
	/// the following .GetComponent or .gameObject call will throw.
	/// </summary>
	void Awake() {
		if (Application.loadedLevelName.Equals("Position_1")) {
			GPGSC = GameObject.Find("GPGS").GetComponent<GPGS>();

			//매니저
			Manager = GameObject.Find("Manager");
			Lang_Manager = Manager.transform.Find("Lang_Manager").gameObject;
			LC = Lang_Manager.GetComponent<Lang_Manager>();
			God_Manager = Manager.transform.Find("God_Manager").gameObject;
			Shop_Manager = Manager.transform.Find("Shop_Manager").gameObject;
			Levelup_Manager = Manager.transform.Find("Levelup_Manager").gameObject;
			Common_Manager = Manager.transform.Find("Common_Manager").gameObject;
			LEVELUPMANAGER_C = Levelup_Manager.GetComponent<Levelup_Manager_Cntr>();
			Enhance_Manager = Manager.transform.Find("Enhance_Manager").gameObject;
			Defence_Position_Manager = Manager.transform.Find("Defence_Position_Manager").gameObject;
			DPMC = Defence_Position_Manager.GetComponent<Defence_Position_Manager_Cntr>();
			Server_Manager = Manager.transform.Find("Server_Manager").gameObject;

			//버튼 오브젝트 넣기
			Button_Position = GameObject.Find("Button_Position");
			Button_Upgrade = GameObject.Find("Button_Upgrade");
			Button_Baby = GameObject.Find("Button_Baby");
			Button_Boss = GameObject.Find("Button_Boss");

			//시스템 텍스트
			System_Text = GameObject.Find("System_Text");
			SystemInText = System_Text.GetComponent<Text>();
			// System_Text is found before it is deactivated, because GameObject.Find does not
			// return inactive objects. SystemText later reactivates it through this cached
			// reference.
			System_Text.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
			System_Text.SetActive(false);

			//스크린 오브젝트 넣기
			Screen_Stage = GameObject.Find("Stage");
			Screen_Levelup = GameObject.Find("Levelup");
			Screen_Position = GameObject.Find("Position");
			Screen_Baby = GameObject.Find("Baby");
			Screen_Boss = GameObject.Find("Boss");
			Screen_Enhance = GameObject.Find("Enhance");
			Screen_God = GameObject.Find("God");
			Screen_Shop = GameObject.Find("Shop");

			//포지션 데이터
			Slots = GameObject.FindGameObjectsWithTag("Slot");

			//슬롯 포지션
			Button_Defender = GameObject.Find("Button_Defender_Position");
			Button_Gunner = GameObject.Find("Button_Gunner_Position");
			Button_Sniper = GameObject.Find("Button_Sniper_Position");
			Button_Turreter = GameObject.Find("Button_Turreter_Position");
			Button_Bomber = GameObject.Find("Button_Bomber_Position");
			Button_Sworder = GameObject.Find("Button_Sworder_Position");
			Button_Shotgunner = GameObject.Find("Button_Shotgunner_Position");
			Button_AirStriker = GameObject.Find("Button_AirStriker_Position");
			Button_Archer = GameObject.Find("Button_Archer_Position");
			Button_RedArcher = GameObject.Find("Button_RedArcher_Position");
			Button_BigSworder = GameObject.Find("Button_BigSworder_Position");
			Button_GunSworder = GameObject.Find("Button_GunSworder_Position");
			Button_Sickler = GameObject.Find("Button_Sickler_Position");
			Button_Axer = GameObject.Find("Button_Axer_Position");
			Button_Wizard = GameObject.Find("Button_Wizard_Position");
			Button_Icer = GameObject.Find("Button_Icer_Position");
			Button_Ninja = GameObject.Find("Button_Ninja_Position");
			Button_Hunter = GameObject.Find("Button_Hunter_Position");
			Button_Buffer = GameObject.Find("Button_Buffer_Position");

			//슬롯 보스
			Button_Defender_Boss = GameObject.Find("Button_Defender_Boss");
			Button_Gunner_Boss = GameObject.Find("Button_Gunner_Boss");
			Button_Sniper_Boss = GameObject.Find("Button_Sniper_Boss");
			Button_Turreter_Boss = GameObject.Find("Button_Turreter_Boss");
			Button_Bomber_Boss = GameObject.Find("Button_Bomber_Boss");
			Button_Sworder_Boss = GameObject.Find("Button_Sworder_Boss");
			Button_Shotgunner_Boss = GameObject.Find("Button_Shotgunner_Boss");
			Button_AirStriker_Boss = GameObject.Find("Button_AirStriker_Boss");
			Button_Archer_Boss = GameObject.Find("Button_Archer_Boss");
			Button_RedArcher_Boss = GameObject.Find("Button_RedArcher_Boss");
			Button_BigSworder_Boss = GameObject.Find("Button_BigSworder_Boss");
			Button_GunSworder_Boss = GameObject.Find("Button_GunSworder_Boss");
			Button_Sickler_Boss = GameObject.Find("Button_Sickler_Boss");
			Button_Axer_Boss = GameObject.Find("Button_Axer_Boss");
			Button_Wizard_Boss = GameObject.Find("Button_Wizard_Boss");
			Button_Icer_Boss = GameObject.Find("Button_Icer_Boss");
			Button_Ninja_Boss = GameObject.Find("Button_Ninja_Boss");
			Button_Hunter_Boss = GameObject.Find("Button_Hunter_Boss");
			Button_Buffer_Boss = GameObject.Find("Button_Buffer_Boss");

			//슬롯 베이비
			Button_Defender_Baby = GameObject.Find("Button_Defender_Baby");
			Button_Gunner_Baby = GameObject.Find("Button_Gunner_Baby");
			Button_Sniper_Baby = GameObject.Find("Button_Sniper_Baby");
			Button_Turreter_Baby = GameObject.Find("Button_Turreter_Baby");
			Button_Bomber_Baby = GameObject.Find("Button_Bomber_Baby");
			Button_Sworder_Baby = GameObject.Find("Button_Sworder_Baby");
			Button_Shotgunner_Baby = GameObject.Find("Button_Shotgunner_Baby");
			Button_AirStriker_Baby = GameObject.Find("Button_AirStriker_Baby");
			Button_Archer_Baby = GameObject.Find("Button_Archer_Baby");
			Button_RedArcher_Baby = GameObject.Find("Button_RedArcher_Baby");
			Button_BigSworder_Baby = GameObject.Find("Button_BigSworder_Baby");
			Button_GunSworder_Baby = GameObject.Find("Button_GunSworder_Baby");
			Button_Sickler_Baby = GameObject.Find("Button_Sickler_Baby");
			Button_Axer_Baby = GameObject.Find("Button_Axer_Baby");
			Button_Wizard_Baby = GameObject.Find("Button_Wizard_Baby");
			Button_Icer_Baby = GameObject.Find("Button_Icer_Baby");
			Button_Ninja_Baby = GameObject.Find("Button_Ninja_Baby");
			Button_Hunter_Baby = GameObject.Find("Button_Hunter_Baby");
			Button_Buffer_Baby = GameObject.Find("Button_Buffer_Baby");

			//더미
			Boss_Dummy = GameObject.Find("Boss_Dummy");
			Baby_Dummy_1 = GameObject.Find("Baby_Dummy_1");
			Baby_Dummy_2 = GameObject.Find("Baby_Dummy_2");
			Baby_Dummy_3 = GameObject.Find("Baby_Dummy_3");

			//사운드 오디오
			audioSource = GameObject.Find("Main_Bgm").GetComponent<AudioSource>();
			Main_Menu_Button = GameObject.Find("Main_Menu_Button");
			Chat_Princess = GameObject.Find("Chat_Princess");

			//포지션에서 배경화면 컨트롤
			BG = GameObject.Find("BG");

			// The remainder of the stored stage divided by 3 picks the sky. Stage 7 gives 1 (Day),
			// stage 8 gives 2 (Sunset) and stage 9 gives 0 (Night). DayNight records the choice so
			// Update can use that sky's cloud wrap limits.
			if ((ObscuredPrefs.GetInt("Selected_Stage") % 3).Equals(1)) { //낮
				DayNight = "Day";
				Back_Sky = BG.transform.Find("Sky_Day").gameObject;
			} else if ((ObscuredPrefs.GetInt("Selected_Stage") % 3).Equals(2)) { //저녁
				DayNight = "Sunset";
				Back_Sky = BG.transform.Find("Sky_Sunset").gameObject;
			} else if ((ObscuredPrefs.GetInt("Selected_Stage") % 3).Equals(0)) { //밤
				DayNight = "Night";
				Back_Sky = BG.transform.Find("Sky_Night").gameObject;
			}

			//하늘 컨트롤
			Cloud_1 = Back_Sky.transform.Find("Cloud_1").gameObject;
			Cloud_2 = Back_Sky.transform.Find("Cloud_2").gameObject;

			//활성화
			Back_Sky.SetActive(true);

			Origin_Stage_Button = GameObject.Find("Origin_Stage_Button");
			// The six navigation buttons are the previous and next controls that StageSetting
			// hides at the ends of the stage range.
			Button_Stage_Right = Screen_Stage.transform.Find("Viewport").Find("Content").Find("Button_Stage_Right").gameObject;
			Button_Stage_Right_50 = Screen_Stage.transform.Find("Viewport").Find("Content").Find("Button_Stage_Right_50").gameObject;
			Button_Stage_Right_100 = Screen_Stage.transform.Find("Viewport").Find("Content").Find("Button_Stage_Right_100").gameObject;
			Button_Stage_Left = Screen_Stage.transform.Find("Viewport").Find("Content").Find("Button_Stage_Left").gameObject;
			Button_Stage_Left_50 = Screen_Stage.transform.Find("Viewport").Find("Content").Find("Button_Stage_Left_50").gameObject;
			Button_Stage_Left_100 = Screen_Stage.transform.Find("Viewport").Find("Content").Find("Button_Stage_Left_100").gameObject;

			//텍스트
			Text_Description_Position = Screen_Position.transform.Find("Scroll_Detail_Position").Find("Viewport").Find("Content").Find("Text_Description_Position").GetComponent<Text>();

			Front_Canvas = GameObject.Find("Front_Canvas");
			Enhance_Confirm_Window = Front_Canvas.transform.Find("Enhance_Confirm_Window").gameObject;
			Slime_Info = Front_Canvas.transform.Find("Slime_Info").gameObject;
			Slime_Rank = Slime_Info.transform.Find("Slime_Rank").gameObject;
			Stage_Rank = Screen_Stage.transform.Find("Viewport").Find("Content").Find("Stage_Rank").gameObject;
			Buy_Confirm = Front_Canvas.transform.Find("Buy_Confirm").gameObject;
		}
	}

	// Use this for initialization
	void Start() {
        if (Application.loadedLevelName.Equals("Position_1")) {

			// The description text is filled only when the stored stage is exactly 1, and is
			// cleared for every other stage.
			if (ObscuredPrefs.GetInt("Selected_Stage").Equals(1)) {
				Text_Description_Position.text = LC.GetText("position_position_4");
			} else {
				Text_Description_Position.text = string.Empty;
			}

			//포지션 로드
			LoadPositionData();

			//포지션 로드한 후에 슬롯상태 체크
			CheckSlotState();

			//슬롯 체크 후 버튼에 슬롯 버튼 데이터 할당
			SettingSlimeButton();

			//슬롯 비어있는 것을 체크한 후 눌러지는 버튼 컨트롤
			SlotControl("All_Normal");

			//오디오리스너 세팅
			SetAudioListener();

			//보스 선택 버튼
			SetSlectedBossButton();

			//시작 스크린
			ScreenChange("Position");

			//베이비 슬롯 로드
			BabyDataLoad();

			//스테이지 세팅
			StageSetting(ObscuredPrefs.GetInt("Selected_Stage"));

			//일단 슬라임정보창 닫기
			Slime_Info.SetActive(false);

			//오디오 강제세팅
			Common.AudioVolumeSetting();
		}
	}

	// Update is called once per frame
	void Update() {
        if (Application.loadedLevelName.Equals("Position_1")) {
			// Only the listed sub-screens return to Position on Escape. Any other screen value,
			// such as "Stage" or "Levelup", ignores the key, which is narrower than GoBack.
			if (Input.GetKeyUp(KeyCode.Escape)) {
				if (Current_Screen.Equals("Upgrade") || 
					Current_Screen.Equals("Boss") || 
					Current_Screen.Equals("Baby") || 
					Current_Screen.Equals("Enhance") || 
					Current_Screen.Equals("Item") || 
					Current_Screen.Equals("God") || 
					Current_Screen.Equals("Shop")) {
					ScreenChange("Position");
				} else if (Current_Screen.Equals("Position")) {
					Escape();
				}
			}

			// Both clouds drift right at 0.2 local units per second, independent of frame rate.
			// Each sky has its own wrap point: Day resets from 18.75 to -16.85 (a 35.6-unit run,
			// about 178 s), and Night resets from 62.1 to -57.2 (119.3 units, about 596 s).
			Cloud_1.transform.localPosition += new Vector3(0.2f * Time.deltaTime, 0.0f, 0.0f);
			Cloud_2.transform.localPosition += new Vector3(0.2f * Time.deltaTime, 0.0f, 0.0f);
			if (DayNight.Equals("Day")) {
				if (Cloud_1.transform.localPosition.x > 18.75f) {
					Cloud_1.transform.localPosition = new Vector3(-16.85f, Cloud_1.transform.localPosition.y, 0.0f);
				}
				if (Cloud_2.transform.position.x > 18.75f) {
					Cloud_2.transform.localPosition = new Vector3(-16.85f, Cloud_1.transform.localPosition.y, 0.0f);
				}
			}
			// Sunset resets to -158.25 once past -120, a 38.25-unit run that takes about 191 s.
			if (DayNight.Equals("Sunset")) {
				if (Cloud_1.transform.localPosition.x > -120.0f) {
					Cloud_1.transform.localPosition = new Vector3(-158.25f, Cloud_1.transform.localPosition.y, 0.0f);
				}
				if (Cloud_2.transform.position.x > -120.0f) {
					Cloud_2.transform.localPosition = new Vector3(-158.25f, Cloud_1.transform.localPosition.y, 0.0f);
				}
			}
			if (DayNight.Equals("Night")) {
				if (Cloud_1.transform.localPosition.x > 62.1f) {
					Cloud_1.transform.localPosition = new Vector3(-57.2f, Cloud_1.transform.localPosition.y, 0.0f);
				}
				if (Cloud_2.transform.position.x > 62.1f) {
					Cloud_2.transform.localPosition = new Vector3(-57.2f, Cloud_1.transform.localPosition.y, 0.0f);
				}
			}
		}
	}

	/// <summary>
	/// Clamps the requested stage to 1..Total_Stage_Count and redraws everything tied to it. For
	/// example, 0 becomes 1 and hides the left buttons, while a value above the total becomes the
	/// total and hides the right buttons. When the total is 1, both sets are hidden.
	/// </summary>
	public void StageSetting(int SendStage) {
		int receiveStage = SendStage;

		if (receiveStage <= 0) {
			receiveStage = 1;
		}

		if (receiveStage > Data_Manager_Cntr.Total_Stage_Count) {
			receiveStage = Data_Manager_Cntr.Total_Stage_Count;
		}

		// Stage_Button_Stage is the base to which the non-Direct coroutines add their offset, so
		// it must hold the clamped value before the next transition reads it.
		Stage_Button_Stage = receiveStage;

		if (receiveStage <= 1) {
			Button_Stage_Left.SetActive(false);
			Button_Stage_Left_50.SetActive(false);
			Button_Stage_Left_100.SetActive(false);
		} else {
			Button_Stage_Left.SetActive(true);
			Button_Stage_Left_50.SetActive(true);
			Button_Stage_Left_100.SetActive(true);
		}

		if (receiveStage >= Data_Manager_Cntr.Total_Stage_Count) {
			Button_Stage_Right.SetActive(false);
			Button_Stage_Right_50.SetActive(false);
			Button_Stage_Right_100.SetActive(false);
		} else {
			Button_Stage_Right.SetActive(true);
			Button_Stage_Right_50.SetActive(true);
			Button_Stage_Right_100.SetActive(true);
		}

		Origin_Stage_Button.transform.Find("Text").GetComponent<Text>().text = "关卡 " + receiveStage;

		// The relay price is the stage times Relay_Price_Int, formatted by Common.ChangeToMoney,
		// followed by the fixed diamond count. If Relay_Price_Int were 100, stage 12 would pass
		// 1200.
		Screen_Stage.transform.Find("Viewport").Find("Content").Find("Text_Button_Stage_Play_Relay_Price").GetComponent<Text>()
			.text = LC.GetText("new_63")
			+ " : "
			+ Common.ChangeToMoney(receiveStage * Data_Manager_Cntr.Relay_Price_Int)
			+ " " + LC.GetText("stage_result_2")
			+ " & " + Data_Manager_Cntr.Relay_Price_Diamond_Count + " " + LC.GetText("new_68");

		Origin_Stage_Button.transform.Find("Text").GetComponent<Text>().text = "关卡 " + receiveStage;

		Focusing_Stage = receiveStage;

		GameObject star_1 = null;
		GameObject star_2 = null;
		GameObject star_3 = null;

		star_1 = Origin_Stage_Button.transform.Find("Star_1").gameObject;
		star_2 = Origin_Stage_Button.transform.Find("Star_2").gameObject;
		star_3 = Origin_Stage_Button.transform.Find("Star_3").gameObject;

		// All three stars are reset to Offstar first, so stars from the previously shown stage do
		// not carry over. They are then lit all together or not at all, and never partly.
		star_1.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Offstar;
		star_2.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Offstar;
		star_3.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Offstar;

		if (receiveStage <= ObscuredPrefs.GetInt("Clear_Max_Stage")) {

			star_1 = Origin_Stage_Button.transform.Find("Star_1").gameObject;
			star_1.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Onstar;

			star_2 = Origin_Stage_Button.transform.Find("Star_2").gameObject;
			star_2.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Onstar;

			star_3 = Origin_Stage_Button.transform.Find("Star_3").gameObject;
			star_3.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Onstar;
		}

		GameObject Locker = Origin_Stage_Button.transform.Find("Locker").gameObject;

		// The locker appears only more than 500 stages past the highest cleared stage. With
		// Clear_Max_Stage at 20, stages up to 520 are open and 521 is locked.
		if (Stage_Button_Stage > ObscuredPrefs.GetInt("Clear_Max_Stage") + 500) {
			Locker.SetActive(true);
		} else {
			Locker.SetActive(false);
		}

		// This runs last, after Stage_Button_Stage and Focusing_Stage both hold the new stage.
		SetStageRank();
	}

	/// <summary>
	/// The coroutine is started by name, so StopCoroutine with the same name can stop it. Stage is
	/// an offset: from stage 10, StageSettingNext(50) asks StageSetting for 60, which is then
	/// clamped.
	/// </summary>
	public void StageSettingNext(int Stage) {

		StartCoroutine("StageButtonSettingAnimation_Next", Stage);
	}

	/// <summary>
	/// The Prev coroutine also adds its argument, so moving back needs a negative offset such as -1
	/// or -50.
	/// </summary>
	public void StageSettingPrev(int Stage) {

		StartCoroutine("StageButtonSettingAnimation_Prev", Stage);
	}

	/// <summary>
	/// The button slides 10 units right and shrinks to zero, its content is swapped while it is
	/// invisible, and then it enters from the left. If another transition is running, the body is
	/// skipped.
	/// </summary>
	public IEnumerator StageButtonSettingAnimation_Prev(int Stage) {
		if (StageButtonAnimation_Doing_YN.Equals("N")) {
			StageButtonAnimation_Doing_YN = "Y";

			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x + 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(0.0f, 0.2f).SetEase(Ease.OutExpo);
			// The wait matches the 0.2 s tween, so StageSetting changes the label only once the
			// button has shrunk to nothing.
			yield return new WaitForSeconds(0.2f);

			StageSetting(Stage_Button_Stage + Stage);

			// The jump back 20 units followed by the 10-unit slide returns the button to its
			// starting x: x, then x+10, then x-10, then x.
			Origin_Stage_Button.transform.position = new Vector3(Origin_Stage_Button.transform.position.x - 20.0f, Origin_Stage_Button.transform.position.y, 0.0f);
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x + 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(1.0f, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.2f);

			StageButtonAnimation_Doing_YN = "N";
		}
		yield return new WaitForSeconds(0.0f);
	}

	/// <summary>
	/// Same motion as the Prev transition, but it goes straight to the absolute stage passed in
	/// instead of adding an offset.
	/// </summary>
	public IEnumerator StageButtonSettingAnimation_Prev_Direct(int Stage) {
		if (StageButtonAnimation_Doing_YN.Equals("N")) {
			StageButtonAnimation_Doing_YN = "Y";

			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x + 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(0.0f, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.2f);

			StageSetting(Stage);

			Origin_Stage_Button.transform.position = new Vector3(Origin_Stage_Button.transform.position.x - 20.0f, Origin_Stage_Button.transform.position.y, 0.0f);
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x + 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(1.0f, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.2f);

			StageButtonAnimation_Doing_YN = "N";
		}
		yield return new WaitForSeconds(0.0f);
	}

	/// <summary>
	/// Mirror image of the Prev transition: the button leaves to the left and enters from the
	/// right, and the argument is an offset added to Stage_Button_Stage.
	/// </summary>
	public IEnumerator StageButtonSettingAnimation_Next(int Stage) {
		if (StageButtonAnimation_Doing_YN.Equals("N")) {
			StageButtonAnimation_Doing_YN = "Y";

			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x - 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(0.0f, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.2f);

			StageSetting(Stage_Button_Stage + Stage);

			Origin_Stage_Button.transform.position = new Vector3(Origin_Stage_Button.transform.position.x + 20.0f, Origin_Stage_Button.transform.position.y, 0.0f);
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x - 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(1.0f, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.2f);

			StageButtonAnimation_Doing_YN = "N";
		}
		yield return new WaitForSeconds(0.0f);
	}

	/// <summary>
	/// Same motion as the Next transition, but it jumps to the absolute stage passed in, still
	/// clamped by StageSetting.
	/// </summary>
	public IEnumerator StageButtonSettingAnimation_Next_Direct(int Stage) {
		if (StageButtonAnimation_Doing_YN.Equals("N")) {
			StageButtonAnimation_Doing_YN = "Y";

			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x - 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(0.0f, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.2f);

			StageSetting(Stage);

			Origin_Stage_Button.transform.position = new Vector3(Origin_Stage_Button.transform.position.x + 20.0f, Origin_Stage_Button.transform.position.y, 0.0f);
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x - 10.0f, 0.2f).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(1.0f, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.2f);

			StageButtonAnimation_Doing_YN = "N";
		}
		yield return new WaitForSeconds(0.0f);
	}

	/// <summary>
	/// Unlike the Escape key in Update, this returns to Position from any screen that is not
	/// Position, including ones outside Update's list.
	/// </summary>
	public void GoBack() {
		if (!Current_Screen.Equals("Position")) {
			ScreenChange("Position");
		} else if (Current_Screen.Equals("Position")) {
			Escape();
		}
	}

	/// <summary>
	/// The table must contain the keys Text, Color and LastView. A missing key yields null, and the
	/// ToString call then throws. An unrecognised color name leaves the text's previous color in
	/// place.
	/// </summary>
	public void SystemText(Hashtable HS) {
		string Sending_Text = HS["Text"].ToString();
		string Sending_Color = HS["Color"].ToString();
		string Sending_LastView = HS["LastView"].ToString();

		SystemInText.text = Sending_Text;

		if (Sending_Color == "Blue") {
			SystemInText.color = new Color32(30, 182, 245, 1);
		} else if (Sending_Color == "Red") {
			SystemInText.color = new Color32(255, 0, 0, 1);
		} else if (Sending_Color == "White") {
			SystemInText.color = new Color32(255, 255, 255, 1);
		} else if (Sending_Color == "Gray") {
			SystemInText.color = new Color32(171, 171, 171, 1);
		} else if (Sending_Color == "Black") {
			SystemInText.color = new Color32(0, 0, 0, 1);
		} else if (Sending_Color == "Yellow") {
			SystemInText.color = new Color32(244, 227, 62, 1);
		} else if (Sending_Color == "Purple") {
			SystemInText.color = new Color32(115, 45, 205, 1);
		} else if (Sending_Color == "Green") {
			SystemInText.color = new Color32(6, 167, 0, 1);
		}
		System_Text.SetActive(true);

		// Killing the previous sequence by its id lets a new message restart the pulse, instead of
		// two sequences fighting over the same alpha.
		DOTween.Kill("System_Text", false);

		Sequence Anim = DOTween.Sequence();
		Anim.id = "System_Text";
		// The zero-length fade sets alpha to 0 at once, replacing the alpha from the chosen color.
		// The text then pulses to 1, 0.5, 1, 0.5 and 1 over 2.5 s.
		Anim.Append(SystemInText.DOFade(0.0f, 0.0f));
		Anim.Append(SystemInText.DOFade(1.0f, 0.5f).SetEase(Ease.Flash));
		Anim.Append(SystemInText.DOFade(0.5f, 0.5f).SetEase(Ease.Flash));
		Anim.Append(SystemInText.DOFade(1.0f, 0.5f).SetEase(Ease.Flash));
		Anim.Append(SystemInText.DOFade(0.5f, 0.5f).SetEase(Ease.Flash));
		Anim.Append(SystemInText.DOFade(1.0f, 0.5f).SetEase(Ease.Flash));
		// With "N", the text fades out over a further 0.5 s and is deactivated by the callback.
		// Any other value leaves it fully visible and active until the next message replaces it.
		if (Sending_LastView == "N") {
			Anim.Append(SystemInText.DOFade(0.0f, 0.5f).SetEase(Ease.Flash));
			Anim.OnComplete(Callback_SystemText);
		}
		Anim.Play();
	}

	/// <summary>
	/// Attached only when LastView is "N". A message that stays on screen never triggers this.
	/// </summary>
	void Callback_SystemText() {
		System_Text.SetActive(false);
	}
}

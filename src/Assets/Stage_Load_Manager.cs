/*
 * Runs the loading screen. Awake picks one of three sky backgrounds from the selected stage
 * number. Start then shows a random tip, may reset the saved slot loadout, and starts an async
 * scene load. A coroutine copies the load progress into a slider and a percent text every 0.1
 * seconds. Start relies on LANGC having been set in Awake.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Stage_Load_Manager : MonoBehaviour {

	Lang_Manager LANGC;

	MeshRenderer Front_meshRenderer, Back_meshRenderer;
	Slider LodingBar;
	Text Text_Title, Text_Tip;

	AsyncOperation sync;

	GameObject BG, Back_Sky;

	float BG_Front_Speed = 0.1f,
		  BG_Back_Speed = 0.05f;

	void Awake(){

		BG = GameObject.Find("BG");
		LANGC = GameObject.Find("Lang_Manager").GetComponent<Lang_Manager>();

		// The stage number mod 3 picks the sky: 1 is day, 2 is sunset, 0 is night; stage 4 gives
		// day and stage 6 gives night.
		if(ObscuredPrefs.GetInt("Selected_Stage") % 3 == 1){
			Back_Sky = BG.transform.Find("Sky_Day").gameObject;
		}
		else if(ObscuredPrefs.GetInt("Selected_Stage") % 3 == 2){
			Back_Sky = BG.transform.Find("Sky_Sunset").gameObject;
		}
		else if(ObscuredPrefs.GetInt("Selected_Stage") % 3 == 0){
			Back_Sky = BG.transform.Find("Sky_Night").gameObject;

		}

		Back_Sky.SetActive(true);
	}

	// Use this for initialization
	void Start () {

		LodingBar = GameObject.Find("LodingBar").GetComponent<Slider>();
		Text_Title = GameObject.Find("Text_Title").GetComponent<Text>();
		Text_Tip = GameObject.Find("Text_Tip").GetComponent<Text>();

		ShowTip();

		// With no saved value the player counts as still in the tutorial, so a first launch takes
		// the tutorial branch.
		if(!ObscuredPrefs.HasKey("Tuto_Doing_YN")){
			ObscuredPrefs.SetString("Tuto_Doing_YN", "Y");
		}

		// 게임 튜토리얼 
		if(ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y")){
			// 스테이지 리셋
			ObscuredPrefs.SetString("Slot_First_Top", "Defender");
			ObscuredPrefs.SetString("Slot_First_Bottom", "Gunner");
			ObscuredPrefs.SetString("Slot_Second_Top", "Sniper");
			ObscuredPrefs.SetString("Slot_Second_Bottom", "");
			ObscuredPrefs.SetString("Slot_Last_Top", "");
			ObscuredPrefs.SetString("Slot_Last_Bottom", "");

			// The tutorial branch returns right away, so it never checks GotoPosition_YN and
			// always loads Stage_1.
			sync = Application.LoadLevelAsync("Stage_1");
			StartCoroutine("IE_Loding");
			return;
		}
		// 1스테이지 리셋
		else if(ObscuredPrefs.GetInt("Selected_Stage") == 1 && ObscuredPrefs.GetInt("Clear_Max_Stage") < 1){
			// 스테이지 리셋
			ObscuredPrefs.SetString("Slot_First_Top", "Gunner");
			ObscuredPrefs.SetString("Slot_First_Bottom", "Sniper");
			ObscuredPrefs.SetString("Slot_Second_Top", "");
			ObscuredPrefs.SetString("Slot_Second_Bottom", "");
			ObscuredPrefs.SetString("Slot_Last_Top", "");
			ObscuredPrefs.SetString("Slot_Last_Bottom", "");
		}


		if(ObscuredPrefs.GetString("GotoPosition_YN") == "Y"){
			sync = Application.LoadLevelAsync("Position_1");
			ObscuredPrefs.SetString("GotoPosition_YN", "N");
			StartCoroutine("IE_Loding");
		}
		else{
			sync = Application.LoadLevelAsync("Stage_1");
			StartCoroutine("IE_Loding");
		}
	}

	void ShowTip(){
		// Random.Range with ints excludes the maximum, so tips 0 to 42 can appear.
		int TipCnt = 43;

		int RandomNum = Random.Range(0, TipCnt);


		Text_Tip.text = LANGC.GetText("loading_tip_" + RandomNum);
	}

	IEnumerator IE_Loding(){
		while(true){
			// Progress runs from 0 to 1 and the label shows it truncated to a whole percent; 0.456
			// shows "45 %".
			LodingBar.value = sync.progress;
			Text_Title.text = ((int)(sync.progress * 100)).ToString() + " %";

			yield return new WaitForSeconds(0.1f);

		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}

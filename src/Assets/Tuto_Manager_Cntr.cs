/*
 * Runs a step-by-step tutorial of chapters 0 to 20 over the game scene when the saved
 * Tuto_Doing_YN flag is "Y". ShowChapter fills the guide's two text lines from Lang_Manager keys,
 * shows the matching hand pointer and applies each chapter's side effects to the slimes, the
 * airstrike charges and the tutorial enemy. NextChapter and PrevChapter move Current_Chapter and
 * show it again. SetTutoNextPrevButtonSetting hides the arrows where the player may not move, so
 * chapter 12 advances only through the CheckDefenceLine coroutine. Chapter 20 clears the flag and
 * loads the Position_1 scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;   
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tuto_Manager_Cntr : MonoBehaviour {

	GameObject Front_Canvas,Status_Canvas;
	GameObject Stage_Manager,AirStrike_Manager,Enemy_Manager;
	GameObject Tuto_Guide;
	Text Text_Tuto_Normal, Text_Tuto;
	GameObject Button_Tuto_Right, Button_Tuto_Left;
	GameObject Hand;
	GameObject Tuto_Enemy;
	int Current_Chapter;
	GameObject God;
	GameObject Lang_Manager;
	Lang_Manager LC;
	/// <summary>
	/// Last chapter number; the right arrow is hidden at Total_Chapter + 1.
	/// </summary>
	int Total_Chapter=20;



	/// <summary>
	/// Every lookup uses an exact scene object name or child path; if Find returns null, the
	/// chained GetComponent or gameObject call throws.
	/// </summary>
	void Awake()
	{	
		Lang_Manager = GameObject.Find ("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager> ();
		
		AirStrike_Manager = GameObject.Find ("AirStrike_Manager");
		Enemy_Manager = GameObject.Find ("Enemy_Manager");
		Stage_Manager = GameObject.Find ("Stage_Manager");

		Status_Canvas = GameObject.Find ("Status_Canvas");
		God = Status_Canvas.transform.Find ("God").gameObject;

		Front_Canvas = GameObject.Find ("Front_Canvas");
		Tuto_Guide = Front_Canvas.transform.Find ("Tuto_Guide").gameObject;
		Text_Tuto_Normal = Tuto_Guide.transform.Find ("Text_Tuto_Normal").GetComponent<Text>();
		Text_Tuto = Tuto_Guide.transform.Find ("Text_Tuto").GetComponent<Text>();
		Button_Tuto_Right = Tuto_Guide.transform.Find ("Button_Tuto_Right").gameObject;
		Button_Tuto_Left = Tuto_Guide.transform.Find ("Button_Tuto_Left").gameObject;
		Hand = Tuto_Guide.transform.Find ("Hand").gameObject;
	}

	void Start()
	{
		// The guide stays hidden unless the tutorial flag is set; ShowChapter turns it on.
		Tuto_Guide.SetActive (false);

		if (ObscuredPrefs.GetString ("Tuto_Doing_YN").Equals ("Y")) {
			// Turns on the first nine children of God, so God needs at least nine children.
			for (int i = 0; i < 9; i++) {
				God.transform.GetChild (i).gameObject.SetActive (true);
			}

			SetTutoNextPrevButtonSetting ();
			ShowChapter (0);

			// All four charge counters start at zero before getCharge(0) is called, the same
			// pattern chapters 10 and 11 use.
			AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge = 0;
			AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Arrow = 0;
			AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Bullet = 0;
			AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Dragon = 0;
			AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().getCharge (0);
		}
	}


	/// <summary>
	/// Type is the chapter number. It picks the hand child, the text keys tuto_chat_{2n} and
	/// tuto_chat_{2n+1} (chapter 5 reads 10 and 11), and any side effects. Values outside 0 to 20
	/// leave both texts unchanged.
	/// </summary>
	public void ShowChapter(int Type)
	{
		Tuto_Guide.SetActive (true);
		ShowHand (Type);

		switch (Type) {
			case 0:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_0");
				Text_Tuto.text = LC.GetText("tuto_chat_1");
				break;
			case 1:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_2");
				Text_Tuto.text = LC.GetText("tuto_chat_3");
				break;
			case 2:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_4");
				Text_Tuto.text = LC.GetText("tuto_chat_5");
				break;
			case 3:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_6");
				Text_Tuto.text = LC.GetText("tuto_chat_7");
				break;
			case 4:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_8");
				Text_Tuto.text = LC.GetText("tuto_chat_9");
				break;
			case 5:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_10");
				Text_Tuto.text = LC.GetText("tuto_chat_11");
				// Both slimes' weapon damage becomes 1.0. The tutorial enemy is spawned only if no
				// object named Tuto_Enemy exists, so coming back to chapter 5 does not spawn a
				// second one.
				GameObject.Find ("Slime_Gunner").transform.Find ("Gun").GetComponent<Gun_Cntr> ().Damge = 1.0f;
				GameObject.Find ("Slime_Defender").transform.Find ("Shield").GetComponent<Shield_Cntr> ().Damage = 1.0f;
				if (GameObject.Find ("Tuto_Enemy") == null) {
					Tuto_CallEnemy (5);
				}
				break;
			case 6:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_12");
				Text_Tuto.text = LC.GetText("tuto_chat_13");
				break;
			case 7:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_14");
				Text_Tuto.text = LC.GetText("tuto_chat_15");
				GameObject.Find ("Slime_Defender").GetComponent<Defender_Cntr> ().AblityDelay = 6.0f;
				GameObject.Find ("Slime_Gunner").GetComponent<Gunner_Cntr> ().AblityDelay = 6.0f;
				break;
			case 8:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_16");
				Text_Tuto.text = LC.GetText("tuto_chat_17");
				break;
			case 9:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_18");
				Text_Tuto.text = LC.GetText("tuto_chat_19");
				break;
			case 10:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_20");
				Text_Tuto.text = LC.GetText("tuto_chat_21");
				// Sets the four charge counters to 30, 30, 300 and 100; chapter 11 zeroes them
				// again and also sets every ready flag to "N".
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge = 30;
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Arrow = 30;
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Bullet = 300;
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Dragon = 100;
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().getCharge (0);
				break;
			case 11:
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge = 0;
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Arrow = 0;
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Bullet = 0;
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().Current_Charge_Dragon = 0;

				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().AirStrike_Ready_YN = "N";
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().AirStrike_Arrow_Ready_YN = "N";
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().AirStrike_Bullet_Ready_YN = "N";
				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().AirStrike_Dragon_Ready_YN = "N";

				AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ().getCharge (0);
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_22");
				Text_Tuto.text = LC.GetText("tuto_chat_23");
				break;

			case 12:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_24");
				Text_Tuto.text = LC.GetText("tuto_chat_25");
				// Uses the enemy spawned in chapter 5 under the name Tuto_Enemy. It is set moving
				// at speed 6 and CheckDefenceLine watches the line. The defender's Shield child is
				// destroyed here; the left arrow is hidden at chapter 13, so the player cannot
				// step back into this chapter.
				Tuto_Enemy = GameObject.Find ("Tuto_Enemy");
				Tuto_Enemy.transform.Find ("Enemy").GetComponent<Enemy_Class> ().MoveSpeed = 6.0f;
				StartCoroutine ("CheckDefenceLine");

				Object.Destroy(GameObject.Find ("Slime_Defender").transform.Find ("Shield").gameObject);
				break;
			case 13:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_26");
				Text_Tuto.text = LC.GetText("tuto_chat_27");
				break;
			case 14:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_28");
				Text_Tuto.text = LC.GetText("tuto_chat_29");
				break;
			case 15:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_30");
				Text_Tuto.text = LC.GetText("tuto_chat_31");
				break;
			case 16:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_32");
				Text_Tuto.text = LC.GetText("tuto_chat_33");
				break;
			case 17:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_34");
				Text_Tuto.text = LC.GetText("tuto_chat_35");
				break;
			case 18:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_36");
				Text_Tuto.text = LC.GetText("tuto_chat_37");
				break;
			case 19:
				Text_Tuto_Normal.text = LC.GetText("tuto_chat_38");
				Text_Tuto.text = LC.GetText("tuto_chat_39");
				break;
			case 20:
				// Chapter 20 sets no text: it clears the tutorial flag and loads the Position_1
				// scene.
				if(ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y"))
				{
					ObscuredPrefs.SetString ("Tuto_Doing_YN", "N");
				}
				SceneManager.LoadScene ("Position_1");
				break;

		}

		// Arrow visibility is recomputed after every chapter change, because it depends on
		// Current_Chapter.
		SetTutoNextPrevButtonSetting ();
		Tuto_Guide.SetActive (true);

	}

	/// <summary>
	/// Checks every 0.1 s whether Stage_Cntr.CurrentLine is "Second". When it is, the tutorial
	/// enemy is stopped, NextChapter moves on to chapter 13 and the coroutine ends.
	/// </summary>
	IEnumerator CheckDefenceLine()
	{
		Stage_Cntr SC = Stage_Manager.GetComponent<Stage_Cntr> ();
		while(true)
		{
			if (SC.CurrentLine.Equals ("Second")) {
				Tuto_Enemy.transform.Find ("Enemy").GetComponent<Enemy_Class> ().MoveSpeed = 0;
				NextChapter ();
				yield break;
			}
			yield return new WaitForSeconds (0.1f);
		}
	}


	/// <summary>
	/// Only type 5 is handled; other values do nothing. The Name must stay Tuto_Enemy because
	/// chapters 5 and 12 find the enemy by that name.
	/// </summary>
	public void Tuto_CallEnemy(int Type)
	{
				
			switch(Type)
			{
				case 5:
						Hashtable HS = new Hashtable();
						HS.Add ("Type", 5);
						HS.Add ("Scale", 1);
						HS.Add ("StartPoint", "101");
						HS.Add ("Level", 1);
						HS.Add ("Name", "Tuto_Enemy");
						HS.Add ("Tuto_YN", "Y");
						Enemy_Manager.SendMessage ("CallEnemy", HS);
						break;
			}
	}

	/// <summary>
	/// Hides every Hand child, then shows the one named after the chapter number, e.g. child "3"
	/// for chapter 3. Chapters without such a child show no hand.
	/// </summary>
	public void ShowHand(int Type)
	{	
			for(int index=0; index<Hand.transform.childCount; index++)
			{
				Hand.transform.GetChild(index).gameObject.SetActive(false);
			}	
			if (Hand.transform.Find (Type.ToString ()) != null) {
				Hand.transform.Find (Type.ToString ()).gameObject.SetActive (true);		
			}
	}


	/// <summary>
	/// Neither method clamps Current_Chapter; only the arrow visibility set in
	/// SetTutoNextPrevButtonSetting limits how far it moves.
	/// </summary>
	public void NextChapter()
	{
		Current_Chapter++;
		ShowChapter (Current_Chapter);
	}

	public void PrevChapter()
	{
		Current_Chapter--;
		ShowChapter (Current_Chapter);
	}

	/// <summary>
	/// The left arrow is hidden at chapters 0 and 13, so chapter 12 cannot be reached backwards.
	/// The right arrow is hidden at 21 (Total_Chapter + 1) and at 12, where CheckDefenceLine
	/// advances instead.
	/// </summary>
	public void SetTutoNextPrevButtonSetting()
	{
		if (Current_Chapter.Equals (0) || Current_Chapter.Equals(13)) {
			Button_Tuto_Left.SetActive (false);
		} else {
			Button_Tuto_Left.SetActive (true);
		}

		if (Current_Chapter.Equals (Total_Chapter+1) || Current_Chapter.Equals(12)) {
			Button_Tuto_Right.SetActive (false);
		} else {
			Button_Tuto_Right.SetActive (true);
		}
	}

}

/*
 * At start, builds every wave of the selected stage from saved preferences, then sends enemies one
 * at a time to the enemy manager and finally calls the boss. Start derives counts, levels, scale
 * and enemy type numbers from Selected_Stage and PlayType, and stores each wave as a list of enemy
 * Hashtables in arr_Current_Stage. CallWave picks the next wave and starts CallEnemy, which counts
 * the enemies it has sent in Current_Enemy_No. CheckWaveEnd, polled each second by
 * IE_CheckWaveTime, starts the next wave once the current wave has been fully sent and no object
 * tagged Enemy remains.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class Wave_Manager_Cntr : MonoBehaviour {

	GameObject Stage_Manager;
	GameObject Sound_Manager;
	GameObject Boss_Manager;

	Stage_Cntr STC;

	[HideInInspector]
	GameObject  Enemy_Manager;

	[HideInInspector]
	public ArrayList arr_TotalStage;
	[HideInInspector]
	public ArrayList arr_Stage;
	[HideInInspector]
	public ArrayList arr_Wave;
	[HideInInspector]
	public Hashtable HT_Enemy;

	[HideInInspector]
	public ArrayList arr_Current_Stage;
	[HideInInspector]
	public ArrayList arr_Current_Wave;

	[HideInInspector]
	public int Current_Wave_No;

	[HideInInspector]
	public int Current_Enemy_No=0;

	GameObject Button_Next_Wave;

	public float Wave_Delay;

	public float Wave_Wait_Time;

	public float CallEnemyDelay;

	GameObject Wave_Timer;

	ArrayList arr = new ArrayList ();
	/// <summary>
	/// Shared message table for the wave banner sent to Stage_Manager's SystemText.
	/// </summary>
	Hashtable HS = new Hashtable ();

	void Awake()
	{
		Enemy_Manager = GameObject.Find ("Enemy_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Stage_Manager = GameObject.Find ("Stage_Manager");
		Boss_Manager = GameObject.Find ("Boss_Manager");
		STC = Stage_Manager.GetComponent<Stage_Cntr> ();

		Button_Next_Wave = GameObject.Find ("Button_Next_Wave");
		Wave_Timer = GameObject.Find ("Wave_Timer");
	}

	void Start () {

		// This is the gap in seconds between two spawns; other PlayType values keep the Inspector
		// value.
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto")) {
			CallEnemyDelay = 0.8f;
		} else if(ObscuredPrefs.GetString ("PlayType").Equals ("Relay") || ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			CallEnemyDelay = 0.5f;
		}



		Current_Wave_No = 0;

		arr_TotalStage = new ArrayList();
		arr_Stage = new ArrayList();						

			int Selected_Stage = ObscuredPrefs.GetInt ("Selected_Stage");


			// Scale grows by 0.001 per stage number, e.g. stage 250 gives 1.25, and reaches the
			// 4.0 cap at stage 3000.
			float Enemy_Scale = 1.0f + ObscuredPrefs.GetInt ("Selected_Stage") * 0.001f;

			if (Enemy_Scale > 4.0f) {
				Enemy_Scale = 4.0f;
			}

			// Integer division already floors, so stage 45 gives 1 + 2 = 3 shield enemies, capped
			// at 5. Relay multiplies by 1.5 with Mathf.RoundToInt, which rounds .5 to even: 3
			// becomes 4 and 5 becomes 8.
			int Line1Count = 1 + Mathf.FloorToInt (ObscuredPrefs.GetInt ("Selected_Stage") / 20);

			if (Line1Count > 5) {
				Line1Count = 5;
			}
					
			if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
				Line1Count = Mathf.RoundToInt(Line1Count * 1.5f);
			}

			// Stage 45 gives 3 + 2 = 5 waves, capped at 5. The checks below overwrite it in order
			// and the last one wins, so Relay always ends at 10.
			int WaveCount = 3+Mathf.FloorToInt (ObscuredPrefs.GetInt ("Selected_Stage") / 20);

			if (WaveCount > 5) {
				WaveCount = 5;
			}

			// A stage with an enemy god (Enemy_God_No not -1) gets 5 waves until
			// Easy_Enemy_God_Get_Count exceeds Data_Manager_Cntr.Easy_Enemy_God, then 10.
			if (STC.Enemy_God_No != -1) {
			if (ObscuredPrefs.GetInt ("Easy_Enemy_God_Get_Count") <= Data_Manager_Cntr.Easy_Enemy_God) {
					WaveCount = 5;
				} else {
					WaveCount = 10;
				}
			}

			if (ObscuredPrefs.GetString ("PlayType").Equals ("Control")) {
			if (ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_1) && (!ObscuredPrefs.GetString ("God_46_YN").Equals ("Y")))
				{
					WaveCount = 10;
				}
			}

			if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
				WaveCount = 10;
			}

			// Regular enemies per wave: stage 7 gives 3 + 3 = 6, capped at 10. Relay turns 10 into
			// 15 and 6 into 9.
			int Line1Type_Count = 3 + Mathf.FloorToInt (ObscuredPrefs.GetInt ("Selected_Stage") / 2);

			if (Line1Type_Count > 10) {
				Line1Type_Count = 10;
			}

			if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
				Line1Type_Count = Mathf.RoundToInt(Line1Type_Count * 1.5f);
			}

			// Ten consecutive type numbers in the range 1 to 23, wrapping so that 0 maps to 23.
			// For stage 45, 45 % 23 = 22, giving No1 = 22, No2 = 23, No3 = 1 and so on up to No10
			// = 8.
			int Enemy_No1 = Selected_Stage % 23;

			if (Enemy_No1.Equals (0)) {
				Enemy_No1 = 23;
			}

			int Enemy_No2 = ((Selected_Stage % 23)+1) % 23;

			if (Enemy_No2.Equals (0)) {
				Enemy_No2 = 23;
			}

			int Enemy_No3 = ((Selected_Stage % 23)+2) % 23;

			if (Enemy_No3.Equals (0)) {
				Enemy_No3 = 23;
			}

			int Enemy_No4 = ((Selected_Stage % 23)+3) % 23;

			if (Enemy_No4.Equals (0)) {
				Enemy_No4 = 23;
			}

			int Enemy_No5 = ((Selected_Stage % 23)+4) % 23;

			if (Enemy_No5.Equals (0)) {
				Enemy_No5 = 23;
			}

			int Enemy_No6 = ((Selected_Stage % 23)+5) % 23;

			if (Enemy_No6.Equals (0)) {
				Enemy_No6 = 23;
			}

			int Enemy_No7 = ((Selected_Stage % 23)+6) % 23;

			if (Enemy_No7.Equals (0)) {
				Enemy_No7 = 23;
			}

			int Enemy_No8 = ((Selected_Stage % 23)+7) % 23;

			if (Enemy_No8.Equals (0)) {
				Enemy_No8 = 23;
			}

			int Enemy_No9 = ((Selected_Stage % 23)+8) % 23;

			if (Enemy_No9.Equals (0)) {
				Enemy_No9 = 23;
			}

			int Enemy_No10 = ((Selected_Stage % 23)+9) % 23;

			if (Enemy_No10.Equals (0)) {
				Enemy_No10 = 23;
			}


			// Ten keys per family match WaveCount's maximum of 10, since the wave loop reads
			// "Enemy_No" + i and "Semi_No" + i for i from 1 to WaveCount.
			Hashtable NOH = new Hashtable();
			NOH.Add ("Enemy_No1", Enemy_No1);
			NOH.Add ("Enemy_No2", Enemy_No2);
			NOH.Add ("Enemy_No3", Enemy_No3);
			NOH.Add ("Enemy_No4", Enemy_No4);
			NOH.Add ("Enemy_No5", Enemy_No5);
			NOH.Add ("Enemy_No6", Enemy_No6);
			NOH.Add ("Enemy_No7", Enemy_No7);
			NOH.Add ("Enemy_No8", Enemy_No8);
			NOH.Add ("Enemy_No9", Enemy_No9);
			NOH.Add ("Enemy_No10", Enemy_No10);

			// The semi and shield families reuse each base number offset by 1000 and 2000, e.g.
			// base 22 gives 1022 and 2022.
			int Half_No1 = Enemy_No1 + 1000;
			int Half_No2 = Enemy_No2 + 1000;
			int Half_No3 = Enemy_No3 + 1000;
			int Half_No4 = Enemy_No4 + 1000;
			int Half_No5 = Enemy_No5 + 1000;
			int Half_No6 = Enemy_No6 + 1000;
			int Half_No7 = Enemy_No7 + 1000;
			int Half_No8 = Enemy_No8 + 1000;
			int Half_No9 = Enemy_No9 + 1000;
			int Half_No10 = Enemy_No10 + 1000;

			NOH.Add ("Semi_No1", Half_No1);
			NOH.Add ("Semi_No2", Half_No2);
			NOH.Add ("Semi_No3", Half_No3);
			NOH.Add ("Semi_No4", Half_No4);
			NOH.Add ("Semi_No5", Half_No5);
			NOH.Add ("Semi_No6", Half_No6);
			NOH.Add ("Semi_No7", Half_No7);
			NOH.Add ("Semi_No8", Half_No8);
			NOH.Add ("Semi_No9", Half_No9);
			NOH.Add ("Semi_No10", Half_No10);


			int Shield_No1 = Enemy_No1 + 2000;
			int Shield_No2 = Enemy_No2 + 2000;
			int Shield_No3 = Enemy_No3 + 2000;
			int Shield_No4 = Enemy_No4 + 2000;
			int Shield_No5 = Enemy_No5 + 2000;
			int Shield_No6 = Enemy_No6 + 2000;
			int Shield_No7 = Enemy_No7 + 2000;
			int Shield_No8 = Enemy_No8 + 2000;
			int Shield_No9 = Enemy_No9 + 2000;
			int Shield_No10 = Enemy_No10 + 2000;

			NOH.Add ("Shield_No1", Shield_No1);
			NOH.Add ("Shield_No2", Shield_No2);
			NOH.Add ("Shield_No3", Shield_No3);
			NOH.Add ("Shield_No4", Shield_No4);
			NOH.Add ("Shield_No5", Shield_No5);
			NOH.Add ("Shield_No6", Shield_No6);
			NOH.Add ("Shield_No7", Shield_No7);
			NOH.Add ("Shield_No8", Shield_No8);
			NOH.Add ("Shield_No9", Shield_No9);
			NOH.Add ("Shield_No10", Shield_No10);

			// Each wave lists its enemies in spawn order. Wave 1 alone starts with Line1Count
			// shield enemies, then every wave has Line1Type_Count of its own regular type, and one
			// semi enemy comes last.
			for (int i = 1; i < WaveCount+1; i++) {
				arr_Wave = new ArrayList ();

				//# 1라인 세팅 -------------------------------------------------------
				if(i == 1)
				{
					for (int j = 0; j < Line1Count; j++) {
						HT_Enemy = new Hashtable ();
						HT_Enemy.Add ("Type", NOH["Shield_No1"]);
						// The int overload excludes the upper bound, so start points run from 1 to
						// 10.
						HT_Enemy.Add ("StartPoint", Random.RandomRange(1,11));
						// Level is the stage number plus the final WaveCount, so every wave of a
						// stage gets the same level.
						HT_Enemy.Add ("Level", Selected_Stage + WaveCount);
						HT_Enemy.Add ("Scale", Enemy_Scale);
						arr_Wave.Add (HT_Enemy);
					}
				}

				{
					for (int j = 0; j < Line1Type_Count; j++) {
						HT_Enemy = new Hashtable ();
						HT_Enemy.Add ("Type", NOH["Enemy_No"+i]);
						HT_Enemy.Add ("StartPoint", Random.RandomRange(1,11));
						HT_Enemy.Add ("Level", Selected_Stage + WaveCount);
						HT_Enemy.Add ("Scale", Enemy_Scale);
						arr_Wave.Add (HT_Enemy);
					}
				}

				HT_Enemy = new Hashtable ();
				HT_Enemy.Add ("Type", NOH["Semi_No"+i]);
				HT_Enemy.Add ("StartPoint", Random.RandomRange(1,11));
				// The single semi enemy gets five times the stage plus WaveCount, so stage 10 with
				// 3 waves gives 53.
				HT_Enemy.Add ("Level", Selected_Stage * 5 + WaveCount);
				HT_Enemy.Add ("Scale", Enemy_Scale);
				arr_Wave.Add (HT_Enemy);


				arr_Stage.Add (arr_Wave);

		}	

		// Only one stage list is stored, and the current stage is always element 0.
		arr_TotalStage.Add (arr_Stage);


		arr_Current_Stage = (ArrayList)arr_TotalStage [0];
	}



	/// <summary>
	/// Polls once a second. It reads arr_Current_Wave.Count, so CallWave must already have set
	/// arr_Current_Wave.
	/// </summary>
	IEnumerator IE_CheckWaveTime()
	{
		while (true) {
			if (Current_Enemy_No.Equals (arr_Current_Wave.Count)) {
				CheckWaveEnd ();
			}
			yield return new WaitForSeconds (1.0f);
		}
	}

	/// <summary>
	/// Resets the wave timer, stops any earlier spawn loop, then starts the wave at index
	/// Current_Wave_No and advances the index. StartCoroutine runs CallEnemy up to its first yield
	/// before the increment, so the banner there still sees the old index and adds 1: index 0 shows
	/// wave 1.
	/// </summary>
	void CallWave()
	{
		STC.Wave_Time = STC.Wave_Time_Max;
		StopCoroutine ("CallEnemy");
		arr_Current_Wave = (ArrayList)arr_Current_Stage[Current_Wave_No];
		StartCoroutine ("CallEnemy", CallEnemyDelay);
		Current_Wave_No++;
	}

	/// <summary>
	/// Sends each wave entry to Enemy_Manager's CallEnemy, waiting Second seconds between spawns.
	/// Current_Enemy_No counts the entries sent, and CheckWaveEnd compares it with the wave size.
	/// </summary>
	IEnumerator CallEnemy(float Second)
	{

		Current_Enemy_No = 0;




			ArrayList arr_Wave = arr_Current_Wave;

			Wave_Timer.transform.Find ("Timer_Text_Normal").GetComponent<Text> ().text= "波数 "+ (Current_Wave_No+1).ToString () + " / " + arr_Current_Stage.Count.ToString();
			// HS is a shared field and Hashtable.Add throws on a key that already exists, so it is
			// cleared first.
			HS.Clear ();
			HS.Add ("Text", "波数 "+ (Current_Wave_No+1).ToString () + " / " + arr_Current_Stage.Count.ToString());
			HS.Add ("Color", "Yellow");
			HS.Add ("LastView", "N");
			Stage_Manager.SendMessage ("SystemText", HS);

			while (Current_Enemy_No < arr_Wave.Count) {
				Wave_Wait_Time = 0;
				Enemy_Manager.SendMessage ("CallEnemy", (Hashtable)arr_Wave [Current_Enemy_No]);
				yield return new WaitForSeconds (Second);
				Current_Enemy_No++;
			}

			// CallWave has already advanced Current_Wave_No, so it equals the wave count only
			// after the last wave: with 3 waves, waves 1 and 2 stop here and wave 3 goes on to the
			// boss branch.
			if (Current_Enemy_No.Equals (arr_Wave.Count) && (!Current_Wave_No.Equals (arr_Current_Stage.Count)))
			{
				Wave_Wait_Time = 0;
				StopCoroutine ("CallEnemy");
			}
			else if (STC.StageStatus.Equals ("Doing")) {
				// Runs only while StageStatus is "Doing". After 2 s the status becomes "Boss", so
				// this branch cannot fire twice, and Boss_Manager is asked for the selected
				// stage's boss.
				yield return new WaitForSeconds (2.0f);
				STC.StageStatus = "Boss";
				Boss_Manager.SendMessage ("CallBoss", ObscuredPrefs.GetInt ("Selected_Stage"));
			}

		yield return new WaitForSeconds (0.0f);

	}

	/// <summary>
	/// The next wave starts only when no active object is tagged Enemy, every entry of the current
	/// wave has been sent, and waves remain.
	/// </summary>
	public void CheckWaveEnd()
	{
		if(GameObject.FindGameObjectWithTag ("Enemy")==null &&Current_Enemy_No.Equals(arr_Current_Wave.Count) && Current_Wave_No<arr_Current_Stage.Count)
		{
				CallWave ();
		}
	}


}

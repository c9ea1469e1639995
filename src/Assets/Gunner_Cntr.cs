/*
 * Runs a gun-wielding slime unit built on Slime_Class. It aims a child "Gun" object, fires it
 * through Gun_Cntr, refills bullets over time and runs a timed ability that boosts gun and
 * movement stats for a while. Input handlers set the string flags Gun_Up_YN, Gun_Down_YN and
 * Gun_Fire_YN, and Update reads them every frame to rotate or fire. The override hooks change
 * Gun_Cntr and base-class stats from ObscuredPrefs values by adding to or multiplying the current
 * values, so the order and number of calls change the final numbers. Start reads the reload values
 * of GC, which Awake looked up.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

using DG.Tweening;

public class Gunner_Cntr : Slime_Class
{

	[HideInInspector] public GameObject Gun;
	[HideInInspector] public Gun_Cntr GC;
	/// <summary>
	/// Upper bound checked while raising the gun in GunUpAndDown; once it is reached, the angle is
	/// set to 90.
	/// </summary>
	[HideInInspector] public float GunLimitAngleUp = 90;
	/// <summary>
	/// These flags are "Y" or "N" strings; any value other than "Y" counts as off.
	/// </summary>
	[HideInInspector] public string Gun_Up_YN = "N";
	[HideInInspector] public string Gun_Down_YN = "N";
	[HideInInspector] public string Gun_Fire_YN = "N";
	/// <summary>
	/// Stats saved by Ability before it boosts them, and written back by IE_Ablity_Check when the
	/// ability's duration runs out.
	/// </summary>
	float Orgin_Gun_Damage;
	float Orgin_Gun_Shot_Delay;
	float Orgin_Gun_Bullet_Count_Max;
	float Orgin_Move_Speed;
	float Orgin_Jump_Height;

	/// <summary>
	/// Upgrade levels read from ObscuredPrefs in SetSlimeStats.
	/// </summary>
	int Gunner_HP_Level;
	int Gunner_MOVE_SPEED_Level;
	int Gunner_JUMP_HEIGHT_Level;
	int Gunner_BULLET_COUNT_Level;
	int Gunner_POWER_Level;
	int Gunner_RANGE_Level;
	int Gunner_SHOT_SPEED_Level;

	GameObject ReloadCount;
	/// <summary>
	/// BulletPlusDelay is the number of seconds between automatic one-bullet refills;
	/// BulletPlusTime collects frame time since the last refill.
	/// </summary>
	float BulletPlusDelay;
	float BulletPlusTime;

	GameObject Button_Ability;
	Text Text_Button_Ability;


	void Awake()
	{
		Common_Awake();
	
		// transform.Find returns null for a missing child, so a prefab without "Gun" fails here;
		// Guide_Line is optional and stays hidden at zero scale until aiming starts.
		Gun = transform.Find("Gun").gameObject;
	
		if (Gun.transform.Find ("Guide_Line") != null) 
		{	
			Guide_Line = Gun.transform.Find ("Guide_Line").gameObject;	
			Guide_Line.transform.localScale = new Vector3 (0, 0, 0);
		}

		GC = Gun.GetComponent<Gun_Cntr>();
		ReloadCount = Slime_Default.transform.Find ("ReloadCount").gameObject;

		Button_Ability = Gunner_Pad.transform.Find ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.Find ("Text_Button_Ability").GetComponent<Text> ();	
	}

	void Start ( )
	{
		Slime_Common_Start ();

		// A DOFade duration of 0 sets the alpha at once; half alpha shows that the ability is not
		// ready yet.
		Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);

		// Spaces refills so that an empty magazine fills in twice the reload delay: ReloadDelay 2
		// and Bullet_Count_Max 10 give 0.4 s per bullet, with a floor of 0.1 s.
		BulletPlusDelay = GC.ReloadDelay * 2 / GC.Bullet_Count_Max;

		if (BulletPlusDelay <= 0.1f) {

			BulletPlusDelay = 0.1f;

		}
	}

	void Update ()
	{
		Slime_Common_Update ();
		
		BulletPlusTime = BulletPlusTime + 1 * Time.deltaTime;

		// Only in "Bot" status does this class count the reload timer down, calling ResetReload
		// once it drops below zero.
		if (ChangeStatus.Equals("Bot")&&GC.ReloadTime >= 0 && GC.Reloading_YN.Equals("Y")) 
		{

			GC.ReloadTime = GC.ReloadTime - 1*Time.deltaTime;
	     
			if (GC.ReloadTime<0) {

				GC.ResetReload ();

			}

		}

		// Adds one bullet per interval, and never during a reload; the timer resets only when a
		// bullet is added, so after a long spell at full magazine the first shot's bullet comes
		// back at once.
		if (GC.Bullet_Count < GC.Bullet_Count_Max && GC.Reloading_YN.Equals("N")&&BulletPlusTime>BulletPlusDelay) 
		{

			BulletPlusTime = 0;
	     	GC.Bullet_Count++;

		}

		// Both flags are checked on their own; GunUpDownChange keeps at most one of them set.
		if (Gun_Up_YN == "Y") 
		{
			GunUpAndDown ("up");
		}

		if (Gun_Down_YN == "Y") 
		{
			GunUpAndDown ("down");
		}

		if (Gun_Fire_YN == "Y") 
		{
			// Fire is sent every frame the flag is on while not reloading; no shot spacing is
			// applied here.
			if (GC.Reloading_YN != "Y") 
			{
				Fire ();
			}
		} 
		else 
		{
		}
	}

	public override void SetSlimeLevelDamage(float percent){

		
		// Adds level times percent to damage and max HP, then refills HP; level 5 with percent 2
		// adds 10 to each.
		GC.Damge = GC.Damge + ObscuredPrefs.GetInt("Gunner_Level")*percent;
		HP_Max = HP_Max+ObscuredPrefs.GetInt("Gunner_Level")*percent;
		HP=HP_Max;
	} 

	public override void SetShopBuff(float percent){
		
		// Each bought shop level adds 10%, scaled by percent: Buff_Damage_Gunner 3 with percent 1
		// multiplies damage by 1.3.
		GC.Damge =GC.Damge + GC.Damge*(ObscuredPrefs.GetInt("Buff_Damage_Gunner")*0.1f) *percent;
		AblityDuration = AblityDuration + AblityDuration*(ObscuredPrefs.GetInt ("Buff_Time_Gunner") * 0.1f)*percent;
		HP_Max = HP_Max + HP_Max*(ObscuredPrefs.GetInt("Buff_HP_Gunner")*0.1f)*percent;
		HP = HP_Max;

	} 


	public override void SetCollectGodBuff(float percent){


		GC.Damge = GC.Damge + GC.Damge * Common.getCollectDamageBuff()*percent;
		// The collection cooldown buff takes a proportional share off the ability cooldown.
		AblityDelay = AblityDelay - AblityDelay * Common.getCollectCollBuff()*percent;
	}  

	public override void SetRankBuff(float percent){
		


		// Rank bonus is 0.01 × rank × Rank_Damage_Int × (1 + 0.1 × Buff_Slime_Rank): rank 2,
		// Rank_Damage_Int 5 and no rank buff raise damage by 10%.
		GC.Damge =GC.Damge + GC.Damge*(0.01f*(ObscuredPrefs.GetInt("Gunner_Rank")*Data_Manager_Cntr.Rank_Damage_Int*(1+0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank"))))*percent;


	} 



	/// <summary>
	/// The selected god gets its buff from the switch; a number not listed gets none there.
	/// </summary>
	public override void SetGodBuff(){

		//여기서 신의 무기 유형에 맞는 버프를 먹이자.

		switch(ObscuredPrefs.GetInt ("Selected_God_No"))
		{
			case 34: 


				SetGodBuff_Type (34, "Damage", 1);

				break;




			case 27: 


				SetGodBuff_Type (27, "HP", 1);

				break;



			case 35: 


				SetGodBuff_Type (35, "HP_Regen", 1);

				break;






			case 1:     

				SetGodBuff_Type (1, "Damage", 3);
				SetGodBuff_Type (1, "Reload", 3);

				break;


			case 8: 


				SetGodBuff_Type (8, "HP", 3);
				SetGodBuff_Type (8, "HP_Regen", 3);

				break;

			case 14: 


				SetGodBuff_Type (14, "HP", 3);

				break;


			case 39: 

				SetGodBuff_Type (39, "Damage", 3);

				break;	
				 

			case 40: 
				SetGodBuff_Type (40, "Damage", 1);
				break;



			case 44: 


				SetGodBuff_Type (44, "HP_Regen", 1);

				break;

			case 45: 


				SetGodBuff_Type (45, "Damage", 4);

				break;




			case 47: 


				SetGodBuff_Type (47, "Damage", 4);

				break;		




			case 48: 
				SetGodBuff_Type (48, "Damage", 5);
				SetGodBuff_Type (48, "Reload", 5);

				break;	


			case 54: 
				SetGodBuff_Type (54, "Damage", 4);

				break;	
				



		} 


		// Each other god whose badges are earned adds its buff as well, and the != check keeps the
		// selected god from being applied twice; gods 1, 8, 14, 39, 45, 47 and 54 need all four
		// badges, while 27, 34, 35, 40, 44 and 48 need only the first.
		if(ObscuredPrefs.GetInt ("Selected_God_No")!=1&&ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y")&&ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y")&&ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y")&&ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y"))

		{

			SetGodBuff_Type (1, "Damage" ,3);
			SetGodBuff_Type (1, "Reload" ,3);

		}	


		if(ObscuredPrefs.GetInt ("Selected_God_No")!=8&&ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y")&&ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y")&&ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y")&&ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y"))

		{

			SetGodBuff_Type (8, "HP" ,3);
			SetGodBuff_Type (8, "HP_Regen" ,3);

		}	



		if(ObscuredPrefs.GetInt ("Selected_God_No")!=14&&ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y")&&ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y")&&ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y")&&ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y"))

		{

			SetGodBuff_Type (14, "HP" ,3);


		}


		if(ObscuredPrefs.GetInt ("Selected_God_No")!=27&&ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y"))

		{

			SetGodBuff_Type (27, "HP" ,1);


		}


		if(ObscuredPrefs.GetInt ("Selected_God_No")!=34&&ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y"))

		{

			SetGodBuff_Type (34, "Damage" ,1);


		}		


		if(ObscuredPrefs.GetInt ("Selected_God_No")!=35&&ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y"))

		{

			SetGodBuff_Type (35, "HP_Regen" ,1);


		}	
		if(ObscuredPrefs.GetInt ("Selected_God_No")!=39&&ObscuredPrefs.GetString("God_39_Badge_1").Equals("Y")&&ObscuredPrefs.GetString("God_39_Badge_2").Equals("Y")&&ObscuredPrefs.GetString("God_39_Badge_3").Equals("Y")&&ObscuredPrefs.GetString("God_39_Badge_4").Equals("Y"))

		{

			SetGodBuff_Type (39, "Damage" ,3);


		}



		if(ObscuredPrefs.GetInt ("Selected_God_No")!=40&&ObscuredPrefs.GetString("God_40_Badge_1").Equals("Y"))

		{

			SetGodBuff_Type (40, "Damage" ,1);


		}	

		if(ObscuredPrefs.GetInt ("Selected_God_No")!=44&&ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y"))

		{

			SetGodBuff_Type (44, "HP_Regen" ,1);


		}	


		if(ObscuredPrefs.GetInt ("Selected_God_No")!=45&&ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")&&ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")&&ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")&&ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))

		{

			SetGodBuff_Type (45, "Damage" ,4);


		}




		if(ObscuredPrefs.GetInt ("Selected_God_No")!=47&&ObscuredPrefs.GetString("God_47_Badge_1").Equals("Y")&&ObscuredPrefs.GetString("God_47_Badge_2").Equals("Y")&&ObscuredPrefs.GetString("God_47_Badge_3").Equals("Y")&&ObscuredPrefs.GetString("God_47_Badge_4").Equals("Y"))

		{

			SetGodBuff_Type (47, "Damage" ,4);


		}	


		if(ObscuredPrefs.GetInt ("Selected_God_No")!=48&&ObscuredPrefs.GetString("God_48_Badge_1").Equals("Y"))

		{

			SetGodBuff_Type (48, "Damage" ,5);
			SetGodBuff_Type (48, "Reload" ,5);


		}	

		if(ObscuredPrefs.GetInt ("Selected_God_No")!=54&&ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y")&&ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y")&&ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y")&&ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y"))

		{

			SetGodBuff_Type (54, "Damage" ,4);


		}	



	} 





	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel){


		// Each bonus percentage is rounded on its own: level 10 with item buff 20, rank buff 0 and
		// relic buff 15 gives 10 + 2 + 0 + 2 = 14.
		int Stat_Level = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");
		Stat_Level = Stat_Level + Mathf.RoundToInt (Stat_Level * Common.getGodItemBuff (God_No) * 0.01f) + Mathf.RoundToInt (Stat_Level * Common.getGodRankBuff (God_No) * 0.01f) + Mathf.RoundToInt (Stat_Level * Common.getGodRelicBuff (God_No) * 0.01f);


		switch (BuffType) {

		case "HP":  
			// Adds 5 × BuffLevel × Stat_Level and refills HP; BuffLevel 3 with Stat_Level 14 adds
			// 210. An unknown BuffType changes nothing.
			HP_Max = HP_Max + BuffLevel * 5*Stat_Level;
			HP = HP_Max;
			break;


		case "Reload":  
			// Takes 0.01 s per BuffLevel × Stat_Level off the reload (3 × 14 gives 0.42 s), never
			// going below 1 second.
			GC.ReloadDelay = GC.ReloadDelay - BuffLevel * 0.01f*Stat_Level; 
		     
			if (GC.ReloadDelay <= 1) {

				GC.ReloadDelay = 1;

			}

			break;


		case "Damage":  
			GC.Damge = GC.Damge + BuffLevel*Stat_Level; 
			break;


		case "HP_Regen":  
			// Adds 0.04 HP per second for each BuffLevel × Stat_Level.
			HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.04f*Stat_Level; 
			break;



		}


	}



	public override void SetSlimeWeaponEnhanceAndGrade(float Number){


		// Strips the name down to its base key, so "Slime_Gunner_NPC" becomes "Gunner" and matches
		// the ObscuredPrefs keys.
		string SlimeName = this.name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);


		int Grade = ObscuredPrefs.GetInt (SlimeName + "_Item_1");
		// Reads the equipped grade, then the enhance level stored under that grade, and adds 1 to
		// the checked weapon damage.
		First_Damage=Common.WeaponDamageCheck(SlimeName, Grade, ObscuredPrefs.GetInt (SlimeName + "_Item_1_"+Grade.ToString()+"_Enhance"))+1;

		// Damage is assigned here, not added to, so any damage changes made before this call are
		// lost.
		GC.Damge = First_Damage*Number;

	}	





	public override void SetPositionBonus(){


		// Each position gives a 10% bonus to shot delay, move speed or damage, and the Top
		// positions also cut the ability cooldown by 10%; any other position gives nothing.
		switch(DefencePosition){


			case "First_Top":  
				GC.ShotDelay = GC.ShotDelay* 0.9f;  
				AblityDelay = AblityDelay* 0.9f; 
				break;


			case "First_Bottom":  
				GC.ShotDelay = GC.ShotDelay* 0.9f;
				break;


			case "Second_Top":   
				SLMC.Move_Speed = SLMC.Move_Speed* 1.1f;
				AblityDelay = AblityDelay* 0.9f; 
				break;


			case "Second_Bottom":  
				SLMC.Move_Speed = SLMC.Move_Speed* 1.1f;
				break;


			case "Last_Top":  
				GC.Damge = GC.Damge* 1.1f;
				AblityDelay = AblityDelay* 0.9f; 
				break;


			case "Last_Bottom":  
				GC.Damge = GC.Damge* 1.1f;
				break;		

		}

	}




	public override void SetSlimeStats( float percent)
	{

		Gunner_HP_Level = ObscuredPrefs.GetInt ("Gunner_HP_Level");
		Gunner_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("Gunner_MOVE_SPEED_Level");
		Gunner_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Gunner_JUMP_HEIGHT_Level");
		Gunner_BULLET_COUNT_Level = ObscuredPrefs.GetInt ("Gunner_BULLET_COUNT_Level");
		Gunner_POWER_Level = ObscuredPrefs.GetInt ("Gunner_POWER_Level");
		Gunner_RANGE_Level = ObscuredPrefs.GetInt ("Gunner_RANGE_Level");
		Gunner_SHOT_SPEED_Level = ObscuredPrefs.GetInt ("Gunner_SHOT_SPEED_Level");

		// HP and HP_Max rise by the same amount, so any missing HP stays missing.
		HP_Max = HP_Max + Gunner_HP_Level * (10*percent);
		HP = HP + Gunner_HP_Level *(10*percent);
		SLMC.Move_Speed = SLMC.Move_Speed + Gunner_MOVE_SPEED_Level * (0.3f*percent);
		SLMC.Jump_Height = SLMC.Jump_Height + Gunner_JUMP_HEIGHT_Level * (0.2f*percent);
		// Bullet bonuses are rounded to whole bullets, and the current count grows along with the
		// maximum.
		GC.Bullet_Count_Max = GC.Bullet_Count_Max + Mathf.RoundToInt(Gunner_BULLET_COUNT_Level * (1*percent));
		GC.Bullet_Count = GC.Bullet_Count + Mathf.RoundToInt(Gunner_BULLET_COUNT_Level * (1*percent));
		GC.Damge = GC.Damge + Gunner_POWER_Level * (1*percent);
		GC.Bullet_Speed = GC.Bullet_Speed + Gunner_RANGE_Level * (0.02f*percent);
		// Each level takes 0.005 s off the shot delay, with no lower bound here.
		GC.ShotDelay = GC.ShotDelay - Gunner_SHOT_SPEED_Level * (0.005f*percent);

	}


	/// <summary>
	/// Ticks once a second for as long as it runs; AblityDurationTime keeps dropping even while the
	/// ability is off, so it goes negative.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()
	{
		while (true) 
		{
			yield return new WaitForSeconds (1);
			AblityTime++;
			AblityDurationTime--;



			if(AblityDelay-AblityTime<=0){

				Text_Button_Ability.text = string.Empty;

			}else{

				// The button shows the whole seconds left until the ability is ready, and is blank
				// once ready.
				Text_Button_Ability.text = Mathf.Floor(AblityDelay-AblityTime).ToString ();

			}

	

			// AbilityReadyStatus becomes "1", so the ready effects and full-alpha button fire once
			// per cooldown.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) 
			{

				AbilityReadyStatus = "1";
				Slime_Default.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);
				Slime_Bot.transform.Find ("Ani_AbilityReady").gameObject.SetActive (true);



				Button_Ability.GetComponent<Image> ().DOFade (1, 0);
		
			}

			// Restores the saved stats and refills the magazine to the saved maximum; the 1.1 s
			// wait also pauses ticking, and AblityStatus stays "Y" until it ends, so Ability
			// cannot start again during it.
			if (AblityDurationTime < 0&&AblityStatus == "Y") 
			{
				GC.ShotDelay = Orgin_Gun_Shot_Delay;
				GC.Damge = Orgin_Gun_Damage;
				GC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				GC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				Slime_Default.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);
				Slime_Bot.transform.Find ("Ani_AbilityDoing").gameObject.SetActive (false);
				yield return new WaitForSeconds (1.1f);
				AblityStatus = "N";
			}
		}
	}


	public void Ability()
	{
		// Starts only after the cooldown has passed and while no ability is active.
		if (AblityTime > AblityDelay&&AblityStatus.Equals("N")) 
		{
			arr.Clear ();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position + new Vector3 (0, 1, 0));
			arr.Add (new Vector3 (1, 1, 1));
			Ani_Manager.SendMessage ("CallAni", arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";


			arr.Clear ();
			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip", arr);



			Stage_Manager.SendMessage ("SkillEffect");

			GC.ResetReload ();

			arr.Clear ();
			arr.Add ("Sound_Gunner_Ability");
			Sound_Manager.SendMessage ("CallClip", arr);

			// The snapshot must come before the boosts below, or the restore in IE_Ablity_Check
			// would keep the boosted values.
			Orgin_Gun_Damage = GC.Damge;
			Orgin_Gun_Shot_Delay = GC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = GC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;


			Slime_Default.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.Find("Ani_AbilityDoing").gameObject.SetActive(true);

			Slime_Default.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.Find("Ani_AbilityReady").gameObject.SetActive(false);


			Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);

			GC.ShotDelay = GC.ShotDelay *0.75f;
			GC.Damge = GC.Damge * 1.5f;
			SLMC.Move_Speed = SLMC.Move_Speed + 1;
			SLMC.Jump_Height = SLMC.Jump_Height + 1;
			// A huge magazine works as near-unlimited ammo for the duration, and the refill in
			// Update adds nothing because the count is already at the maximum.
			GC.Bullet_Count_Max = 1000000;
			GC.Bullet_Count = 1000000;



		}	


	}


	public void AllStop()
	{

		// Clears all input flags; the guide line's scale is left as it is.
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";

	}	

	public void GunUpDownChange(string Direction)
	{

		// Any direction other than "up", "down" or "none" leaves the state unchanged.
		switch (Direction) {

		case "up":
			Guide_Line.transform.localScale = new Vector3 (16, 16, 16);
			Gun_Up_YN = "Y";
			Gun_Down_YN = "N";
			break;

		case "down":
			Guide_Line.transform.localScale = new Vector3 (16, 16, 16);
			Gun_Up_YN = "N";
			Gun_Down_YN = "Y";
			break;

		case "none":
			Guide_Line.transform.localScale = new Vector3 (0, 0, 0);
			Gun_Up_YN = "N";
			Gun_Down_YN = "N";
			break;	

		}
	}

	public void GunUpAndDown(string UpOrDown)
	{
 
		switch (UpOrDown) {

		case "up":
			// Turns at 100 degrees per second, about 1.67 degrees a frame at 60 fps; the last step
			// can overshoot the bound until the next frame snaps it back.
			if (GunAngle < GunLimitAngleUp) {
				GunAngle = GunAngle + 100 * Time.deltaTime;
			} else {
				GunAngle = 90;
			}

			Guide_Line.transform.eulerAngles = new Vector3 (0, 0, GunAngle);
			break;

		case "down":
			if (GunAngle>-90) 
			{
				GunAngle = GunAngle - 100 * Time.deltaTime;
			} else 
			{
				GunAngle = -90;
			}

			Guide_Line.transform.eulerAngles = new Vector3 (0, 0, GunAngle);
			break;

		}

		// The gun turns for any argument, while the guide line turns only for "up" or "down".
		Gun.transform.eulerAngles = new Vector3(0,0,GunAngle);

	}

	public void FireAndStop(string FireAndStop)
	{
		
		// Only "Y" makes Update fire; any other value stops it.
		Gun_Fire_YN = FireAndStop;

	}	


	public void Fire()
	{

		// SendMessage calls a "Fire" method on the Gun object's components.
		Gun.SendMessage ("Fire");

	}




	/// <summary>
	/// Plays the death animation a little below the slime; party members also mark their portrait
	/// as dead and remove the "Gunner_Pad" control before the party slider is refreshed and the
	/// object is destroyed.
	/// </summary>
	public override void Die()
	{

		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position+new Vector3(0,-0.6f,0));
		Arr_Ani.Add(new Vector3(0.6f,0.6f,0.6f));
		Ani_Manager.SendMessage("CallAni",Arr_Ani);

		if(gameObject.tag.Equals("Party")){

			Stage_Manager.SendMessage("SetPortraitsDie","Gunner");	
			Destroy(GameObject.Find("Gunner_Pad"));

		}

		Stage_Manager.SendMessage("SetPartySlider");
		Destroy(this.gameObject);

	}





}

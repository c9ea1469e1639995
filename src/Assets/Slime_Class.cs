/*
 * Base behaviour for a slime unit that can swap between a default slime body and a bot body, and
 * that holds the HP, ability timers and buff values used by subclasses. Awake finds the scene
 * manager objects by name, then passes each child to SetItem, which shows only the weapon whose
 * numbered name matches an ObscuredPrefs index and renames it to a plain name. Start calls
 * StatSetting, which runs a chain of empty virtual stat hooks with multipliers chosen by tag and
 * NPC_Class.Slime_Type, then fills HP. Update regenerates HP each frame. Hurt plays effects,
 * subtracts damage and calls the virtual Die once HP falls below zero.
 */
using UnityEngine;
using System.Collections;

public class Slime_Class : MonoBehaviour {
	
	/// <summary>
	/// Found by name in Awake. Hurt sends it "Vibrate" only for a Party unit, and only when Hurt_YN
	/// is "N".
	/// </summary>
	private GameObject Vibrate_Manager;

	[HideInInspector]
	public GameObject Stage_Manager;							
	[HideInInspector]
	public GameObject Blood_Manager;
	[HideInInspector]
	public GameObject Ani_Manager;						
	[HideInInspector]
	public GameObject Sound_Manager;	
	[HideInInspector]
	public GameObject Bullet_Manager;
	[HideInInspector]
	public GameObject Damage_Value_Manager;

	/// <summary>
	/// Hurt applies nothing at all unless this manager's Dragon_Doing_YN is "N".
	/// </summary>
	private AirStrike_Manager_Cntr AIRSTRIKERMANAGERC;

	[HideInInspector]
	public GameObject Slime_Default;							
	[HideInInspector]
	public GameObject Slime_Bot;	
	[HideInInspector]
	public Animator Animator_Eye;

	/// <summary>
	/// Each pad is looked up by its scene name in Awake. GameObject.Find yields null for a pad that
	/// is missing or inactive.
	/// </summary>
	[HideInInspector]
	public GameObject Defender_Pad, Gunner_Pad, Sniper_Pad, 
		Turreter_Pad, Bomber_Pad, Sworder_Pad, Shotgunner_Pad, AirStriker_Pad, Archer_Pad, RedArcher_Pad, BigSworder_Pad, GunSworder_Pad, Sickler_Pad, Axer_Pad, Wizard_Pad, Icer_Pad, Ninja_Pad, Hunter_Pad, Buffer_Pad;

	[HideInInspector]
	public GameObject Guide_Line;

	[HideInInspector]
	public float GunAngle;

	[HideInInspector]
	public Stage_Cntr SC;

	[HideInInspector]
	public System.Collections.ArrayList Arr_Ani = new System.Collections.ArrayList();
	[HideInInspector]
	public string ChangeStatus = "Slime";
	[HideInInspector]
	public Slime_Cntr SLMC;
	[HideInInspector]
	public Camera_Cntr CC;

	[HideInInspector]
	public string DefencePosition;
	[HideInInspector]
	public string Slime_Status;			//슬라임 바틀 상태

	/// <summary>
	/// StatSetting sets HP to HP_Max after the stat hooks run. Update never lets regeneration push
	/// HP above HP_Max.
	/// </summary>
	public float HP_Max, HP;
	public float AblityDelay;
	/// <summary>
	/// Incremented once per second by IE_Ablity_Check, which is started for Party units only.
	/// </summary>
	[HideInInspector]
	public float AblityTime;
	[HideInInspector]
	public string AblityStatus = "N";

	public float AblityDuration;
	/// <summary>
	/// Decremented once per second by IE_Ablity_Check with no lower bound, so it keeps going below
	/// zero unless something resets it.
	/// </summary>
	[HideInInspector]
	public float AblityDurationTime;

	[HideInInspector]
	public System.Collections.ArrayList arr = new System.Collections.ArrayList();
	[HideInInspector]
	public System.Collections.Hashtable HT = new System.Collections.Hashtable();

	[HideInInspector]
	public string AbilityReadyStatus = "N";

	/// <summary>
	/// Set to "Y" for 0.5 s after a hit, so the hurt sound and vibration play at most once in that
	/// window.
	/// </summary>
	private string Hurt_YN = "N";
	[HideInInspector]
	public int First_Damage;

	/////////////////// BUFF //////////////////////////
	[HideInInspector]
	public float HP_RegenPerSecond = 0.1f;
	[HideInInspector]
	public float Buff_Heal_Amount = 0.0f;								
	[HideInInspector]
	public float Buff_Attack_Amount = 1.0f;

	/// <summary>
	/// Order matters: the manager lookups and the Slime_Default/Slime_Bot lookups must finish
	/// before the Stage_Cntr and Slime_Cntr components are read from them.
	/// </summary>
	private void Awake(){
		AIRSTRIKERMANAGERC = GameObject.Find ("AirStrike_Manager").GetComponent<AirStrike_Manager_Cntr>();
		Vibrate_Manager = GameObject.Find ("Vibrate_Manager");
		Blood_Manager = GameObject.Find ("Blood_Manager");
		Stage_Manager = GameObject.Find ("Stage_Manager");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Bullet_Manager = GameObject.Find ("Bullet_Manager");
		Damage_Value_Manager = GameObject.Find ("Damage_Value_Manager");

		// Children named Slime_Default and Slime_Bot must exist. Otherwise transform.Find returns
		// null and reading .gameObject throws.
		Slime_Default = transform.Find ("Slime_Default").gameObject;
		Slime_Bot = transform.Find ("Slime_Bot").gameObject;
		Animator_Eye = gameObject.transform.Find ("Slime_Default").GetComponent<Animator> ();

		SC = Stage_Manager.GetComponent<Stage_Cntr> ();
		SC = Stage_Manager.GetComponent<Stage_Cntr> ();

		SLMC = Slime_Default.GetComponent<Slime_Cntr> ();

		Defender_Pad = GameObject.Find ("Defender_Pad");
		Gunner_Pad = GameObject.Find ("Gunner_Pad");
		Sniper_Pad = GameObject.Find ("Sniper_Pad");
		Turreter_Pad = GameObject.Find ("Turreter_Pad");
		Bomber_Pad = GameObject.Find ("Bomber_Pad");
		Sworder_Pad = GameObject.Find ("Sworder_Pad");
		Shotgunner_Pad = GameObject.Find ("Shotgunner_Pad");
		AirStriker_Pad = GameObject.Find ("AirStriker_Pad");
		Archer_Pad = GameObject.Find ("Archer_Pad");
		RedArcher_Pad = GameObject.Find ("RedArcher_Pad");
		BigSworder_Pad = GameObject.Find ("BigSworder_Pad");
		GunSworder_Pad = GameObject.Find ("GunSworder_Pad");
		Sickler_Pad = GameObject.Find ("Sickler_Pad");
		Axer_Pad = GameObject.Find ("Axer_Pad");
		Wizard_Pad = GameObject.Find ("Wizard_Pad");
		Icer_Pad = GameObject.Find ("Icer_Pad");
		Ninja_Pad = GameObject.Find ("Ninja_Pad");
		Hunter_Pad = GameObject.Find ("Hunter_Pad");
		Buffer_Pad = GameObject.Find ("Buffer_Pad");

		CC = GameObject.Find ("Main_Camera").gameObject.GetComponent<Camera_Cntr> ();

		// The type key is built from this object's name. For example, "Gunner_NPC(Clone)" becomes
		// "Slime_Gunner_NPC(Clone)", then "Slime_Gunner_NPC", then "Slime_Gunner", so NPC copies
		// and player copies pick weapons the same way.
		for (int i = 0; i < transform.childCount; i++) {
			SetItem (("Slime_" + name).ToString ().Replace ("(Clone)", string.Empty).Replace ("_NPC", string.Empty), transform.GetChild (i).gameObject);
		}
	}


	/// <summary>
	/// BuffReset runs after StatSetting, so every unit starts with neutral buffs.
	/// </summary>
	private void Start(){
		StatSetting ();
		BuffReset ();
	}
	/// <summary>
	/// Party units also start the ability timer; Baby NPCs get the same hooks without it. A Boss
	/// gets HP_Max = (HP_Max + 100) * 2, so 50 becomes 300, and multipliers of 2.0 for four hooks.
	/// Any other Slime_Type gets only gravity and the HP fill. A non-Party object without NPC_Class
	/// throws here.
	/// </summary>
	public void StatSetting(){
		GravitySetting ();
		if (gameObject.tag.Equals ("Party")) {
			StartCoroutine ("IE_Ablity_Check");
			SetSlimeWeaponEnhanceAndGrade (1.0f);
			SetSlimeLevelDamage (1.0f);
			SetGodBuff ();
			SetSlimeStats (1.0f);
			SetShopBuff (1.0f);
			SetCollectGodBuff (1.0f);
			SetRankBuff (1.0f);
		} else if (transform.GetComponent<NPC_Class> ().Slime_Type.Equals ("Baby")) {
			SetSlimeWeaponEnhanceAndGrade (1.0f);
			SetSlimeLevelDamage (1.0f);
			SetGodBuff ();
			SetSlimeStats (1.0f);
			SetShopBuff (1.0f);
			SetCollectGodBuff (1.0f);
			SetRankBuff (1.0f);
		} else if (transform.GetComponent<NPC_Class> ().Slime_Type.Equals ("Boss")) {
			HP_Max += 100;
			HP_Max *= 2.0f;
			HP = HP_Max;
			SetSlimeWeaponEnhanceAndGrade (2.0f);
			SetSlimeLevelDamage (2.0f);
			SetGodBuff ();
			SetSlimeStats (1.0f);
			SetShopBuff (2.0f);
			SetCollectGodBuff (2.0f);
			SetRankBuff (1.0f);
		}
		// Runs after the hooks, so any change they make to HP_Max is reflected in the starting HP.
		HP = HP_Max;
	}

	/// <summary>
	/// Regeneration runs only while HP is below the maximum. Any overshoot from that frame's
	/// addition is clipped back to HP_Max.
	/// </summary>
	private void Update(){
		if (HP < HP_Max) {
			HP += Buff_Heal_Amount + HP_RegenPerSecond * Time.deltaTime;
			if (HP > HP_Max) {
				HP = HP_Max;
			}
		}
	}

	/// <summary>
	/// Empty here. StatSetting calls it, so any effect comes from a subclass override.
	/// </summary>
	public virtual void SetGodBuff(){
	}

	public virtual void SetSlimeStats(float percent){
	}

	public virtual void SetPositionBonus(){
	}

	public virtual void SetShopBuff(float percent){
	}

	public virtual void SetCollectGodBuff(float percent){
	}

	public virtual void SetRankBuff(float percent){
	}

	public virtual void SetSlimeLevelDamage(float percent){
	}

	/// <summary>
	/// Number is 1.0 for Party and Baby units and 2.0 for a Boss.
	/// </summary>
	public virtual void SetSlimeWeaponEnhanceAndGrade(float Number){
	}

	/// <summary>
	/// Needs a Rigidbody2D on Slime_Default; GetComponent returns null without one and setting
	/// gravityScale then throws.
	/// </summary>
	public void GravitySetting(){
		Slime_Default.GetComponent<Rigidbody2D> ().gravityScale = 3.0f;
	}

	/// <summary>
	/// Loops for as long as the coroutine runs, ticking once per second. It is started by name, so
	/// StopCoroutine with the same string can halt it.
	/// </summary>
	public virtual IEnumerator IE_Ablity_Check(){
		while (true) {
			yield return new WaitForSeconds (1.0f);
			AblityTime++;
			AblityDurationTime--;
		}
	}

	/// <summary>
	/// Public entry points to the private Awake, Start and Update. Calling this re-runs every
	/// lookup and passes each child through SetItem again.
	/// </summary>
	public void Common_Awake(){
		Awake ();
	}

	public void Slime_Common_Start(){
		Start ();
	}

	public void Slime_Common_Update(){
		Update ();
	}

	public virtual void Ability(){
	}
		
	//Change to Slime or Bot
	public void Change(string Type){
		if (Type == "Slime") {
			if (ChangeStatus != "Slime") {
				for (int i = 0; i < transform.GetChildCount (); i++) {
					if (transform.GetChild (i).gameObject.name == "Slime_Bot") {
						transform.GetChild (i).gameObject.SetActive (false);
					} else if (transform.GetChild (i).gameObject.name == "Slime_Default") {
						// Copying the bot's position keeps the visible body in place across the
						// swap.
						transform.GetChild (i).position = Slime_Bot.transform.position;
						Arr_Ani.Clear ();
						Arr_Ani.Add ("Ani_EnergyField");
						Arr_Ani.Add (transform.GetChild (i).position);
						Arr_Ani.Add (new Vector3 (1, 1, 0));
						Arr_Ani.Add (new Vector3 (0, 0, 0));
						Arr_Ani.Add (transform.GetChild (i).gameObject);
						Ani_Manager.SendMessage ("CallAni", Arr_Ani);
						transform.GetChild (i).gameObject.SetActive (true);
					} else {
						//슬라임 상태일때 무기가 비활성화되어있으면 보여주기
						SetItem (transform.gameObject.name, transform.GetChild (i).gameObject);
						if (transform.GetChild (i).gameObject.name.Equals ("Turret") || transform.GetChild (i).gameObject.name.Equals ("Gun") || transform.GetChild (i).gameObject.name.Equals ("Snipergun") || transform.GetChild (i).gameObject.name.Equals ("Sword")) {
							// These are the plain names SetItem gives the equipped weapon, so only
							// that renamed child gets Reload.
							transform.GetChild (i).gameObject.SendMessage ("Reload");
						}
					}
				}
				// Set after the loop, so calling again with the same type is a no-op.
				ChangeStatus = "Slime";
			}
		} else if (Type == "Bot") {
			if (ChangeStatus != "Bot") {
				for (int i = 0; i < transform.GetChildCount (); i++) {
					if (transform.GetChild (i).gameObject.name == "Slime_Bot") {
						// Stops any running special skill before the body is hidden.
						StopSlimeSkill ();
						transform.GetChild (i).position = Slime_Default.transform.position;
						transform.GetChild (i).gameObject.SetActive (true);
						Arr_Ani.Clear ();
						Arr_Ani.Add ("Ani_EnergyField");
						Arr_Ani.Add (transform.GetChild (i).position);
						Arr_Ani.Add (new Vector3 (1, 1, 0));
						Arr_Ani.Add (new Vector3 (0, 0, 0));
						Arr_Ani.Add (transform.GetChild (i).gameObject);
						Ani_Manager.SendMessage ("CallAni", Arr_Ani);
					} else {
						if (transform.GetChild (i).gameObject.name == "ReloadCount") {
							// ReloadCount stays visible while in bot form.
							continue;
						}
						transform.GetChild (i).gameObject.SetActive (false);
					}
				}
				ChangeStatus = "Bot";
			}
		}
	}

	/// <summary>
	/// Matches by substring of this object's name; "Bomber(Clone)", for example, stops IE_AllFire
	/// and clears AllFire_Doing_YN. The matching controller component must exist, or the flag reset
	/// throws.
	/// </summary>
	public void StopSlimeSkill(){
		if(gameObject.name.IndexOf("Bomber")!=-1){
			StopCoroutine ("IE_AllFire");
			gameObject.GetComponent<Bomber_Cntr> ().AllFire_Doing_YN = "N";
		}
		if(gameObject.name.IndexOf("Axer")!=-1){
			StopCoroutine ("IE_AxeAttackRage");
			gameObject.GetComponent<Axer_Cntr> ().RageAttackDoing_YN = "N";
		}
		if(gameObject.name.IndexOf("Sickler")!=-1){
			StopCoroutine ("IE_SickleThrow");
			gameObject.GetComponent<Sickler_Cntr> ().RageAttackDoing_YN = "N";
		}
	}

	/// <summary>
	/// Type selects a class and its weapon keyword: Shield, Gun, Snipergun, Turret, Sword or
	/// Scroll. Any child without the keyword in its name is shown, except Slime_Bot. A keyword
	/// child is shown only if its name equals keyword_N, where N is the stored
	/// "&lt;Class&gt;_Item_1" value; that child is then renamed to the bare keyword. An unknown
	/// Type changes nothing.
	/// </summary>
	public void SetItem(string Type, GameObject Obj){
		switch(Type){
		case "Slime_Defender":
			int check = Obj.name.IndexOf ("Shield");
			if (check.Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				// Once a child carries the bare keyword name, later calls just re-show it and
				// leave every other numbered weapon hidden or untouched.
				if (transform.Find ("Shield") == null) {
					// For example, with Defender_Item_1 = 2, the child "Shield_2" is shown and
					// renamed "Shield".
					if (Obj.name.Equals ("Shield_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Defender_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Shield";
					}
				} else {
					transform.Find ("Shield").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Gunner":
			// IndexOf is case-sensitive, so "Snipergun" does not match "Gun", while names such as
			// "Gun_3" do.
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Gunner_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Sniper":
			if (Obj.name.IndexOf ("Snipergun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Snipergun") == null) {
					if (Obj.name.Equals ("Snipergun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Sniper_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Snipergun";
					}
				} else {
					transform.Find ("Snipergun").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Turreter":
			if (Obj.name.IndexOf ("Turret").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Turret") == null) {
					if (Obj.name.Equals ("Turret_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Turreter_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Turret";
					}
				} else {
					transform.Find ("Turret").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Sworder":
			if (Obj.name.IndexOf ("Sword").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Sword") == null) {
					if (Obj.name.Equals ("Sword_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Sworder_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Sword";
					}
				} else {
					transform.Find ("Sword").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Shotgunner":
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Shotgunner_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;

		case "Slime_AirStriker":
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AirStriker_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;

		case "Slime_Archer":
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Archer_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;

		case "Slime_RedArcher":
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("RedArcher_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_BigSworder":
			if (Obj.name.IndexOf ("Sword").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Sword") == null) {
					if (Obj.name.Equals ("Sword_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("BigSworder_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Sword";
					}
				} else {
					transform.Find ("Sword").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_GunSworder":
			if (Obj.name.IndexOf ("Sword").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Sword") == null) {
					if (Obj.name.Equals ("Sword_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("GunSworder_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Sword";
					}
				} else {
					transform.Find ("Sword").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Sickler":
			if (Obj.name.IndexOf ("Sword").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Sword") == null) {
					if (Obj.name.Equals ("Sword_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Sickler_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Sword";
					}
				} else {
					transform.Find ("Sword").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Axer":
			if (Obj.name.IndexOf ("Sword").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Sword") == null) {
					if (Obj.name.Equals ("Sword_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Axer_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Sword";
					}
				} else {
					transform.Find ("Sword").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Wizard":
			if (Obj.name.IndexOf ("Scroll").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Scroll") == null) {
					if (Obj.name.Equals ("Scroll_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Wizard_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Scroll";
					}
				} else {
					transform.Find ("Scroll").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Icer":
			if (Obj.name.IndexOf ("Scroll").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Scroll") == null) {
					if (Obj.name.Equals ("Scroll_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Icer_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Scroll";
					}
				} else {
					transform.Find ("Scroll").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Ninja":
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Ninja_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Hunter":
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Hunter_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;
		case "Slime_Buffer":
			if (Obj.name.IndexOf ("Gun").Equals (-1)) {
				if (!Obj.name.Equals ("Slime_Bot")) {
					Obj.SetActive (true);
				}
			} else {
				if (transform.Find ("Gun") == null) {
					if (Obj.name.Equals ("Gun_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Buffer_Item_1").ToString ())) {
						Obj.SetActive (true);
						Obj.name = "Gun";
					}
				} else {
					transform.Find ("Gun").gameObject.SetActive (true);
				}
			}
			break;
		}
	}

	/// <summary>
	/// Nothing happens while slimeStatus is "nohurt" or the dragon run is active. Otherwise blood
	/// and the damage number are always shown, while the sound and vibration are also limited by
	/// Hurt_YN and the Party tag.
	/// </summary>
	public void Hurt(float Damage){
		if(!SLMC.slimeStatus.Equals("nohurt")){
			if (AIRSTRIKERMANAGERC.Dragon_Doing_YN.Equals ("N")) {
				Arr_Ani.Clear ();
				Arr_Ani.Add ("Ani_Blood_001");
				Arr_Ani.Add (transform.Find ("Slime_Default").transform.position);
				Arr_Ani.Add (new Vector3 (0.5f, 0.5f, 0.5f));
				Ani_Manager.SendMessage ("CallAni", Arr_Ani);
				if (Hurt_YN.Equals ("N")) {
					if (tag.Equals ("Party")) {
						arr.Clear ();
						arr.Add ("Sound_SlimeHurt");
						Sound_Manager.SendMessage ("CallClip", arr);
						Vibrate_Manager.SendMessage ("Vibrate");
					}
					// Started for every unit, not only Party units, so Hurt_YN gates the hurt
					// sound for all of them.
					StartCoroutine ("IE_HurtSoundDelay");
				} 

				arr.Clear ();
				arr.Add ("slime");
				arr.Add (Damage);
				arr.Add (Slime_Default.transform.position);
				Damage_Value_Manager.SendMessage ("CallDamageValue", arr);

				// Die fires only when HP drops strictly below zero. With HP 10 and Damage 10, HP
				// reaches 0 and Die is not called; the next hit calls it.
				HP -= Damage;

				if (HP < 0) {
					Die ();
				}
			}
		}
	}
	/// <summary>
	/// Holds Hurt_YN at "Y" for half a second, then releases it.
	/// </summary>
	IEnumerator IE_HurtSoundDelay(){
		Hurt_YN = "Y";
		yield return new WaitForSeconds (0.5f);
		Hurt_YN = "N";
	}
	/// <summary>
	/// Forwards the caller's list as is. The parameter shadows the arr field.
	/// </summary>
	public void Blood(System.Collections.ArrayList arr){
		Blood_Manager.SendMessage ("Make_Blood", arr);
	}
	public virtual void Die(){
	}
	/// <summary>
	/// For each child of Slime_Default tagged Hurted_Bullet, asks Blood_Manager to UncallBlood it,
	/// using the reused arr payload.
	/// </summary>
	public void DeleteBloodSprite(){
		for (int i = 0; i < Slime_Default.transform.childCount; i++) {
			if (Slime_Default.transform.GetChild (i).gameObject.tag == "Hurted_Bullet") {
				arr.Clear ();
				arr.Add ("Enemy_BowBulletSprite");
				arr.Add (Slime_Default.transform.GetChild (i).gameObject);
				Blood_Manager.SendMessage ("UncallBlood", arr);
			}
		}
	}

	/// <summary>
	/// Restores the neutral buffs: a ×1 attack multiplier and no per-frame heal.
	/// </summary>
	public void BuffReset(){
		Buff_Attack_Amount = 1.0f;
		Buff_Heal_Amount = 0.0f;
	}

	public void SetBuffAttack(float Amount){
		Buff_Attack_Amount = Amount;
	}

	public void SetBuffHeal(float Amount){
		Buff_Heal_Amount = Amount;
	}
}

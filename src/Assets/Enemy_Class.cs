/*
 * Implements the behaviour shared by every enemy: it finds the scene managers by name, moves the
 * enemy left according to a timed status string, takes damage and handles death. Hits come in
 * through Hurt, HurtWithoutCombo or HurtBySkill. Each posts a randomized floating damage number,
 * then calls HurtMain, which lowers HP and calls Die once HP is zero or below. Die sends rewards,
 * effects and the parent object to managers with SendMessage, packing arguments into reused
 * ArrayList and Hashtable buffers. Subclasses declare their own private Unity callbacks and reach
 * the base ones through the public Enemy_Common_* and Common_OnEnable wrappers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Enemy_Class : MonoBehaviour {

	// Manager Scripts
	GameObject Vibrate_Manager;
	/// <summary>
	/// Filled in Awake with GameObject.Find by exact object name. Find returns null when no object
	/// has that name, so any later SendMessage to that manager would throw.
	/// </summary>
	[HideInInspector] public GameObject Boss_Manager;
	[HideInInspector] public GameObject AirStrike_Manager;
	[HideInInspector] public GameObject Exp_Manager; 
	[HideInInspector] public GameObject Sound_Manager;
	[HideInInspector] public GameObject Blood_Manager;
	[HideInInspector] public GameObject Medal_Manager;
	[HideInInspector] public GameObject Stage_Manager;
	[HideInInspector] public GameObject Ani_Manager;
	[HideInInspector] public GameObject Damage_Value_Manager;
	[HideInInspector] public GameObject Enemy_Manager;
	[HideInInspector] public GameObject Wave_Manager;
	GameObject Item_Manager;
	Item_Manager_Cntr ITEMMANAGERC;

	[HideInInspector] public Slider Lifebar;

	// Enemy
	public int Level = 1;
	public string Enemy_Name; 
	public float HP_Max;
	public float HP;
	public string Start_Point; 

	public float MoveSpeed; 

	public int MedalAmount;
	public int exp;

	// Sprite
	public float MeleeAttackDelay;
	public float ShotDelay;
	/// <summary>
	/// Seconds since the last melee hit. Update adds deltaTime to it and OnTriggerStay2D resets it
	/// to 0 after each hit.
	/// </summary>
	[HideInInspector] public float MeleeAttackTime;

	public Sprite Origin_Sprite;
	public Sprite Hurt_Sprite;
	[HideInInspector] public SpriteRenderer spriteRenderer;

	public float damage;
	public string Enemy_Type;
	/// <summary>
	/// Movement state that Move reads: Idle, Jump, Action, Airbon or Slow. Any other value,
	/// including null, leaves the enemy standing still.
	/// </summary>
	[HideInInspector] public string Enemy_Status; 
	/// <summary>
	/// Seconds left in the current status. IE_Enemy_Status subtracts 1 each second and sets Idle
	/// once the value reaches zero or below.
	/// </summary>
	[HideInInspector] public float Enemy_Status_Time; 
	[HideInInspector] public Vector3[] Path_Fly_1;
	[HideInInspector] public Vector3[] Path_Ground_1;

	[HideInInspector] public Animator animator;

	[HideInInspector] public Hashtable HS_Medal = new Hashtable ();

	/// <summary>
	/// Argument buffers reused for every SendMessage. Each one is cleared before it is refilled, so
	/// every message carries only the items added just before it.
	/// </summary>
	[HideInInspector] public ArrayList Arr_Ani = new ArrayList();
	[HideInInspector] public ArrayList arr = new ArrayList ();
	[HideInInspector] public Hashtable HT = new Hashtable();
	public string SlimeNear = "N";

	void Awake () {
		Vibrate_Manager = GameObject.Find ("Vibrate_Manager");
		Item_Manager = GameObject.Find ("Item_Manager");

		Boss_Manager = GameObject.Find ("Boss_Manager");
		AirStrike_Manager = GameObject.Find ("AirStrike_Manager");
		Exp_Manager = GameObject.Find ("Exp_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Blood_Manager = GameObject.Find ("Blood_Manager");
		Medal_Manager = GameObject.Find ("Medal_Manager");
		Stage_Manager = GameObject.Find ("Stage_Manager");
		Damage_Value_Manager = GameObject.Find ("Damage_Value_Manager");
		Enemy_Manager = GameObject.Find ("Enemy_Manager");
		Wave_Manager = GameObject.Find ("Wave_Manager");
		Ani_Manager = GameObject.Find ("Ani_Manager");

		spriteRenderer = GetComponent<SpriteRenderer> ();

		// Needs a child named Lifebar with a Slider component, otherwise the lookup fails here in
		// Awake.
		Lifebar = transform.Find ("Lifebar").GetComponent<Slider> ();

		animator = this.GetComponent<Animator> ();

		ITEMMANAGERC = Item_Manager.GetComponent<Item_Manager_Cntr>();
	}

	void Start () {
	}

	void Update () {
		// Counts real seconds, so the melee check compares against MeleeAttackDelay in seconds.
		MeleeAttackTime = MeleeAttackTime + 1 * Time.deltaTime;
	}

	/// <summary>
	/// Refreshes the life bar ten times per second instead of every frame, so it can trail a hit by
	/// up to 0.1 s.
	/// </summary>
	IEnumerator IE_setSliderBar () {

		while (true) {
			setSliderBar ();

			yield return new WaitForSeconds (0.1f);
		}

	}

	/// <summary>
	/// Runs on every activation: restores the normal sprite and full HP, then turns the animator
	/// back on, since ShowHurtSprite may have left it off.
	/// </summary>
	void OnEnable () {
		spriteRenderer.sprite = Origin_Sprite;
		HP = HP_Max;
		GetComponent<Animator> ().enabled = true;
		// Deactivating the object stops its coroutines, so restarting them here on each activation
		// does not stack copies.
		StartCoroutine ("IE_Enemy_Status");

		StartCoroutine ("IE_setSliderBar");
	}

	public void Set_SlimeNear (string Type) {
		SlimeNear = Type;
	}

	public IEnumerator IE_Enemy_Status () {
		while (true) {
			// Ticks in whole seconds. A status set with 2 becomes Idle about two ticks later, and
			// the first tick may come less than a second after ChangeStatus.
			yield return new WaitForSeconds (1f);
			Enemy_Status_Time = Enemy_Status_Time - 1f;
			if (Enemy_Status_Time <= 0f) {
				Enemy_Status = "Idle";
			}
		}
	}

	public void Move () {
		float MoveSpeed_ = 0f;

		// All listed states move left at MoveSpeed per second and Slow moves at half that.
		// Example: MoveSpeed 2 and deltaTime 0.02 move x by -0.04, or by -0.02 while Slow.
		switch (Enemy_Status) {
		case "Idle" :
			MoveSpeed_ = MoveSpeed * -1f;
			transform.position = new Vector3 (transform.position.x + MoveSpeed_ * Time.deltaTime, transform.position.y, transform.position.z);
			break;

		case "Jump" :
			MoveSpeed_ = MoveSpeed * -1f;
			transform.position = new Vector3 (transform.position.x + MoveSpeed_ * Time.deltaTime, transform.position.y, transform.position.z);
			break;

		case "Action" :
			MoveSpeed_ = MoveSpeed * -1f;
			transform.position = new Vector3 (transform.position.x + MoveSpeed_ * Time.deltaTime, transform.position.y, transform.position.z);
			break;

		case "Airbon" :
			MoveSpeed_ = MoveSpeed * -1f;
			transform.position = new Vector3 (transform.position.x + MoveSpeed_ * Time.deltaTime, transform.position.y, transform.position.z);
			break;

		case "Slow" :
			MoveSpeed_ = (MoveSpeed * 0.5f) * -1f;
			transform.position = new Vector3 (transform.position.x + MoveSpeed_ * Time.deltaTime, transform.position.y, transform.position.z);
			break;
		}

	}

	/// <summary>
	/// Expects a string at index 0 and a boxed float at index 1. A boxed int at index 1 throws
	/// InvalidCastException when unboxed.
	/// </summary>
	public void ChangeStatus (ArrayList arr) {
		Enemy_Status = (string)arr [0];
		Enemy_Status_Time = (float)arr [1];
	}

	/// <summary>
	/// Awake, Start, OnEnable and Update are private, so subclasses that declare their own versions
	/// call these public wrappers to run the base logic.
	/// </summary>
	public void Enemy_Common_Awake () {
		Awake ();
	}

	public void Enemy_Common_Start () {
		Start ();
	}

	public void Common_OnEnable () {
		OnEnable ();
	}

	public void Enemy_Common_Update () {
		Update ();
	}

	public void Hurt (float Damage) {

		Stage_Manager.SendMessage ("ComboText");
		// The integer RandomRange returns 0 to 9, so this branch runs for 2 of 10 values (20%). It
		// shows 1.5–2x the damage and adds a fourth item, 35. Otherwise the number shown is
		// 0.5–1x.
		if (Random.RandomRange (0, 10) < 2) {
			arr.Clear ();
			arr.Add ("normal");
			arr.Add (Damage * Random.RandomRange (1.5f, 2f));
			arr.Add (transform.position);
			arr.Add (35);
			Damage_Value_Manager.SendMessage ("CallDamageValue", arr);
		} else {
			arr.Clear ();
			arr.Add ("normal");
			arr.Add (Damage * Random.RandomRange (0.5f, 1f));
			arr.Add (transform.position);
			Damage_Value_Manager.SendMessage ("CallDamageValue", arr);
		}
		// HP always drops by the unscaled Damage; only the number on screen is randomized.
		HurtMain (Damage);

	}

	/// <summary>
	/// Same split as Hurt but tagged "bot" and without ComboText, so the combo counter is not
	/// advanced.
	/// </summary>
	public void HurtWithoutCombo (float Damage) {

		if (Random.RandomRange (0, 10) < 2) {
			arr.Clear ();
			arr.Add ("bot");
			arr.Add (Damage * Random.RandomRange (1.5f, 2f));
			arr.Add (transform.position);
			arr.Add (35);
			Damage_Value_Manager.SendMessage ("CallDamageValue", arr);
		} else {
			arr.Clear ();
			arr.Add ("bot");
			arr.Add (Damage * Random.RandomRange (0.5f, 1f));
			arr.Add (transform.position);
			Damage_Value_Manager.SendMessage ("CallDamageValue", arr);
		}
		HurtMain (Damage);

	}

	/// <summary>
	/// Same as Hurt except the damage number is tagged "skill".
	/// </summary>
	public void HurtBySkill (float Damage) {

		Stage_Manager.SendMessage ("ComboText");

		if (Random.RandomRange (0, 10) < 2) {
			arr.Clear ();
			arr.Add ("skill");
			arr.Add (Damage * Random.RandomRange (1.5f, 2f));
			arr.Add (transform.position);
			arr.Add (35);
			Damage_Value_Manager.SendMessage ("CallDamageValue", arr);
		} else {
			arr.Clear ();
			arr.Add ("skill");
			arr.Add (Damage * Random.RandomRange (0.5f, 1f));
			arr.Add (transform.position);
			Damage_Value_Manager.SendMessage ("CallDamageValue", arr);
		}
		HurtMain (Damage);


	}

	public void HurtMain (float Damage) {
		// Started by name, so each hit starts a new sprite flash.
		StartCoroutine ("ShowHurtSprite");

		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Blood_001");
		Arr_Ani.Add (transform.position + new Vector3 (0.5f, 0.5f, 1f));
		// Scales the blood effect to half of localScale.x on both axes. The y axis also uses x, so
		// the effect stays square.
		Arr_Ani.Add (new Vector3 (transform.localScale.x * 0.5f, transform.localScale.x * 0.5f, 0f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);

		// A boss is recognised by its parent's name. Each hit is also forwarded to Boss_Manager.
		if (gameObject.transform.parent.gameObject.name.Equals ("Enemy_Boss")) {
			Boss_Manager.SendMessage ("Boss_Hurt", Damage);
		}

		HP = HP - Damage;
		// Zero counts as death. A hit that leaves exactly 0 HP calls Die.
		if (HP <= 0f) {
			Die ();
		}
	}

	public IEnumerator ShowHurtSprite () {
		// The animator is switched off first so it cannot overwrite Hurt_Sprite. Re-enabling it
		// after the short wait lets animation resume.
		GetComponent<Animator> ().enabled = false;
		spriteRenderer.sprite = Hurt_Sprite;
		yield return new WaitForSeconds (0.002f);
		GetComponent<Animator> ().enabled = true;
	}

	public void Blood (ArrayList arr) {

		Blood_Manager.SendMessage ("Make_Blood", arr);
	}

	public void Die () {
		// Adds 1 to the persisted kill counter. GetInt returns 0 when the key is absent, so the
		// first kill stores 1.
		ObscuredPrefs.SetInt ("Kill_Slime_Count", ObscuredPrefs.GetInt ("Kill_Slime_Count") + 1);
		transform.DOKill ();
		// Deactivates the parent and with it this enemy. The rest of Die still runs in this call,
		// but this object's coroutines stop.
		gameObject.transform.parent.gameObject.SetActive (false);
		arr.Clear ();
		arr.Add ("Sound_CoinMonsterDrop");
		Sound_Manager.SendMessage ("CallClip", arr);

		HT.Clear ();
		HT.Add ("Amount", MedalAmount);
		HT.Add ("Position", transform.position);
		Medal_Manager.SendMessage ("MedalDrop", HT);

		if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Relay") || ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			Exp_Manager.SendMessage ("getExp", exp);
		} else {
			// Outside Control, Relay and Duo play types only a fifth of exp is granted, rounded
			// up. Example: exp 7 gives 1.4, which rounds to 2.
			Exp_Manager.SendMessage ("getExp", Mathf.CeilToInt(exp * 0.2f));
		}
		AirStrike_Manager.SendMessage ("getCharge", 1);

		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (transform.position + new Vector3 (0f, 0f, 0f));
		Arr_Ani.Add (transform.localScale);
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);

		if (gameObject.transform.parent.gameObject.name.Equals ("Enemy_Boss")) {
			
			// Started on the item manager's component, so the drop coroutine runs there and not on
			// this object, which is now inactive.
			ITEMMANAGERC.StartCoroutine ("ItemDrop",transform.position);

			Boss_Manager.SendMessage ("IE_Boss_Die");
		}

		DeleteBloodSprite ();

		arr.Clear ();
		// Strips the "Enemy_" prefix from the parent name, for example "Enemy_Boss" becomes
		// "Boss", and sends it with the parent object to Enemy_Manager.
		arr.Add (gameObject.transform.parent.gameObject.name.Replace ("Enemy_", string.Empty));
		arr.Add (gameObject.transform.parent.gameObject);		
		Enemy_Manager.SendMessage ("UncallEnemy", arr);
	}

	public void DeleteBloodSprite () {
		// SetActive(false) does not remove the child, so childCount stays the same and index-based
		// iteration visits every child once.
		for (int n = 0; n < transform.childCount; n++) {
			if (transform.GetChild (n).gameObject.tag == "Hurted_Bullet"  
				|| transform.GetChild (n).gameObject.tag == "Hurted_Blood"
				|| transform.GetChild (n).gameObject.tag == "Dot_Bomb") {
				transform.GetChild (n).gameObject.SetActive (false);
			}
		}
	}

	public void setSliderBar () {
		// The maximum is set before the value so the Slider does not clamp HP against an old
		// maximum.
		Lifebar.maxValue = HP_Max;
		Lifebar.value = HP;
	}

	//슬라임하고 충돌채크
	public virtual void OnTriggerStay2D(Collider2D other) {
		// A hit lands only after more than MeleeAttackDelay seconds since the last one. With a
		// delay of 1.5, a slime in constant contact is hit about every 1.5 s. The damage goes to
		// the collider's parent.
		if (MeleeAttackDelay < MeleeAttackTime && other.tag.Equals ("Slime_Default")) {
			other.transform.parent.SendMessage ("Hurt", damage);
			MeleeAttackTime = 0;
		}
	}
}

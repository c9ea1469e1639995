/*
 * Plays short visual effects by name and reuses their GameObjects through one Stack per effect
 * kind. A caller packs an effect name, a world position and an optional scale, rotation and parent
 * into an ArrayList and passes it to CallAni, which runs IE_CallAni as a coroutine. Each branch of
 * IE_CallAni pops a pooled object or instantiates the matching prefab from
 * Resources/Prefab/Animation, places and activates it, waits a fixed time and then hands the name
 * and object to UncallAni. UncallAni deactivates the object, resets the state some effects change,
 * and pushes it back onto the stack for that name, so later calls reuse it instead of
 * instantiating again. Stacks start empty and never shrink, so each pool grows to the largest
 * number of that effect alive at one time.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

public class Ani_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// One pool per effect name. CallAni pops from the stack that matches the name and UncallAni
	/// pushes back onto it, so an object must always be returned under the same name it was taken
	/// with. An empty stack makes CallAni instantiate a new object. Because Pop takes the newest
	/// entry, the object returned most recently is the one reused first. An object should go back
	/// to its stack only once, or two later calls could pop the same instance.
	/// </summary>
	Stack<GameObject> StackAniBlood001 = new Stack<GameObject> ();
	Stack<GameObject> StackAniDie001 = new Stack<GameObject> ();
	Stack<GameObject> StackAniDefenceByShield = new Stack<GameObject> ();
	Stack<GameObject> StackAniDefenceBySword = new Stack<GameObject> ();
	Stack<GameObject> StackAniShieldPush = new Stack<GameObject> ();
	Stack<GameObject> StackAni_ricochet = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Shotgun = new Stack<GameObject> ();
	Stack<GameObject> StackAni_launcher = new Stack<GameObject> ();
	Stack<GameObject> StackAni_granade = new Stack<GameObject> ();
	Stack<GameObject> StackAni_EnergyField = new Stack<GameObject> ();
	Stack<GameObject> StackAni_AbilityReady = new Stack<GameObject> ();
	Stack<GameObject> StackAni_AbilityDoing = new Stack<GameObject> ();
	Stack<GameObject> StackAni_MedalGold = new Stack<GameObject> ();
	Stack<GameObject> StackAni_MedalSilver = new Stack<GameObject> ();
	Stack<GameObject> StackAni_MedalBronz = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Uzi = new Stack<GameObject> ();
	Stack<GameObject> StackAni_BluePortal_Strike = new Stack<GameObject> ();
	Stack<GameObject> StackAni_BluePortal_Mini_Strike = new Stack<GameObject> ();
	Stack<GameObject> StackAni_WhitePortal_Strike = new Stack<GameObject> ();
	Stack<GameObject> StackAni_RedPortal_Strike = new Stack<GameObject> ();
	Stack<GameObject> StackAni_YellowPortal_Strike = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Dash = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Bazooka_Explo = new Stack<GameObject> ();
	Stack<GameObject> StackAni_splash = new Stack<GameObject> ();
	Stack<GameObject> StackAni_circle = new Stack<GameObject> ();
	Stack<GameObject> StackAni_circle_Red = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Mine = new Stack<GameObject> ();
	Stack<GameObject> StackAni_electricity = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Blue_Laser = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Blue_Mine = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Jump_Smoke = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Dash_Smoke = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Smash = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Smash_Red = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Power = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Arrow_Wind = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Bazooka_After = new Stack<GameObject> ();
	Stack<GameObject> StackAni_ground_explosion = new Stack<GameObject> ();
	Stack<GameObject> StackAni_ice_frost = new Stack<GameObject> ();
	Stack<GameObject> StackAni_ice_Wall = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Dot = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Dot2 = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Dot_Explo = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Dot2_Explo = new Stack<GameObject> ();
	Stack<GameObject> StackAni_DashSword = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Buff_Attack = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Buff_Heal = new Stack<GameObject> ();
	Stack<GameObject> StackAni_PowerUp = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Heal = new Stack<GameObject> ();
	Stack<GameObject> StackAni_Wide_Knockback = new Stack<GameObject> ();

	ArrayList arr = new ArrayList ();
	/// <summary>
	/// Rising counter for the ice wall's SpriteRenderer sorting order. Each ice wall takes the
	/// current value and then increments it, so a wall created later draws over earlier ones. For
	/// example, the first wall gets 0 and the second gets 1. The counter is never reset, and
	/// recycled walls receive a new value each time they are shown.
	/// </summary>
	int Ani_ice_Wall_Sorting_Order = 0;

	/// <summary>
	/// Target the medal effects fly to in their last half second. It is looked up once in Awake, so
	/// the scene needs an active object with this exact name when this component wakes.
	/// </summary>
	GameObject MedalCollectPosition;
	float MedalScale;

	/// <summary>
	/// Runs before any effect can play. The medal branches read MedalCollectPosition.transform, and
	/// that throws if GameObject.Find returned null here because no active object had the name.
	/// </summary>
	public void Awake()
	{
		MedalCollectPosition = GameObject.Find ("MedalCollectPosition");
	}

	/// <summary>
	/// Entry point for every effect. It returns at once, and the effect then plays over later
	/// frames. The string overload of StartCoroutine passes only one argument, so all inputs travel
	/// in a single ArrayList. StopCoroutine("IE_CallAni") would stop every running effect of this
	/// component together. If this component's GameObject is deactivated or destroyed, running
	/// coroutines stop too, and the objects they hold are never pushed back to their pools.
	/// </summary>
	public void CallAni(ArrayList arrAni)
	{
		StartCoroutine("IE_CallAni", arrAni);
	}

	/// <summary>
	/// Reads the packed arguments by position. [0] is the effect name as a string, [1] is the world
	/// position as a Vector3, and the optional [2] scale, [3] Euler angles and [4] parent
	/// GameObject follow. The casts throw if an element has another type. For example, {"Ani_Uzi",
	/// pos} gives scale (0.5, 0.5, 1), angles (0, 0, 0) and a null parent. An optional element can
	/// only be passed if every element before it is also present.
	/// </summary>
	IEnumerator IE_CallAni(ArrayList arrAni)
	{
		var Ani_Name = (string)arrAni [0];
		var Ani_Position = (Vector3)arrAni [1];
		Vector3 Ani_Scale;
		// The default scale halves x and y and leaves z at 1.
		if (arrAni.Count > 2) {
			Ani_Scale = (Vector3)arrAni [2];
		} else {
			Ani_Scale = new Vector3 (0.5f, 0.5f, 1.0f);
		}
		Vector3 Ani_Angle;
		// Only the branches that assign eulerAngles use this value. All other effects keep
		// whatever rotation their object already has.
		if (arrAni.Count > 3) {
			Ani_Angle = (Vector3)arrAni [3];
		} else {
			Ani_Angle = new Vector3 (0.0f, 0.0f, 0.0f);
		}
		GameObject Ani_Object;
		// The parent is needed by the branches that attach the effect to another object. The
		// branches that check it do nothing when it is null.
		if (arrAni.Count > 4) {
			Ani_Object = (GameObject)arrAni [4];
		} else {
			Ani_Object = null;
		}
		// Two-element list in the form UncallAni expects: [0] the name and [1] the object. Each
		// branch fills it only after its wait.
		ArrayList arrUnCallAni = new ArrayList ();

		// A name with no matching case leaves the coroutine with nothing created or shown.
		switch (Ani_Name) {
		// Blood effect. It stays visible for 1 second and is then recycled. UncallAni resets its
		// child animation counter before pooling it.
		case "Ani_Blood_001":

			GameObject ObjectAni;

			// Pool lookup shared by every branch. A stack that is empty means no spare object
			// exists, so a new one is made. Otherwise the most recently returned object is reused.
			if (StackAniBlood001.Count < 1) {
				// The prefab must exist under a Resources folder at Prefab/Animation/<name>. If it
				// does not, Resources.Load returns null and Instantiate throws.
				ObjectAni = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni = (GameObject)StackAniBlood001.Pop ();
			}

			// Position and scale are set before SetActive, so a pooled object never appears for a
			// frame at its old place.
			ObjectAni.transform.position = Ani_Position;
			ObjectAni.transform.localScale = Ani_Scale;
			ObjectAni.SetActive (true);
			

			// WaitForSeconds counts scaled time. While Time.timeScale is 0 the effect stays on
			// screen and is not recycled.
			yield return new WaitForSeconds (1.0f);

			// Clearing first keeps the list at exactly the two entries UncallAni reads.
			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni);

			UncallAni (arrUnCallAni);
			break;

		// Death effect, shown for 3 seconds. UncallAni resets its child counter and renderer, as
		// it does for blood.
		case "Ani_Die_001":

			GameObject ObjectAni_001;

			if (StackAniDie001.Count < 1) {
				ObjectAni_001 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_001 = (GameObject)StackAniDie001.Pop ();
			}

			ObjectAni_001.transform.position = Ani_Position;
			// The child named Ani is placed at the same world point as the root, which discards
			// any offset it kept from its last use. Transform.Find returns null if the prefab has
			// no direct child with that name, and this line would then throw.
			ObjectAni_001.transform.Find ("Ani").position = Ani_Position;
			ObjectAni_001.transform.localScale = Ani_Scale;
			ObjectAni_001.SetActive (true);


			yield return new WaitForSeconds (3.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_001);

			UncallAni (arrUnCallAni);
			break;

		// Shield block effect, shown for 0.5 seconds. Only position and scale are applied, so
		// rotation stays as the prefab or last use left it.
		case "Ani_DefenceByShield":

			GameObject ObjectAni_002;

			if (StackAniDefenceByShield.Count < 1) {
				ObjectAni_002 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_002 = (GameObject)StackAniDefenceByShield.Pop ();
			}

			ObjectAni_002.transform.position = Ani_Position;
			ObjectAni_002.transform.localScale = Ani_Scale;
			ObjectAni_002.SetActive (true);


			yield return new WaitForSeconds (0.5f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_002);

			UncallAni (arrUnCallAni);
			break;

		// Sword block effect, recycled after 0.5 seconds like the shield version.
		case "Ani_DefenceBySword":

			GameObject ObjectAni_003;

			if (StackAniDefenceBySword.Count < 1) {
				ObjectAni_003 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_003 = (GameObject)StackAniDefenceBySword.Pop ();
			}

			ObjectAni_003.transform.position = Ani_Position;
			ObjectAni_003.transform.localScale = Ani_Scale;
			ObjectAni_003.SetActive (true);


			yield return new WaitForSeconds (0.5f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_003);

			UncallAni (arrUnCallAni);
			break;

		// Shield push effect, the shortest of the block effects at 0.3 seconds.
		case "Ani_ShieldPush":

			GameObject ObjectAni_004;

			if (StackAniShieldPush.Count < 1) {
				ObjectAni_004 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_004 = (GameObject)StackAniShieldPush.Pop ();
			}

			ObjectAni_004.transform.position = Ani_Position;
			ObjectAni_004.transform.localScale = Ani_Scale;
			ObjectAni_004.SetActive (true);


			yield return new WaitForSeconds (0.3f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_004);

			UncallAni (arrUnCallAni);
			break;

		// Ricochet effect, shown for 1 second with no rotation applied.
		case "Ani_ricochet":

			GameObject ObjectAni_10;

			if (StackAni_ricochet.Count < 1) {
				ObjectAni_10 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_10 = (GameObject)StackAni_ricochet.Pop ();
			}

			ObjectAni_10.transform.position = Ani_Position;
			ObjectAni_10.transform.localScale = Ani_Scale;
			ObjectAni_10.SetActive (true);


			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_10);

			UncallAni (arrUnCallAni);
			break;

		// Shotgun effect, shown for 0.3 seconds. It is one of the branches that applies the
		// optional angle at index 3.
		case "Ani_Shotgun":
			
			GameObject ObjectAni_11;

			if (StackAni_Shotgun.Count < 1) {
				ObjectAni_11 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_11 = (GameObject)StackAni_Shotgun.Pop ();
			}

			ObjectAni_11.transform.position = Ani_Position;
			ObjectAni_11.transform.localScale = Ani_Scale;
			// eulerAngles is world rotation, so the angle passed in is absolute and does not add
			// to any previous rotation.
			ObjectAni_11.transform.eulerAngles = Ani_Angle;
			ObjectAni_11.SetActive (true);


			yield return new WaitForSeconds (0.3f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_11);

			UncallAni (arrUnCallAni);

			break;

		// Launcher effect, rotated like the shotgun and recycled after 0.4 seconds.
		case "Ani_launcher":

			GameObject ObjectAni_12;

			if (StackAni_launcher.Count < 1) {
				ObjectAni_12 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_12 = (GameObject)StackAni_launcher.Pop ();
			}

			ObjectAni_12.transform.position = Ani_Position;
			ObjectAni_12.transform.localScale = Ani_Scale;
			ObjectAni_12.transform.eulerAngles = Ani_Angle;
			ObjectAni_12.SetActive (true);


			yield return new WaitForSeconds (0.4f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_12);

			UncallAni (arrUnCallAni);

			break;

		// Grenade effect, shown for 1 second without rotation.
		case "Ani_granade":

			GameObject ObjectAni_13;

			if (StackAni_granade.Count < 1) {
				ObjectAni_13 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_13 = (GameObject)StackAni_granade.Pop ();
			}

			ObjectAni_13.transform.position = Ani_Position;
			ObjectAni_13.transform.localScale = Ani_Scale;
			ObjectAni_13.SetActive (true);


			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_13);

			UncallAni (arrUnCallAni);

			break;

		// Energy field that follows a target object. It requires a parent at index 4. Without one,
		// nothing is shown or timed.
		case "Ani_EnergyField":

			GameObject ObjectAni_14;

			if (StackAni_EnergyField.Count < 1) {
				ObjectAni_14 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_14 = (GameObject)StackAni_EnergyField.Pop ();
			}

			// This check runs before anything is shown. A null parent skips both the display and
			// the timed return.
			if (Ani_Object != null) {
				if (ObjectAni_14 != null) {
					ObjectAni_14.transform.position = Ani_Position;
					ObjectAni_14.transform.localScale = Ani_Scale;
					// SetParent keeps the world position and scale by default, so the values set
					// just above stay visible after the object attaches. The object then moves
					// with the parent for 0.8 seconds.
					ObjectAni_14.transform.SetParent (Ani_Object.transform);
					ObjectAni_14.SetActive (true);


					yield return new WaitForSeconds (0.8f);

					arrUnCallAni.Clear ();
					arrUnCallAni.Add (Ani_Name);
					arrUnCallAni.Add (ObjectAni_14);

					UncallAni (arrUnCallAni);
				}
			}

			break;

		// Ability-ready marker with no timer. It stays active and attached until UncallAni is
		// called with "Ani_AbilityReady" and this object. It needs a parent at index 4 and throws
		// without one.
		case "Ani_AbilityReady":

			GameObject ObjectAni_15;

			if (StackAni_AbilityReady.Count < 1) {
				ObjectAni_15 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_15 = (GameObject)StackAni_AbilityReady.Pop ();
			}

			// Instantiate gives clones a "(Clone)" suffix. Assigning the name keeps it equal to
			// Ani_Name for both new and pooled objects.
			ObjectAni_15.name = "Ani_AbilityReady";
			ObjectAni_15.transform.position = Ani_Position;
			ObjectAni_15.transform.localScale = Ani_Scale;
			ObjectAni_15.transform.SetParent (Ani_Object.transform);
			ObjectAni_15.SetActive (true);

			break;

		// Ability-in-progress marker. Like the ready marker, it has no timed return and needs a
		// parent at index 4.
		case "Ani_AbilityDoing":

			GameObject ObjectAni_16;

			if (StackAni_AbilityDoing.Count < 1) {
				ObjectAni_16 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_16 = (GameObject)StackAni_AbilityDoing.Pop ();
			}

			ObjectAni_16.name = "Ani_AbilityDoing";
			ObjectAni_16.transform.position = Ani_Position;
			ObjectAni_16.transform.localScale = Ani_Scale;
			ObjectAni_16.transform.SetParent (Ani_Object.transform);
			ObjectAni_16.SetActive (true);

			break;

		// Gold medal. It is thrown upward by physics, then after 1 second it tweens to
		// MedalCollectPosition while fading out over 0.5 seconds, and is pooled after a total of
		// 1.5 seconds. Silver and bronze follow the same steps with their own prefabs.
		case "Ani_MedalGold":

			GameObject ObjectAni_17;

			if (StackAni_MedalGold.Count < 1) {
				ObjectAni_17 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_17 = (GameObject)StackAni_MedalGold.Pop ();
			}

			MedalScale = UnityEngine.Random.Range (0.5f, 0.5f);

			// Stops any DOTween tweens still running on this transform, such as a DOMove left from
			// the object's previous use, before it is reused.
			ObjectAni_17.transform.DOKill ();
			// A zero-length fade that sets the sprite back to full opacity. A recycled medal comes
			// back from the pool with alpha 0 after its earlier fade-out.
			ObjectAni_17.transform.GetComponent<SpriteRenderer> ().DOFade (1.0f, 0.0f);

			ObjectAni_17.name = "Ani_MedalGold";
			ObjectAni_17.transform.position = Ani_Position;
			ObjectAni_17.transform.localScale = Ani_Scale;
			ObjectAni_17.SetActive(true);
			// The integer Random.Range excludes its upper bound, so x is in -100..99 and y in
			// 500..999. For example, (-40, 750) sends the medal up and slightly left. The prefab
			// must carry a Rigidbody2D for this call to work.
			ObjectAni_17.GetComponent<Rigidbody2D> ().AddForce (new Vector2(UnityEngine.Random.Range(-100, 100), UnityEngine.Random.Range(500, 1000)));
			yield return new WaitForSeconds (1.0f);

			// The move and the fade both last 0.5 seconds and run together, so the medal shrinks
			// into view of the collect point while vanishing.
			ObjectAni_17.transform.DOMove (MedalCollectPosition.transform.position, 0.5f);
			ObjectAni_17.transform.GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.5f);

			// This wait matches the tween length, so the medal is deactivated once the fade has
			// finished.
			yield return new WaitForSeconds (0.5f);
			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_17);

			UncallAni (arrUnCallAni);

			break;
		
		// Silver medal. It follows the same throw, fly and fade steps as gold, with its own stack
		// and prefab.
		case "Ani_MedalSilver":

			GameObject ObjectAni_18;

			if (StackAni_MedalSilver.Count < 1) {
				ObjectAni_18 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_18 = (GameObject)StackAni_MedalSilver.Pop ();
			}

			MedalScale = UnityEngine.Random.Range (0.5f, 0.5f);
			ObjectAni_18.transform.DOKill ();
			ObjectAni_18.transform.GetComponent<SpriteRenderer> ().DOFade (1.0f, 0.0f);

			ObjectAni_18.name = "Ani_MedalSilver";
			ObjectAni_18.transform.position = Ani_Position;
			ObjectAni_18.transform.localScale = Ani_Scale;
			ObjectAni_18.SetActive(true);
			ObjectAni_18.GetComponent<Rigidbody2D> ().AddForce (new Vector2(UnityEngine.Random.Range(-100, 100), UnityEngine.Random.Range(500, 1000)));

			yield return new WaitForSeconds (1.0f);

			ObjectAni_18.transform.DOMove (MedalCollectPosition.transform.position, 0.5f);
			ObjectAni_18.transform.GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.5f);

			yield return new WaitForSeconds (0.5f);
			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_18);

			UncallAni (arrUnCallAni);

			break;
		
		// Bronze medal, the same as gold and silver apart from its stack and prefab.
		case "Ani_MedalBronz":

			GameObject ObjectAni_19;

			if (StackAni_MedalBronz.Count < 1) {
				ObjectAni_19 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_19 = (GameObject)StackAni_MedalBronz.Pop ();
			}

			MedalScale = UnityEngine.Random.Range (0.5f, 0.5f);
			ObjectAni_19.transform.DOKill ();
			ObjectAni_19.transform.GetComponent<SpriteRenderer> ().DOFade (1.0f, 0.0f);

			ObjectAni_19.name = "Ani_MedalBronz";
			ObjectAni_19.transform.position = Ani_Position;
			ObjectAni_19.transform.localScale = Ani_Scale;
			ObjectAni_19.SetActive(true);
			ObjectAni_19.GetComponent<Rigidbody2D> ().AddForce (new Vector2(UnityEngine.Random.Range(-100, 100), UnityEngine.Random.Range(500, 1000)));

			yield return new WaitForSeconds (1.0f);

			ObjectAni_19.transform.DOMove (MedalCollectPosition.transform.position, 0.5f);
			ObjectAni_19.transform.GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.5f);

			yield return new WaitForSeconds (0.5f);
			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_19);

			UncallAni (arrUnCallAni);

			break;

		// Uzi effect, rotated by the given angle and shown for only 0.1 seconds.
		case "Ani_Uzi":
			
			GameObject ObjectAni_20;

			if (StackAni_Uzi.Count < 1) {
				ObjectAni_20 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_20 = (GameObject)StackAni_Uzi.Pop ();
			}

			ObjectAni_20.transform.position = Ani_Position;
			ObjectAni_20.transform.localScale = Ani_Scale;
			ObjectAni_20.transform.eulerAngles = Ani_Angle;
			ObjectAni_20.SetActive (true);


			// The short 0.1-second wait means rapid calls keep several objects alive at once, and
			// the pool grows to match.
			yield return new WaitForSeconds (0.1f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_20);

			UncallAni (arrUnCallAni);

			break;

		// Blue portal strike, shown with no timer. It stays active until UncallAni is called with
		// this name and object. The four other portal strike branches below work the same way.
		case "Ani_BluePortal_Strike":

			GameObject ObjectAni_21;

			if (StackAni_BluePortal_Strike.Count < 1) {
				ObjectAni_21 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_21 = (GameObject)StackAni_BluePortal_Strike.Pop ();
			}

			// Clones are renamed so the object's name is exactly the effect name.
			ObjectAni_21.name = "Ani_BluePortal_Strike";
			ObjectAni_21.transform.position = Ani_Position;
			ObjectAni_21.transform.localScale = Ani_Scale;
			ObjectAni_21.transform.eulerAngles = Ani_Angle;
			ObjectAni_21.SetActive (true);

			break;

		// Small blue portal strike. It is placed, rotated and left active, with no return in this
		// branch.
		case "Ani_BluePortal_Mini_Strike":

			GameObject ObjectAni_22;

			if (StackAni_BluePortal_Mini_Strike.Count < 1) {
				ObjectAni_22 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_22 = (GameObject)StackAni_BluePortal_Mini_Strike.Pop ();
			}

			ObjectAni_22.name = "Ani_BluePortal_Mini_Strike";
			ObjectAni_22.transform.position = Ani_Position;
			ObjectAni_22.transform.localScale = Ani_Scale;
			ObjectAni_22.transform.eulerAngles = Ani_Angle;
			ObjectAni_22.SetActive (true);

			break;

		// White portal strike, left active with no timed return, like the other strikes.
		case "Ani_WhitePortal_Strike":
			
			GameObject ObjectAni_23;

			if (StackAni_WhitePortal_Strike.Count < 1) {
				ObjectAni_23 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_23 = (GameObject)StackAni_WhitePortal_Strike.Pop ();
			}

			ObjectAni_23.name = "Ani_WhitePortal_Strike";
			ObjectAni_23.transform.position = Ani_Position;
			ObjectAni_23.transform.localScale = Ani_Scale;
			ObjectAni_23.transform.eulerAngles = Ani_Angle;
			ObjectAni_23.SetActive (true);

			break;

		// Yellow portal strike, placed and rotated with no timed return.
		case "Ani_YellowPortal_Strike":

			GameObject ObjectAni_24;

			if (StackAni_YellowPortal_Strike.Count < 1) {
				ObjectAni_24 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_24 = (GameObject)StackAni_YellowPortal_Strike.Pop ();
			}

			ObjectAni_24.name = "Ani_YellowPortal_Strike";
			ObjectAni_24.transform.position = Ani_Position;
			ObjectAni_24.transform.localScale = Ani_Scale;
			ObjectAni_24.transform.eulerAngles = Ani_Angle;
			ObjectAni_24.SetActive (true);

			break;

		// Red portal strike. It is placed, rotated and left active until UncallAni gets it back.
		case "Ani_RedPortal_Strike":

			GameObject ObjectAni_25;

			if (StackAni_RedPortal_Strike.Count < 1) {
				ObjectAni_25 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_25 = (GameObject)StackAni_RedPortal_Strike.Pop ();
			}

			ObjectAni_25.name = "Ani_RedPortal_Strike";
			ObjectAni_25.transform.position = Ani_Position;
			ObjectAni_25.transform.localScale = Ani_Scale;
			ObjectAni_25.transform.eulerAngles = Ani_Angle;
			ObjectAni_25.SetActive (true);

			break;

		// Dash effect, rotated by the given angle and recycled after 1 second.
		case "Ani_Dash":

			GameObject ObjectAni_26;

			if (StackAni_Dash.Count < 1) {
				ObjectAni_26 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_26 = (GameObject)StackAni_Dash.Pop ();
			}

			ObjectAni_26.name = "Ani_Dash";
			ObjectAni_26.transform.position = Ani_Position;
			ObjectAni_26.transform.localScale = Ani_Scale;
			ObjectAni_26.transform.eulerAngles = Ani_Angle;
			ObjectAni_26.SetActive (true);


			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_26);

			UncallAni (arrUnCallAni);

			break;

		// Bazooka explosion, shown for 0.5 seconds without rotation.
		case "Ani_Bazooka_Explo":

			GameObject ObjectAni_28;

			if (StackAni_Bazooka_Explo.Count < 1) {
				ObjectAni_28 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_28 = (GameObject)StackAni_Bazooka_Explo.Pop ();
			}

			ObjectAni_28.name = "Ani_Bazooka_Explo";
			ObjectAni_28.transform.position = Ani_Position;
			ObjectAni_28.transform.localScale = Ani_Scale;
			ObjectAni_28.SetActive (true);


			yield return new WaitForSeconds (0.5f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_28);

			UncallAni (arrUnCallAni);

			break;

		// Splash, one of the shortest effects at 0.1 seconds.
		case "Ani_splash":

			GameObject ObjectAni_29;

			if (StackAni_splash.Count < 1) {
				ObjectAni_29 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_29 = (GameObject)StackAni_splash.Pop ();
			}

			ObjectAni_29.name = "Ani_splash";
			ObjectAni_29.transform.position = Ani_Position;
			ObjectAni_29.transform.localScale = Ani_Scale;
			ObjectAni_29.SetActive (true);


			yield return new WaitForSeconds (0.1f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_29);

			UncallAni (arrUnCallAni);

			break;

		// Circle effect, pooled after 0.2 seconds.
		case "Ani_circle":

			GameObject ObjectAni_30;

			if (StackAni_circle.Count < 1) {
				ObjectAni_30 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_30 = (GameObject)StackAni_circle.Pop ();
			}

			ObjectAni_30.name = "Ani_circle";
			ObjectAni_30.transform.position = Ani_Position;
			ObjectAni_30.transform.localScale = Ani_Scale;
			ObjectAni_30.SetActive (true);


			yield return new WaitForSeconds (0.2f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_30);

			UncallAni (arrUnCallAni);

			break;

		// Red circle. It uses its own stack and prefab but the same 0.2-second timing as the
		// circle.
		case "Ani_circle_Red":

			GameObject ObjectAni_31;

			if (StackAni_circle_Red.Count < 1) {
				ObjectAni_31 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_31 = (GameObject)StackAni_circle_Red.Pop ();
			}

			ObjectAni_31.name = "Ani_circle_Red";
			ObjectAni_31.transform.position = Ani_Position;
			ObjectAni_31.transform.localScale = Ani_Scale;
			ObjectAni_31.SetActive (true);


			yield return new WaitForSeconds (0.2f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_31);

			UncallAni (arrUnCallAni);

			break;

		// Mine effect, shown for 1 second.
		case "Ani_Mine":

			GameObject ObjectAni_32;

			if (StackAni_Mine.Count < 1) {
				ObjectAni_32 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_32 = (GameObject)StackAni_Mine.Pop ();
			}

			ObjectAni_32.name = "Ani_Mine";
			ObjectAni_32.transform.position = Ani_Position;
			ObjectAni_32.transform.localScale = Ani_Scale;
			ObjectAni_32.SetActive (true);


			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_32);

			UncallAni (arrUnCallAni);

			break;

		// Electricity effect. At 3 seconds it ties with the death effect as the longest fixed
		// display.
		case "Ani_electricity":

			GameObject ObjectAni_33;

			if (StackAni_electricity.Count < 1) {
				ObjectAni_33 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_33 = (GameObject)StackAni_electricity.Pop ();
			}

			ObjectAni_33.name = "Ani_electricity";
			ObjectAni_33.transform.position = Ani_Position;
			ObjectAni_33.transform.localScale = Ani_Scale;
			ObjectAni_33.SetActive (true);


			yield return new WaitForSeconds (3.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_33);

			UncallAni (arrUnCallAni);

			break;

		// Blue laser, shown for 1 second with no rotation applied.
		case "Ani_Blue_Laser":

			GameObject ObjectAni_34;

			if (StackAni_Blue_Laser.Count < 1) {
				ObjectAni_34 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_34 = (GameObject)StackAni_Blue_Laser.Pop ();
			}

			ObjectAni_34.name = "Ani_Blue_Laser";
			ObjectAni_34.transform.position = Ani_Position;
			ObjectAni_34.transform.localScale = Ani_Scale;
			ObjectAni_34.SetActive (true);


			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_34);

			UncallAni (arrUnCallAni);

			break;

		// Blue mine effect, recycled after 1 second.
		case "Ani_Blue_Mine":

			GameObject ObjectAni_35;

			if (StackAni_Blue_Mine.Count < 1) {
				ObjectAni_35 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_35 = (GameObject)StackAni_Blue_Mine.Pop ();
			}

			ObjectAni_35.name = "Ani_Blue_Mine";
			ObjectAni_35.transform.position = Ani_Position;
			ObjectAni_35.transform.localScale = Ani_Scale;
			ObjectAni_35.SetActive (true);


			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_35);

			UncallAni (arrUnCallAni);

			break;

		// Jump smoke, shown for 1 second at the given position.
		case "Ani_Jump_Smoke":

			GameObject ObjectAni_36;

			if (StackAni_Jump_Smoke.Count < 1) {
				ObjectAni_36 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_36 = (GameObject)StackAni_Jump_Smoke.Pop ();
			}

			ObjectAni_36.name = "Ani_Jump_Smoke";
			ObjectAni_36.transform.position = Ani_Position;
			ObjectAni_36.transform.localScale = Ani_Scale;
			ObjectAni_36.SetActive (true);

			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_36);

			UncallAni (arrUnCallAni);

			break;

		// Dash smoke, recycled after 1 second like the jump smoke.
		case "Ani_Dash_Smoke":

			GameObject ObjectAni_37;

			if (StackAni_Dash_Smoke.Count < 1) {
				ObjectAni_37 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_37 = (GameObject)StackAni_Dash_Smoke.Pop ();
			}

			ObjectAni_37.name = "Ani_Dash_Smoke";
			ObjectAni_37.transform.position = Ani_Position;
			ObjectAni_37.transform.localScale = Ani_Scale;
			ObjectAni_37.SetActive (true);
			
			yield return new WaitForSeconds (1.0f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_37);

			UncallAni (arrUnCallAni);

			break;

		// Smash effect, shown for 0.4 seconds.
		case "Ani_Smash":

			GameObject ObjectAni_38;

			if (StackAni_Smash.Count < 1) {
				ObjectAni_38 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_38 = (GameObject)StackAni_Smash.Pop ();
			}

			ObjectAni_38.name = "Ani_Smash";
			ObjectAni_38.transform.position = Ani_Position;
			ObjectAni_38.transform.localScale = Ani_Scale;
			ObjectAni_38.SetActive (true);


			yield return new WaitForSeconds (0.4f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_38);

			UncallAni (arrUnCallAni);

			break;

		// Red smash. It only plays when the stored EffectDown setting is below 1.
		case "Ani_Smash_Red":

			// ObscuredPrefs is the anti-cheat library's stored-preference API. With a value of 1
			// or more, no object is popped or created and the case ends at once.
			if (ObscuredPrefs.GetInt ("EffectDown") < 1) {
				GameObject ObjectAni_39;

				if (StackAni_Smash_Red.Count < 1) {
					ObjectAni_39 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
				} else {
					ObjectAni_39 = (GameObject)StackAni_Smash_Red.Pop ();
				}

				ObjectAni_39.name = "Ani_Smash_Red";
				ObjectAni_39.transform.position = Ani_Position;
				ObjectAni_39.transform.localScale = Ani_Scale;
				ObjectAni_39.SetActive (true);


				yield return new WaitForSeconds (0.4f);

				arrUnCallAni.Clear ();
				arrUnCallAni.Add (Ani_Name);
				arrUnCallAni.Add (ObjectAni_39);

				UncallAni (arrUnCallAni);
			}

			break;

		// Power effect, recycled after 0.8 seconds.
		case "Ani_Power":

			GameObject ObjectAni_40;

			if (StackAni_Power.Count < 1) {
				ObjectAni_40 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_40 = (GameObject)StackAni_Power.Pop ();
			}

			ObjectAni_40.name = "Ani_Power";
			ObjectAni_40.transform.position = Ani_Position;
			ObjectAni_40.transform.localScale = Ani_Scale;
			ObjectAni_40.SetActive (true);


			yield return new WaitForSeconds (0.8f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_40);

			UncallAni (arrUnCallAni);

			break;

		// Arrow wind effect, shown for 0.8 seconds.
		case "Ani_Arrow_Wind":

			GameObject ObjectAni_41;

			if (StackAni_Arrow_Wind.Count < 1) {
				ObjectAni_41 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_41 = (GameObject)StackAni_Arrow_Wind.Pop ();
			}

			ObjectAni_41.name = "Ani_Arrow_Wind";
			ObjectAni_41.transform.position = Ani_Position;
			ObjectAni_41.transform.localScale = Ani_Scale;
			ObjectAni_41.SetActive (true);


			yield return new WaitForSeconds (0.8f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_41);

			UncallAni (arrUnCallAni);

			break;

		// Ground explosion, rotated by the given angle and pooled after 0.3 seconds.
		case "Ani_ground_explosion":

			GameObject ObjectAni_7;

			if (StackAni_ground_explosion.Count < 1) {
				ObjectAni_7 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_7 = (GameObject)StackAni_ground_explosion.Pop ();
			}

			ObjectAni_7.name = "Ani_ground_explosion";
			ObjectAni_7.transform.position = Ani_Position;
			ObjectAni_7.transform.localScale = Ani_Scale;
			ObjectAni_7.transform.eulerAngles = Ani_Angle;
			ObjectAni_7.SetActive (true);


			yield return new WaitForSeconds (0.3f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_7);

			UncallAni (arrUnCallAni);

			break;

		// Ice frost, rotated and shown for 0.2 seconds.
		case "Ani_ice_frost":

			GameObject ObjectAni_42;

			if (StackAni_ice_frost.Count < 1) {
				ObjectAni_42 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_42 = (GameObject)StackAni_ice_frost.Pop ();
			}

			ObjectAni_42.name = "Ani_ice_frost";
			ObjectAni_42.transform.position = Ani_Position;
			ObjectAni_42.transform.localScale = Ani_Scale;
			ObjectAni_42.transform.eulerAngles = Ani_Angle;
			ObjectAni_42.SetActive (true);

			yield return new WaitForSeconds (0.2f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_42);

			UncallAni (arrUnCallAni);

			break;

		// Ice wall. It appears fully opaque on top of earlier walls, stays for 1 second, fades out
		// over 0.5 seconds and is pooled 1.5 seconds after the call.
		case "Ani_ice_Wall":

			GameObject ObjectAni_43;

			if (StackAni_ice_Wall.Count < 1) {
				ObjectAni_43 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_43 = (GameObject)StackAni_ice_Wall.Pop ();
			}

			ObjectAni_43.name = "Ani_ice_Wall";
			ObjectAni_43.transform.position = Ani_Position;
			ObjectAni_43.transform.localScale = Ani_Scale;
			ObjectAni_43.transform.eulerAngles = Ani_Angle;
			// This zero-length fade restores full opacity. A recycled wall comes back with alpha 0
			// after its last fade-out.
			ObjectAni_43.transform.GetComponent<SpriteRenderer> ().DOFade (1.0f, 0.0f);
			// The shared counter is read before it increments, so each wall gets a distinct order.
			// For example, three quick calls produce 0, 1 and 2, and the third draws on top.
			ObjectAni_43.transform.GetComponent<SpriteRenderer> ().sortingOrder = Ani_ice_Wall_Sorting_Order;
			Ani_ice_Wall_Sorting_Order++;
			ObjectAni_43.SetActive (true);


			yield return new WaitForSeconds (1f);

			// The fade runs over the same 0.5 seconds as the next wait, so the wall is invisible
			// when it is deactivated.
			ObjectAni_43.transform.GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.5f);

			yield return new WaitForSeconds (0.5f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_43);

			UncallAni (arrUnCallAni);

			break;

		// Dot effect, rotated and recycled after 0.22 seconds.
		case "Ani_Dot":

			GameObject ObjectAni_44;

			if (StackAni_Dot.Count < 1) {
				ObjectAni_44 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_44 = (GameObject)StackAni_Dot.Pop ();
			}

			ObjectAni_44.name = "Ani_Dot";
			ObjectAni_44.transform.position = Ani_Position;
			ObjectAni_44.transform.localScale = Ani_Scale;
			ObjectAni_44.transform.eulerAngles = Ani_Angle;
			ObjectAni_44.SetActive (true);


			yield return new WaitForSeconds (0.22f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_44);

			UncallAni (arrUnCallAni);

			break;

		// Second dot variant, with the same 0.22-second timing and rotation as Ani_Dot.
		case "Ani_Dot2":

			GameObject ObjectAni_45;

			if (StackAni_Dot2.Count < 1) {
				ObjectAni_45 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_45 = (GameObject)StackAni_Dot2.Pop ();
			}

			ObjectAni_45.name = "Ani_Dot2";
			ObjectAni_45.transform.position = Ani_Position;
			ObjectAni_45.transform.localScale = Ani_Scale;
			ObjectAni_45.transform.eulerAngles = Ani_Angle;
			ObjectAni_45.SetActive (true);


			yield return new WaitForSeconds (0.22f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_45);

			UncallAni (arrUnCallAni);

			break;

		// Dash sword, rotated by the given angle and shown for 0.4 seconds.
		case "Ani_DashSword":

			GameObject ObjectAni_46;

			if (StackAni_DashSword.Count < 1) {
				ObjectAni_46 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_46 = (GameObject)StackAni_DashSword.Pop ();
			}

			ObjectAni_46.name = "Ani_DashSword";
			ObjectAni_46.transform.position = Ani_Position;
			ObjectAni_46.transform.localScale = Ani_Scale;
			ObjectAni_46.transform.eulerAngles = Ani_Angle;
			ObjectAni_46.SetActive (true);


			yield return new WaitForSeconds (0.4f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_46);

			UncallAni (arrUnCallAni);


			break;
	
		// Dot explosion, rotated and pooled after 0.7 seconds.
		case "Ani_Dot_Explo":

			GameObject ObjectAni_47;

			if (StackAni_Dot_Explo.Count < 1) {
				ObjectAni_47 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_47 = (GameObject)StackAni_Dot_Explo.Pop ();
			}

			ObjectAni_47.name = "Ani_Dot_Explo";
			ObjectAni_47.transform.position = Ani_Position;
			ObjectAni_47.transform.localScale = Ani_Scale;
			ObjectAni_47.transform.eulerAngles = Ani_Angle;
			ObjectAni_47.SetActive (true);


			yield return new WaitForSeconds (0.7f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_47);

			UncallAni (arrUnCallAni);


			break;

		// Second dot explosion variant, with the same 0.7-second timing.
		case "Ani_Dot2_Explo":

			GameObject ObjectAni_48;

			if (StackAni_Dot2_Explo.Count < 1) {
				ObjectAni_48 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_48 = (GameObject)StackAni_Dot2_Explo.Pop ();
			}

			ObjectAni_48.name = "Ani_Dot2_Explo";
			ObjectAni_48.transform.position = Ani_Position;
			ObjectAni_48.transform.localScale = Ani_Scale;
			ObjectAni_48.transform.eulerAngles = Ani_Angle;
			ObjectAni_48.SetActive (true);


			yield return new WaitForSeconds (0.7f);

			arrUnCallAni.Clear ();
			arrUnCallAni.Add (Ani_Name);
			arrUnCallAni.Add (ObjectAni_48);

			UncallAni (arrUnCallAni);


			break;

		// Attack buff that attaches to a target for 0.5 seconds. It requires a parent at index 4.
		// The heal buff, power-up, heal and wide knockback branches below use the same
		// detach-place-attach order.
		case "Ani_Buff_Attack":

			GameObject ObjectAni_49;

			if (StackAni_Buff_Attack.Count < 1) {
				ObjectAni_49 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_49 = (GameObject)StackAni_Buff_Attack.Pop ();
			}

			// Both the parent and the popped object must be non-null. A destroyed Unity object
			// compares equal to null here.
			if (Ani_Object != null) {
				if (ObjectAni_49 != null) {
					// Detaching first makes the position and scale below world values rather than
					// values relative to a previous parent. SetParent with its default then keeps
					// that world pose when attaching to the new target.
					ObjectAni_49.transform.SetParent (null);
					ObjectAni_49.transform.position = Ani_Position;
					ObjectAni_49.transform.localScale = Ani_Scale;
					ObjectAni_49.transform.SetParent (Ani_Object.transform);
					ObjectAni_49.SetActive (true);


					// While the object is attached it follows the target. If the target is
					// destroyed before the wait ends, the child is destroyed with it, and the null
					// check in UncallAni skips it.
					yield return new WaitForSeconds (0.5f);

					arrUnCallAni.Clear ();
					arrUnCallAni.Add (Ani_Name);
					arrUnCallAni.Add (ObjectAni_49);

					UncallAni (arrUnCallAni);
				}
			}

			break;

		// Heal buff, attached to the target at index 4 for 0.5 seconds in the same way as the
		// attack buff.
		case "Ani_Buff_Heal":

			GameObject ObjectAni_50;

			if (StackAni_Buff_Heal.Count < 1) {
				ObjectAni_50 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_50 = (GameObject)StackAni_Buff_Heal.Pop ();
			}

			if (Ani_Object != null) {
				if (ObjectAni_50 != null) {
					ObjectAni_50.transform.SetParent (null);
					ObjectAni_50.transform.position = Ani_Position;
					ObjectAni_50.transform.localScale = Ani_Scale;
					ObjectAni_50.transform.SetParent (Ani_Object.transform);
					ObjectAni_50.SetActive (true);


					yield return new WaitForSeconds (0.5f);

					arrUnCallAni.Clear ();
					arrUnCallAni.Add (Ani_Name);
					arrUnCallAni.Add (ObjectAni_50);

					UncallAni (arrUnCallAni);
				}
			}

			break;

		// Power-up effect, attached to the target for 0.5 seconds. Nothing happens without a
		// parent.
		case "Ani_PowerUp":

			GameObject ObjectAni_51;

			if (StackAni_PowerUp.Count < 1) {
				ObjectAni_51 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_51 = (GameObject)StackAni_PowerUp.Pop ();
			}

			if (Ani_Object != null) {
				if (ObjectAni_51 != null) {
					ObjectAni_51.transform.SetParent (null);
					ObjectAni_51.transform.position = Ani_Position;
					ObjectAni_51.transform.localScale = Ani_Scale;
					ObjectAni_51.transform.SetParent (Ani_Object.transform);
					ObjectAni_51.SetActive (true);


					yield return new WaitForSeconds (0.5f);

					arrUnCallAni.Clear ();
					arrUnCallAni.Add (Ani_Name);
					arrUnCallAni.Add (ObjectAni_51);

					UncallAni (arrUnCallAni);
				}
			}

			break;

		// Heal effect. It follows the target at index 4 for 0.5 seconds, then goes back to its
		// pool.
		case "Ani_Heal":

			GameObject ObjectAni_52;

			if (StackAni_Heal.Count < 1) {
				ObjectAni_52 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_52 = (GameObject)StackAni_Heal.Pop ();
			}

			if (Ani_Object != null) {
				if (ObjectAni_52 != null) {
					ObjectAni_52.transform.SetParent (null);
					ObjectAni_52.transform.position = Ani_Position;
					ObjectAni_52.transform.localScale = Ani_Scale;
					ObjectAni_52.transform.SetParent (Ani_Object.transform);
					ObjectAni_52.SetActive (true);


					yield return new WaitForSeconds (0.5f);

					arrUnCallAni.Clear ();
					arrUnCallAni.Add (Ani_Name);
					arrUnCallAni.Add (ObjectAni_52);

					UncallAni (arrUnCallAni);
				}
			}

			break;

		// Wide knockback. Unlike the other attached effects, it also applies the rotation from
		// index 3, and it stays attached for 0.3 seconds.
		case "Ani_Wide_Knockback":

			GameObject ObjectAni_53;

			if (StackAni_Wide_Knockback.Count < 1) {
				ObjectAni_53 = Instantiate (Resources.Load ("Prefab/Animation/" + Ani_Name)) as GameObject;
			} else {
				ObjectAni_53 = (GameObject)StackAni_Wide_Knockback.Pop ();
			}

			if (Ani_Object != null) {
				if (ObjectAni_53 != null) {
					ObjectAni_53.transform.SetParent (null);
					ObjectAni_53.transform.position = Ani_Position;
					ObjectAni_53.transform.localScale = Ani_Scale;
					// The world rotation is set while detached, and SetParent then keeps it after
					// attaching.
					ObjectAni_53.transform.eulerAngles = Ani_Angle;
					ObjectAni_53.transform.SetParent (Ani_Object.transform);
					ObjectAni_53.SetActive (true);


					yield return new WaitForSeconds (0.3f);

					arrUnCallAni.Clear ();
					arrUnCallAni.Add (Ani_Name);
					arrUnCallAni.Add (ObjectAni_53);

					UncallAni (arrUnCallAni);
				}
			}

			break;

		}

	}

	/// <summary>
	/// Returns an effect object to the pool named by [0]. [1] is the object, and the name alone
	/// picks the stack, so it must match the name the object was taken with. IE_CallAni calls this
	/// after each timed effect. Effects with no timer, such as the ability markers and portal
	/// strikes, only come back when this is called with their name and object.
	/// </summary>
	public void UncallAni(ArrayList arrUnCallAni) {

		var Ani_Name = (string)arrUnCallAni [0];
		var Ani_Object = (GameObject)arrUnCallAni [1];
		// A name with no case leaves the object active and outside every pool.
		switch (Ani_Name) {
		case "Ani_Blood_001":

			// The blood child's frame counter is set back to 0 and its renderer re-enabled, so the
			// next pop starts from the same state. This needs a direct child named Ani that
			// carries both components.
			Ani_Blood_001_Cntr AniBlood001 = Ani_Object.transform.Find ("Ani").GetComponent<Ani_Blood_001_Cntr> ();
			AniBlood001.Animation_Count = 0;
			Ani_Object.transform.Find ("Ani").GetComponent<SpriteRenderer> ().enabled = true;
			// Deactivation happens before the push, so a pooled object is never visible while it
			// waits in a stack.
			Ani_Object.SetActive (false);
			StackAniBlood001.Push (Ani_Object);
			break;

		// Death effect reset. It mirrors the blood reset using the Ani_Die_001_Cntr component on
		// the same Ani child.
		case "Ani_Die_001":

			Ani_Die_001_Cntr AniDie001 = Ani_Object.transform.Find ("Ani").GetComponent<Ani_Die_001_Cntr> ();
			AniDie001.Animation_Count = 0;
			Ani_Object.transform.Find ("Ani").GetComponent<SpriteRenderer> ().enabled = true;
			Ani_Object.SetActive (false);
			StackAniDie001.Push (Ani_Object);
			break;

		// Most effects need no reset. Whatever CallAni sets on reuse, such as position, scale and
		// sometimes rotation or name, is overwritten on the next pop.
		case "Ani_DefenceByShield":

			Ani_Object.SetActive (false);
			StackAniDefenceByShield.Push (Ani_Object);
			break;

		case "Ani_DefenceBySword":

			Ani_Object.SetActive (false);
			StackAniDefenceBySword.Push (Ani_Object);
			break;

		case "Ani_ShieldPush":

			Ani_Object.SetActive (false);
			StackAniShieldPush.Push (Ani_Object);
			break;

		case "Ani_ricochet":

			Ani_Object.SetActive (false);
			StackAni_ricochet.Push (Ani_Object);
			break;

		case "Ani_Shotgun":

			Ani_Object.SetActive (false);
			StackAni_Shotgun.Push (Ani_Object);
			break;

		case "Ani_launcher":

			Ani_Object.SetActive (false);
			StackAni_launcher.Push (Ani_Object);
			break;

		case "Ani_granade":

			Ani_Object.SetActive (false);
			StackAni_granade.Push (Ani_Object);
			break;

		// Energy field objects are checked for null. When the target they were attached to has
		// been destroyed, the object is gone too, and Unity's null comparison reports it as null.
		case "Ani_EnergyField":

			// Skipping a destroyed object keeps dead references out of the stack, so a later pop
			// always gets a usable object.
			if (Ani_Object != null) {
				Ani_Object.SetActive (false);
				StackAni_EnergyField.Push (Ani_Object);
			}
			break;

		// Ability markers are deactivated and pooled while still attached to their last parent.
		// CallAni re-parents them on the next use.
		case "Ani_AbilityReady":

			Ani_Object.SetActive (false);
			StackAni_AbilityReady.Push (Ani_Object);
			break;

		case "Ani_AbilityDoing":

			Ani_Object.SetActive (false);
			StackAni_AbilityDoing.Push (Ani_Object);
			break;

		// The medal's alpha is left at 0 and its tweens have finished by now. The next pop
		// restores opacity with DOKill and a zero-length fade.
		case "Ani_MedalGold":

			Ani_Object.SetActive (false);
			StackAni_MedalGold.Push (Ani_Object);
			break;
		
		case "Ani_MedalSilver":

			Ani_Object.SetActive (false);
			StackAni_MedalSilver.Push (Ani_Object);
			break;
		
		case "Ani_MedalBronz":

			Ani_Object.SetActive (false);
			StackAni_MedalBronz.Push (Ani_Object);
			break;

		// Uzi objects return after only 0.1 seconds, so this stack is refilled often during
		// sustained fire.
		case "Ani_Uzi":

			Ani_Object.SetActive (false);
			StackAni_Uzi.Push (Ani_Object);
			break;

		// Portal strikes only reach this point through an outside call, since CallAni never
		// schedules their return.
		case "Ani_BluePortal_Strike":

			Ani_Object.SetActive (false);
			StackAni_BluePortal_Strike.Push (Ani_Object);
			break;

		case "Ani_BluePortal_Mini_Strike":

			Ani_Object.SetActive (false);
			StackAni_BluePortal_Mini_Strike.Push (Ani_Object);
			break;

		case "Ani_WhitePortal_Strike":

			Ani_Object.SetActive (false);
			StackAni_WhitePortal_Strike.Push (Ani_Object);
			break;

		case "Ani_YellowPortal_Strike":

			Ani_Object.SetActive (false);
			StackAni_YellowPortal_Strike.Push (Ani_Object);
			break;

		case "Ani_RedPortal_Strike":

			Ani_Object.SetActive (false);
			StackAni_RedPortal_Strike.Push (Ani_Object);
			break;

		// Dash objects keep their last rotation in the pool. CallAni sets eulerAngles again on
		// each use.
		case "Ani_Dash":

			Ani_Object.SetActive (false);
			StackAni_Dash.Push (Ani_Object);
			break;

		case "Ani_Bazooka_Explo":

			Ani_Object.SetActive (false);
			StackAni_Bazooka_Explo.Push (Ani_Object);
			break;

		case "Ani_splash":

			Ani_Object.SetActive (false);
			StackAni_splash.Push (Ani_Object);
			break;

		case "Ani_circle":

			Ani_Object.SetActive (false);
			StackAni_circle.Push (Ani_Object);
			break;

		case "Ani_circle_Red":

			Ani_Object.SetActive (false);
			StackAni_circle_Red.Push (Ani_Object);
			break;

		case "Ani_Mine":

			Ani_Object.SetActive (false);
			StackAni_Mine.Push (Ani_Object);
			break;

		case "Ani_electricity":

			Ani_Object.SetActive (false);
			StackAni_electricity.Push (Ani_Object);
			break;

		case "Ani_Blue_Laser":

			Ani_Object.SetActive (false);
			StackAni_Blue_Laser.Push (Ani_Object);
			break;

		case "Ani_Blue_Mine":

			Ani_Object.SetActive (false);
			StackAni_Blue_Mine.Push (Ani_Object);
			break;

		case "Ani_Jump_Smoke":

			Ani_Object.SetActive (false);
			StackAni_Jump_Smoke.Push (Ani_Object);
			break;

		case "Ani_Dash_Smoke":

			Ani_Object.SetActive (false);
			StackAni_Dash_Smoke.Push (Ani_Object);
			break;

		case "Ani_Smash":

			Ani_Object.SetActive (false);
			StackAni_Smash.Push (Ani_Object);
			break;

		// Red smash objects only reach this stack when the EffectDown check in CallAni let them
		// play.
		case "Ani_Smash_Red":

			Ani_Object.SetActive (false);
			StackAni_Smash_Red.Push (Ani_Object);
			break;

		case "Ani_Power":

			Ani_Object.SetActive (false);
			StackAni_Power.Push (Ani_Object);
			break;

		case "Ani_Arrow_Wind":

			Ani_Object.SetActive (false);
			StackAni_Arrow_Wind.Push (Ani_Object);
			break;

		case "Ani_Bazooka_After":

			Ani_Object.SetActive (false);
			StackAni_Bazooka_After.Push (Ani_Object);
			break;


		case "Ani_ground_explosion":

			Ani_Object.SetActive (false);
			StackAni_ground_explosion.Push (Ani_Object);
			break;

		case "Ani_ice_frost":

			Ani_Object.SetActive (false);
			StackAni_ice_frost.Push (Ani_Object);
			break;

		// Ice walls keep their last sorting order and zero alpha while pooled. CallAni assigns a
		// fresh order and opacity on the next use.
		case "Ani_ice_Wall":

			Ani_Object.SetActive (false);
			StackAni_ice_Wall.Push (Ani_Object);
			break;

		case "Ani_Dot":

			Ani_Object.SetActive (false);
			StackAni_Dot.Push (Ani_Object);
			break;

		case "Ani_Dot2":

			Ani_Object.SetActive (false);
			StackAni_Dot2.Push (Ani_Object);
			break;

		case "Ani_Dot_Explo":

			Ani_Object.SetActive (false);
			StackAni_Dot_Explo.Push (Ani_Object);
			break;

		case "Ani_Dot2_Explo":

			Ani_Object.SetActive (false);
			StackAni_Dot2_Explo.Push (Ani_Object);
			break;

		case "Ani_DashSword":

			Ani_Object.SetActive (false);
			StackAni_DashSword.Push (Ani_Object);
			break;

		// The buff objects get the same destroyed-parent null check as the energy field. This
		// covers the heal buff, power-up, heal and wide knockback below.
		case "Ani_Buff_Attack":

			if (Ani_Object != null) {
				Ani_Object.SetActive (false);
				StackAni_Buff_Attack.Push (Ani_Object);
			}
			break;

		case "Ani_Buff_Heal":

			if (Ani_Object != null) {
				Ani_Object.SetActive (false);
				StackAni_Buff_Heal.Push (Ani_Object);
			}
			break;

		case "Ani_PowerUp":

			if (Ani_Object != null) {
				Ani_Object.SetActive (false);
				StackAni_PowerUp.Push (Ani_Object);
			}
			break;

		case "Ani_Heal":

			if (Ani_Object != null) {
				Ani_Object.SetActive (false);
				StackAni_Heal.Push (Ani_Object);
			}
			break;

		// Wide knockback is checked for null like the buffs, since it too is attached to a target
		// that may be destroyed first.
		case "Ani_Wide_Knockback":

			if (Ani_Object != null) {
				Ani_Object.SetActive (false);
				StackAni_Wide_Knockback.Push (Ani_Object);
			}
			break;

		};

	}
}

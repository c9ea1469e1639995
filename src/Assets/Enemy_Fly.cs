/*
 * Flying enemy: it moves left like the base class while a coroutine bobs it up and down, and it
 * takes damage and knockback from shields it touches. The Rigidbody2D is made kinematic so physics
 * does not move it. The shield owner's tag decides whether the hit counts toward combos and
 * defender damage statistics.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Enemy_Fly : Enemy_Class {

	GameObject Main_Camera;

	float WaveAmount = 0f;
	/// <summary>
	/// Vertical step added each iteration, scaled by deltaTime×100. Its sign flips whenever
	/// WaveAmount reaches ±WaveAmountWidth.
	/// </summary>
	float WaveAmountPlus = 0.0005f;
	float WaveAmountWidth = 0.02f;

	void Awake () {
		Enemy_Common_Awake ();
		Main_Camera = GameObject.Find ("Main_Camera");
	}
	
	void OnEnable () {
		// A kinematic body is not moved by gravity or forces, so only Move, the wave coroutine and
		// DOTween change the position.
		gameObject.GetComponent<Rigidbody2D> ().isKinematic = true; 
		Common_OnEnable ();
		StartCoroutine ("IE_WaveAmount");
	}

	void Start () {
		Enemy_Common_Start ();
	}
	
	void Update () {
		Enemy_Common_Update ();
		Move ();
	}

	public void Enemy_Fly_Common_Start () {
		Start ();
	}

	public void Enemy_Fly_Common_Update () {
		Update ();
	}

	IEnumerator IE_WaveAmount () {
		while (true) {
			// Example: with deltaTime 0.02 each step adds 0.001, so going from 0 to the 0.02 cap
			// takes 20 iterations before the direction reverses.
			WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100f;

			if (WaveAmount > WaveAmountWidth) {
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1f;
			} else if (WaveAmount < -1f * WaveAmountWidth) {
				WaveAmount = -1f * WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1f;
			}

			// The offset is added to the current y each iteration, so the enemy drifts up and then
			// down around its height. The drift is scaled by localScale.x, so larger enemies bob
			// further.
			transform.position = new Vector3 (transform.position.x, transform.position.y + WaveAmount * transform.localScale.x, 0f);
			yield return new WaitForSeconds (0.005f);
		}
	}

	public void OnTriggerEnter2D(Collider2D other) {
		if (other.name.Equals ("Shield")) {
			if (other.gameObject != null) {
				if (other.gameObject.active.Equals (true)) {
					other.SendMessage ("Hurt", damage);
					if (other.transform.parent.tag.Equals ("Party")) {

						HT.Clear ();
						HT.Add ("time", 0.05f);
						HT.Add ("power", 0.1f);
						if (other.transform.parent.tag.Equals ("Party")) {
							HT.Add ("CameraShake_YN", "Y");
						}
						Main_Camera.SendMessage ("ShakeCameraAmount", HT);
					}

					if (other.transform.parent.tag.Equals ("Party")) {
						// Damage is the shield's Damage times the defender's Buff_Attack_Amount,
						// for example 10 × 1.2 = 12. For Party shields it is also added to the
						// stage's defender damage total.
						Data_Manager_Cntr.StageDamage_Defender += other.GetComponent<Shield_Cntr> ().Damage * other.transform.parent.GetComponent <Defender_Cntr> ().Buff_Attack_Amount;
						Hurt (other.GetComponent<Shield_Cntr> ().Damage * other.transform.parent.GetComponent <Defender_Cntr> ().Buff_Attack_Amount );
					} else {
						HurtWithoutCombo (other.GetComponent<Shield_Cntr> ().Damage * other.transform.parent.GetComponent <Defender_Cntr> ().Buff_Attack_Amount);
					}
				}
			}
			// Hurt can reach Die, which deactivates the parent, so knockback is only tweened if
			// the enemy survived. DOKill stops running tweens first so the two moves do not
			// compete.
			if (gameObject.active) {
				transform.DOKill ();
				transform.DOMoveX (transform.position.x + other.GetComponent<Shield_Cntr> ().Knockback_Power, 0.3f, false);
			}
			arr.Clear ();
			arr.Add("Ani_ShieldPush");
			arr.Add(other.transform.Find("Center").transform.position);
			arr.Add(new Vector3(2f, 2f, 0f));
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();
			arr.Add("Sound_ShieldPush");
			Sound_Manager.SendMessage ("CallClip", arr);
		}
	}
}

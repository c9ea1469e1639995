/*
 * Ground enemy that moves left like the base class and jumps at random intervals using its
 * Rigidbody2D velocity. IE_Jump counts whole seconds and jumps only while the status is Idle. It
 * then sets status Jump for 2 s, which IE_Enemy_Status later returns to Idle. Touching a shield
 * causes damage and knockback, with the same rules as the flying enemy.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Enemy_Ground : Enemy_Class {

	GameObject Main_Camera;

	public float JumpDelayStart;
	public float JumpDelayEnd;
	public float JumpDelay;
	public float JumpTime;
	public float JumpHeight;

	//========================================================================================== Common

	void Awake () {
		Enemy_Common_Awake ();
		Main_Camera = GameObject.Find ("Main_Camera");
	}

	void Start () {
		Enemy_Common_Start ();
		// The first jump interval is picked here, and Jump picks a new one after each jump.
		JumpDelay = Random.RandomRange (JumpDelayStart, JumpDelayEnd);
	}

	void OnEnable () {
		Common_OnEnable ();
		StartCoroutine ("IE_Jump");
	}
	
	void Update () {
		Enemy_Common_Update ();
		Move ();
	}

	public void Enemy_Common_Ground_Awake () {
		Awake ();
	}

	public void Enemy_Common_Ground_Start () {
		Start ();
	}

	public void Enemy_Common_Ground_Enable () {
		OnEnable ();
	}

	public void Enemy_Common_Ground_Update () {
		Update ();
	}
	//========================================================================================== Common

	IEnumerator IE_Jump () {
		while (true) {
			yield return new WaitForSeconds (1f);

			JumpTime = JumpTime + 1f;
			// JumpTime keeps counting while the enemy is not Idle, so an enemy that has passed its
			// delay jumps on the first Idle tick. Example: JumpDelay 3.4 gives JumpTime 1, 2, 3, 4
			// and a jump at the fourth tick.
			if (Enemy_Status.Equals ("Idle")) {
				if (JumpTime > JumpDelay) {
					Jump ();
					Enemy_Status = "Jump";
					Enemy_Status_Time = 2f;
				}
				
			}
		}
	}

	void Jump () {
		Vector2 velocity;
		Rigidbody2D rigid = gameObject.GetComponent <Rigidbody2D>();
		velocity = rigid.velocity;
		// Keeps the horizontal velocity and replaces only the vertical component with JumpHeight.
		rigid.velocity = new Vector2 (velocity.x, JumpHeight);
		JumpTime = 0;
		JumpDelay = Random.RandomRange (JumpDelayStart, JumpDelayEnd);
	}

	/// <summary>
	/// Same melee rule as the base version: one hit per MeleeAttackDelay seconds of contact.
	/// </summary>
	public virtual void OnTriggerStay2D(Collider2D other) {
		if (MeleeAttackDelay < MeleeAttackTime && other.tag.Equals ("Slime_Default")) {
			other.transform.parent.SendMessage ("Hurt", damage);
			MeleeAttackTime = 0;
		}
	}

	/// <summary>
	/// A Party-tagged shield shakes the camera, counts toward defender damage and goes through
	/// Hurt. Other shields use HurtWithoutCombo. Knockback is skipped if the hit killed the enemy.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D other) {
		if (other.name.Equals ("Shield")) {
			if (other.gameObject != null) {
				if (other.gameObject.active.Equals (true)) {
					other.SendMessage ("Hurt", damage);
					if (other.transform.parent.tag.Equals ("Party")) {

						HT.Clear ();
						HT.Add ("time", 0.05f);
						HT.Add ("power", 0.1f);
						if ( other.transform.parent.tag.Equals ("Party") ) {
							HT.Add ("CameraShake_YN", "Y");
						}
						Main_Camera.SendMessage ("ShakeCameraAmount", HT);
					}

					if (other.transform.parent.tag.Equals ("Party")) {
						Data_Manager_Cntr.StageDamage_Defender += other.GetComponent<Shield_Cntr> ().Damage * other.transform.parent.GetComponent <Defender_Cntr> ().Buff_Attack_Amount;
						Hurt (other.GetComponent<Shield_Cntr> ().Damage * other.transform.parent.GetComponent <Defender_Cntr> ().Buff_Attack_Amount);
					} else {
						HurtWithoutCombo (other.GetComponent<Shield_Cntr> ().Damage * other.transform.parent.GetComponent <Defender_Cntr> ().Buff_Attack_Amount);
					}
				}
			}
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

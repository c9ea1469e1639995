/*
 * Reacts to a ninja projectile's trigger contacts. An Enemy hit plays blood and a sound, deals
 * damage, freezes the spin tween started on enable, requests a stuck sprite and deactivates the
 * bullet. A shield hit skips the damage but sends the same sprite request. Layers 28 and 31 only
 * deactivate it, and 31 also plays a ricochet effect. The effect, sound and blood managers are
 * found by name in Awake and reached only through SendMessage.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class Dot_Bullet_Cntr : MonoBehaviour {

	//---------------------------------------------

		GameObject	Ani_Manager;
		GameObject	Missile_Manager;
		GameObject	Sound_Manager;
		GameObject	Blood_Manager;
		SpriteRenderer	SpriteRen;
		
	//---------------------------------------------

		[HideInInspector]
		public	float	MissileDamage;
		public	AudioSource	Sound;
		Rigidbody2D	Rigid;

	//---------------------------------------------

		ArrayList	Arr_Ani = new ArrayList();
		ArrayList	arrUnCallBullet = new ArrayList();
		/// <summary>
		/// This buffer is reused for every message. It is cleared and refilled in a fixed order
		/// each time.
		/// </summary>
		ArrayList	arr = new ArrayList();
	
	//---------------------------------------------


		[HideInInspector]
		public	int		Dot_No;
		
	//---------------------------------------------

	private void	OnEnable(){

		// The bullet spins through twenty full turns (7200 degrees) in 2 seconds and slows near
		// the end.
		transform.DORotate(new Vector3(0f, 0f, 7200f), 2f, RotateMode.FastBeyond360).SetEase(Ease.OutSine);

	}


	void Awake() {

		Ani_Manager		=	GameObject.Find ("Ani_Manager");
		Missile_Manager	 = GameObject.Find ("Missile_Manager");
		Sound_Manager 	= GameObject.Find ("Sound_Manager");
		Blood_Manager  	= GameObject.Find ("Blood_Manager");
		SpriteRen 	  		= GetComponent<SpriteRenderer> ();

	}	

	void OnTriggerEnter2D(Collider2D coll){

		if (coll.gameObject.tag  == "Enemy") {

			arr.Clear ();
			arr.Add ("Ani_Blood_001");
			arr.Add(transform.position);
			arr.Add(new Vector3(0.5f, 0.5f, 0f));
			arr.Add(transform.eulerAngles);
			Ani_Manager.SendMessage("CallAni", arr);

			arr.Clear ();
			arr.Add ("Sound_Bow_Hit");
			Sound_Manager.SendMessage("CallClip", arr);


			// Only the exact name SlimeMissile_Dot credits ninja stage damage and sends Hurt.
			// Other names send HurtWithoutCombo instead.
			if (name.Equals ("SlimeMissile_Dot")) {

				Data_Manager_Cntr.StageDamage_Ninja += MissileDamage;
				coll.gameObject.SendMessage ("Hurt", MissileDamage);

			} else {

				coll.gameObject.SendMessage ("HurtWithoutCombo", MissileDamage);

			}


			// This freezes the rotation so the eulerAngles sent next match the moment of impact.
			DOTween.Pause(transform);

			arr.Clear ();
			arr.Add ("DotBulletSprite");
			arr.Add(transform.position);
			// Both axes use the ratio of the bullet's x scale to the target's, e.g. 1 / 4 = 0.25.
			arr.Add(new Vector3(transform.localScale.x / coll.transform.localScale.x, transform.localScale.x / coll.transform.localScale.x ,0f));
			arr.Add(transform.eulerAngles);
			arr.Add(coll.gameObject);
			arr.Add(MissileDamage);
			arr.Add(Dot_No);
			arr.Add(name);
			Blood_Manager.SendMessage("Make_Blood", arr);

			gameObject.SetActive(false);
		
		}


		if (coll.gameObject.tag  == "Enemy_Shield") {

			arr.Clear ();
			arr.Add ("Ani_DefenceByShield");
			arr.Add(transform.position+ new Vector3(2f, 0f, 0f));
			arr.Add(new Vector3(1.5f, 1.5f, 0f));
			arr.Add(transform.eulerAngles);
			Ani_Manager.SendMessage("CallAni", arr);

			// The shield is only told it defended and takes no damage from this bullet.
			coll.gameObject.SendMessage ("Defend_Enemy_Bullet");

			DOTween.Pause(transform);

			arr.Clear ();
			arr.Add ("DotBulletSprite");
			arr.Add(transform.position);
			arr.Add(new Vector3(transform.localScale.x / coll.transform.localScale.x, transform.localScale.x / coll.transform.localScale.x ,0f));
			arr.Add(transform.eulerAngles);
			arr.Add(coll.gameObject);
			arr.Add(MissileDamage);
			arr.Add(Dot_No);
			arr.Add(name);
			Blood_Manager.SendMessage("Make_Blood", arr);

			gameObject.SetActive(false);

		}


		if (coll.gameObject.layer == 28 ) {

			gameObject.SetActive (false);

		}

		if (coll.gameObject.layer == 31 ) {


			gameObject.SetActive (false);

			// A separate list with two entries, the name and the position, is used for the
			// ricochet effect.
			Arr_Ani.Clear();
			Arr_Ani.Add("Ani_ricochet");
			Arr_Ani.Add(transform.position);
			Ani_Manager.SendMessage("CallAni", Arr_Ani);


		}

	}


}

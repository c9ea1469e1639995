/*
 * Handles a missile's trigger hits. On contact it shakes the camera, asks the animation and sound
 * managers for an explosion and a hit clip, may damage what it struck, and then deactivates
 * itself. The manager objects are looked up once by name in Awake and are reached only through
 * SendMessage. One Hashtable and one ArrayList are shared by every message and cleared before each
 * rebuild. The three contact checks are separate ifs, not else-ifs, so a collider that matches
 * more than one runs each matching block.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System;

public class Missile_Cntr : MonoBehaviour
{
	private GameObject Main_Camera;
	private GameObject Ani_Manager;
	private GameObject Bullet_Manager;
	private GameObject Sound_Manager;

	/// <summary>
	/// Set to "Y" to add a CameraShake_YN entry to each shake request; any other value leaves the
	/// entry out.
	/// </summary>
	public string CameraShake_YN = "N";

	[HideInInspector]
	public float MissileDamage;
	[HideInInspector]
	public float KnockBackPower;
	public AudioSource Sound;

	private Rigidbody2D Rigid;
	private GameObject Jet;
	private float CollSizeForKnockBack;

	private ArrayList Arr_Ani = new ArrayList ();
	private ArrayList arrUnCallBullet = new ArrayList ();
	private ArrayList arr = new ArrayList ();

	private Hashtable HT = new Hashtable ();

	private void Awake()
	{
		Main_Camera = GameObject.Find ("Main_Camera");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Bullet_Manager = GameObject.Find ("Bullet_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");

		Jet = transform.Find ("Jet").gameObject;
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		// Knockback distance is KnockBackPower divided by the target's x scale, with the divisor
		// floored at 4. With power 8, a target of scale 2 moves 8/4 = 2 units and a target of
		// scale 8 moves 1 unit.
		CollSizeForKnockBack = coll.transform.localScale.x;
		if (CollSizeForKnockBack < 4f) {
			CollSizeForKnockBack = 4f;
		}

		if (coll.gameObject.tag == "Enemy") 
		{
			HT.Clear ();	
			HT.Add ("time", 0.05f);	
			HT.Add ("power", 0.5f);
			if (CameraShake_YN.Equals ("Y")) {
				HT.Add ("CameraShake_YN", "Y");			
			}
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);

			arr.Clear ();	
			arr.Add ("Ani_Bazooka_Explo");
			arr.Add (transform.Find ("Ani_Position").transform.position);
			arr.Add (new Vector3 (1.3f * transform.localScale.x, 1.3f * transform.localScale.x, 0f));
			arr.Add (new Vector3 (0f, 0f, 0f));
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();	
			arr.Add ("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);

			// Only these two missile names send Hurt; every other name sends HurtWithoutCombo.
			// Only SlimeMissile_Bazooka adds its damage to the stage AirStriker total.
			if (this.name.Equals ("SlimeMissile_Bazooka") || this.name.Equals ("SlimeMissile_Strike")) {
				if (this.name.Equals ("SlimeMissile_Bazooka")) {
					Data_Manager_Cntr.StageDamage_AirStriker += MissileDamage;
				} 

				coll.gameObject.SendMessage ("Hurt", MissileDamage);	
			} else {
				coll.gameObject.SendMessage ("HurtWithoutCombo", MissileDamage);	
			}
			// Knockback is skipped if the hurt message left the enemy inactive. DOKill stops any
			// tween already running on the transform, and the enemy is then pushed over 0.5
			// seconds away from the missile's side.
			if (coll.gameObject.active) {				
				coll.transform.DOKill ();
				if (coll.transform.position.x < this.transform.position.x) {
					coll.transform.DOMoveX (coll.gameObject.transform.position.x - (KnockBackPower / CollSizeForKnockBack), 0.5f);
				} else {
					coll.transform.DOMoveX (coll.gameObject.transform.position.x + (KnockBackPower / CollSizeForKnockBack), 0.5f);
				}			
			}
			this.gameObject.SetActive (false);
		}
		// A shield gets Defend_Enemy_Bullet and the damage, and its parent is pushed toward +x
		// whichever side the missile came from.
		if (coll.gameObject.tag.Equals ("Enemy_Shield")) {
			coll.gameObject.SendMessage ("Defend_Enemy_Bullet");	
			coll.gameObject.transform.SendMessage ("Hurt", MissileDamage);	

			coll.gameObject.transform.parent.DOKill ();
			coll.gameObject.transform.parent.DOMoveX (coll.gameObject.transform.parent.position.x + (KnockBackPower / CollSizeForKnockBack), 0.5f);

			HT.Clear ();	
			HT.Add ("time", 0.05f);	
			HT.Add ("power", 0.5f);
			if (CameraShake_YN.Equals ("Y")) {
				HT.Add ("CameraShake_YN", "Y");			
			}
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);

			arr.Clear ();	
			arr.Add ("Ani_Bazooka_Explo");
			arr.Add (transform.Find ("Ani_Position").transform.position);
			arr.Add (new Vector3 (1.3f * transform.localScale.x, 1.3f * transform.localScale.x, 0f));
			arr.Add (new Vector3 (0f, 0f, 0f));
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();	
			arr.Add ("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);

			this.gameObject.SetActive (false);
		}
		// Hits on layers 28, 31 or 0 only produce effects; no damage or knockback is sent.
		if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31 || coll.gameObject.layer == 0) {
			this.gameObject.SetActive (false);

			HT.Clear ();	
			HT.Add ("time", 0.05f);	
			HT.Add ("power", 0.5f);
			if (CameraShake_YN.Equals ("Y")) {
				HT.Add ("CameraShake_YN", "Y");			
			}
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);

			arr.Clear ();	
			arr.Add ("Ani_Bazooka_Explo");
			// In this case the explosion is drawn one unit above Ani_Position.
			arr.Add (transform.Find ("Ani_Position").transform.position + new Vector3(0f,1f,0f));
			arr.Add (new Vector3 (1.3f * transform.localScale.x, 1.3f * transform.localScale.x, 0f));
			arr.Add (new Vector3 (0f, 0f, 0f));
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();	
			arr.Add ("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);
		}
	}
}

/*
 * Handles an enemy projectile's trigger contacts, matching colliders by GameObject name or by
 * layer. An object named Slime_Default or Shield makes it shake the camera, play an explosion
 * animation and hit sound through the manager objects, send Hurt with MissileDamage and push the
 * target by KnockBackPower with DOTween. A hit on layer 28 or 31 only plays the effects. Each of
 * these cases deactivates the projectile. MissileDamage and KnockBackPower are hidden from the
 * Inspector and not assigned here, so whoever launches the projectile must set them.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Enemy_Missile_Cntr : MonoBehaviour 
{
	GameObject Main_Camera;
	GameObject Ani_Manager;
	GameObject Bullet_Manager;
    GameObject Sound_Manager;
    [HideInInspector]
	public float MissileDamage;
    [HideInInspector]
    public float KnockBackPower;
    public AudioSource Sound;
	Rigidbody2D Rigid;

    ArrayList Arr_Ani = new ArrayList();
	ArrayList arrUnCallBullet = new ArrayList ();
	ArrayList arr = new ArrayList();
	Hashtable HT = new Hashtable();
	void Awake()
	{
		Main_Camera = GameObject.Find ("Main_Camera");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Bullet_Manager = GameObject.Find ("Bullet_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		// Matched by name, not by tag as in the gun raycasts.
		if (coll.gameObject.name.Equals ("Slime_Default")) 
		{
			HT.Clear();
			HT.Add("time", 0.05f);
			HT.Add("power", 0.5f);
			if(coll.transform.parent.tag.Equals("Party"))
			{
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			arr.Clear();
			arr.Add("Ani_Bazooka_Explo");
			arr.Add(transform.Find("Ani_Position").transform.position);
			// Explosion scale follows the projectile's x scale; e.g. localScale.x 2 gives 2.5 on x
			// and y.
			arr.Add (new Vector3(1.25f*transform.localScale.x, 1.25f*transform.localScale.x, 0));
			arr.Add(new Vector3(0,0,0));
			Ani_Manager.SendMessage("CallAni", arr);
			
			arr.Clear();
			arr.Add("Sound_Missile_Hit");
			Sound_Manager.SendMessage("CallClip", arr);


			// Damage goes to the parent of the hit object.
			coll.gameObject.transform.parent.SendMessage ("Hurt", MissileDamage);
            if(coll.gameObject != null)
            {
                // The victim is pushed away from the missile along x over 0.1 seconds; e.g.
                // KnockBackPower 2, victim at x 3 and missile at x 5 move the victim to x 1.
                if (coll.transform.position.x < transform.position.x)
                {
					coll.gameObject.transform.DOMoveX(coll.gameObject.transform.position.x - KnockBackPower, 0.1f);
                }
                else
                {
					coll.gameObject.transform.DOMoveX(coll.gameObject.transform.position.x + KnockBackPower, 0.1f);
                }
            }
            gameObject.SetActive (false);
		}
		if (coll.gameObject.name.Equals ("Shield")) 
		{
			coll.gameObject.SendMessage("Defend_Enemy_Bullet");
			coll.gameObject.transform.SendMessage("Hurt", MissileDamage);
			// The shield's parent is always pushed toward negative x, whatever side the missile
			// came from, over 0.5 seconds.
			coll.gameObject.transform.parent.DOMoveX(coll.gameObject.transform.parent.position.x - KnockBackPower, 0.5f);
			HT.Clear();
			HT.Add("time", 0.05f);
			HT.Add("power", 0.5f);
			if(coll.transform.parent.tag.Equals("Party"))
			{
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);
			arr.Clear();
			arr.Add("Ani_Bazooka_Explo");
			arr.Add(transform.Find("Ani_Position").transform.position);
			arr.Add (new Vector3(1.25f*transform.localScale.x, 1.25f*transform.localScale.x, 0));
			arr.Add(new Vector3(0,0,0));
			Ani_Manager.SendMessage("CallAni", arr);
			
			arr.Clear();
			arr.Add("Sound_Missile_Hit");
			Sound_Manager.SendMessage("CallClip", arr);
			gameObject.SetActive (false);
		}
		// The checks are not exclusive: a named target on layer 28 or 31 runs both blocks, since
		// deactivating the object does not end this method.
		if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31) 
		{
			gameObject.SetActive(false);
			HT.Clear();
			HT.Add("time", 0.05f);
			// Terrain hits shake less, at 0.1, and never add CameraShake_YN.
			HT.Add("power", 0.1f);
			Main_Camera.SendMessage("ShakeCameraAmount", HT);
			arr.Clear();
			arr.Add("Ani_Bazooka_Explo");
			arr.Add(transform.Find("Ani_Position").transform.position);
			arr.Add (new Vector3(1.25f*transform.localScale.x, 1.25f*transform.localScale.x, 0));
			arr.Add(new Vector3(0,0,0));
			Ani_Manager.SendMessage("CallAni", arr);
			arr.Clear();
			arr.Add("Sound_Missile_Hit");
			Sound_Manager.SendMessage("CallClip", arr);
		}
	}
}

/*
 * Controls an enemy bullet that can get a push from PhysicsX and PhysicsY. It reacts to trigger
 * contacts with Slime_Default, Shield, layer 28 or 31, or a collider whose parent's name contains
 * Wind, and deactivates itself in each case. Targets, the shield and the managers found by name in
 * Start are told what happened through SendMessage. DefenceByShield and DefenceBySword play
 * defence clips from Clip_Manager_Cntr on the bullet's own AudioSource.
 */
using System.Collections;
using UnityEngine;

public class Enemy_Bullet_Cntr : MonoBehaviour {
	
	GameObject Main_Camera, Enemy_Bullet_Manager, Bullet_Manager, Ani_Manager;
	/// <summary>
	/// PhysicsX and PhysicsY form the force vector applied when the bullet starts and each time it
	/// is re-enabled.
	/// </summary>
	[HideInInspector]
	public float BulletDamage, PhysicsX, PhysicsY;

	AudioSource Sound;
	GameObject Clip_Manager;
	Clip_Manager_Cntr CMC;
	Rigidbody2D Rigid;
	ArrayList arr = new ArrayList();
	Hashtable HT = new Hashtable();

	// Use this for initialization
	void Start () {
        Main_Camera = GameObject.Find("Main_Camera");
        Bullet_Manager = GameObject.Find("Bullet_Manager");
        Clip_Manager = GameObject.Find("Clip_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
		CMC = Clip_Manager.GetComponent<Clip_Manager_Cntr>();
		Enemy_Bullet_Manager = GameObject.Find("Enemy_Bullet_Manager");
		Rigid = GetComponent<Rigidbody2D>();
		// On the first activation OnEnable runs before Start while Rigid is still null, so this
		// call gives the first push. Later re-enables push from OnEnable instead.
		if(Rigid!=null)
		{
			Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));
		}
		Sound = GetComponent<AudioSource>();
	}
	
	void OnEnable()
	{
		if(Rigid!=null)
		{
			Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
        if (coll.gameObject.name == "Slime_Default")
		{
			// Damage goes to the collider's parent.
			coll.gameObject.transform.parent.SendMessage("Hurt", BulletDamage);

            
            arr.Clear();
            arr.Add("001");
            arr.Add(transform.position);
            // Scales the half-size by the parent's x scale. For example, a parent scale of 2 gives
            // (0.25, 0.25, 0).
            arr.Add(new Vector3(0.5f, 0.5f, 0) * (1 / coll.transform.parent.localScale.x));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(coll.gameObject);
            // Blood request with effect id 001, the bullet position, that scale, zero rotation and
            // the collider object, sent to the hit object's parent.
            coll.gameObject.transform.parent.SendMessage("Blood", arr);
            
            gameObject.SetActive(false);
		}
		
		if(coll.gameObject.name == "Shield")
		{
			HT.Clear();
			HT.Add("time", 0.05f);
			HT.Add("power", 0.05f);
			if(coll.transform.parent.tag.Equals("Party"))
			{
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			coll.gameObject.SendMessage("Defend_Enemy_Bullet");
			// The shield object itself also receives Hurt, in addition to Defend_Enemy_Bullet.
			coll.gameObject.transform.SendMessage("Hurt", BulletDamage);

			//Shield 방어 애니매이션
			arr.Clear();
			arr.Add("Ani_DefenceByShield");
			arr.Add(transform.position+new Vector3(0,0,0));
			arr.Add(new Vector3(1.5f,1.5f,0));
			Ani_Manager.SendMessage("CallAni", arr);

			gameObject.SetActive(false);

		}

        // The object is deactivated first, but the ricochet call below still runs at the bullet's
        // position.
        if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31)
        {
            gameObject.SetActive(false);
            arr.Clear();
            arr.Add("Ani_ricochet");
            arr.Add(transform.position);
            Ani_Manager.SendMessage("CallAni", arr);
        }
        
        // Checking for null first means colliders without a parent skip this branch.
        if(coll.transform.parent != null && coll.transform.parent.name.Contains("Wind"))
		{
			coll.gameObject.SendMessage("Defend_Enemy_Bullet");

            gameObject.SetActive(false);
        }
	}
	
	//Shield 방어 사운드
	public void DefenceByShield()
	{
		// Relies on Start having set Sound and CMC.
		Sound.clip = CMC.Clip_Shield_Defence_Sound;
		Sound.Play();
	}
	
	//Sword 방어 사운드
	public void DefenceBySword()
	{
		// Returns without sound when the bullet has no AudioSource.
		if(Sound!=null)
		{
			Sound.clip = CMC.Clip_Sword_Defence_Sound;
			Sound.Play();
		}
	}
}

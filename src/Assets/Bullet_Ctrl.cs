/*
 * A projectile pushed by a force when it first starts and each time it is re-enabled; on trigger
 * contact it hurts enemies or shields through messages, or just disappears on certain layers,
 * deactivating itself each time so it can be reused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;


public class Bullet_Ctrl : MonoBehaviour {

	GameObject Ani_Manager;
	GameObject Bullet_Manager;
	GameObject Sound_Manager;
	GameObject Blood_Manager;

	ArrayList Arr_Ani = new ArrayList();
	ArrayList arrUnCallBullet = new ArrayList();
	ArrayList arr = new ArrayList();
	Hashtable HT = new Hashtable();

	public AudioSource Sound;
	public float PhysicsX;
	public float PhysicsY;
	Rigidbody2D Rigid;

	public float BulletDamage = 10f;

	void Awake () 
	{	
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Bullet_Manager = GameObject.Find ("Bullet_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Blood_Manager = GameObject.Find ("Blood_Manager");
	}

	/// <summary>
	/// On first activation OnEnable runs before Start while Rigid is still null, so this first push
	/// comes from Start and later re-enables push from OnEnable.
	/// </summary>
	void Start () 
	{	
		Rigid = GetComponent<Rigidbody2D>();
		if (Rigid != null) 
		{
			Rigid.AddForce (new Vector2 (PhysicsX, PhysicsY));
		}
		this.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
		Sound = GetComponent<AudioSource>();
	}

	void OnEnable()
	{
		if (Rigid != null) 
		{
			Rigid.AddForce (new Vector2 (PhysicsX, PhysicsY));
			this.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
		}
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag.Equals ("Enemy")) 
		{
			arr.Clear();
			arr.Add ("001");
			arr.Add (this.transform.position);
			// The blood size is divided by the target's x scale, e.g. scale 2 gives 0.25.
			arr.Add (new Vector3 (0.5f/coll.transform.localScale.x, 0.5f/coll.transform.localScale.x, 0f));
			arr.Add (this.transform.eulerAngles);
			arr.Add (coll.gameObject);
			Blood_Manager.SendMessage ("Make_Blood", arr);

			Arr_Ani.Clear ();
			Arr_Ani.Add ("Ani_Blood_001");
			Arr_Ani.Add (this.transform.position + new Vector3(0, 0, 1f));
			Ani_Manager.SendMessage ("CallAni", Arr_Ani);

			arr.Clear();
			arr.Add("Sound_BulletHurt");
			this.Sound_Manager.SendMessage("CallClip", arr);

			// This name sends HurtWithoutCombo instead of Hurt.
			if(this.name.Equals("SlimeMissile_Bot_Gun") == true)
			{
				coll.gameObject.SendMessage("HurtWithoutCombo", BulletDamage);
			}
			else
			{
				coll.gameObject.SendMessage("Hurt", BulletDamage);
			}

			this.gameObject.SetActive(false);
		}

		// Separate ifs, so a collider matching several checks gets each reaction.
		if(coll.gameObject.tag.Equals("Enemy_Shield") == true)
		{
			coll.gameObject.SendMessage("Defend_Enemy_Bullet");
			coll.gameObject.transform.SendMessage("Hurt", BulletDamage);

			arr.Clear();
			arr.Add("Ani_DefenceByShield");
			arr.Add(this.transform.position);
			arr.Add(new Vector3(1.5f, 1.5f, 0f));
			Ani_Manager.SendMessage("CallAni", arr);

			this.gameObject.SetActive(false);
		}

		// Layer 28 just deactivates; layer 31 also plays a ricochet effect.
		if (coll.gameObject.layer == 28)
		{
			this.gameObject.SetActive(false);
		}

		if (coll.gameObject.layer == 31)
		{
			this.gameObject.SetActive(false);

			Arr_Ani.Clear ();
			Arr_Ani.Add ("Ani_ricochet");
			Arr_Ani.Add (this.transform.position);
			Ani_Manager.SendMessage ("CallAni", Arr_Ani);
		}
	}
}

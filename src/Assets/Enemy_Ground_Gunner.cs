/*
 * Ground enemy that fires hitscan shots on a timer. Update runs the inherited ground logic, adds
 * to ShotTime and calls Fire, which starts the Shot coroutine once ShotTime passes the inherited
 * ShotDelay. Shot raycasts from the Bullet_Point child toward the Target_Point child and reports
 * damage, blood and impact effects to manager objects through SendMessage, reusing one ArrayList
 * and one Hashtable as payloads. It then asks BulletLine_Manager to draw the tracer and briefly
 * shows the muzzle sprite. Awake's child and manager lookups must all find their objects before
 * any shot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Enemy_Ground_Gunner : Enemy_Ground {
    GameObject Enemy_Bullet_Manager;
    GameObject BulletLine_Manager;
    GameObject Animation_Fire_Start_Point;
    GameObject Bullet_Point;
    GameObject Target_Point;
	Bullet_Manager_Cntr BMC;

	public Vector3 ShotPoint;
	public float Physics_X;
	public float Physics_Y;
	[HideInInspector]
	public float ShotTime;
	/// <summary>
	/// Ray length in world units; a miss draws the tracer this far along the ray direction.
	/// </summary>
	int ShotRange = 2000;
	int layerMask;
	/// <summary>
	/// Half-width of the aim jitter: each shot offsets the aim origin by a value in [-0.5, 0.5] on
	/// x and on y.
	/// </summary>
	float RandomAmount = 0.5f;
	
	ArrayList arr = new ArrayList ();
	Hashtable HT = new Hashtable ();
	void Awake()
	{
		Enemy_Common_Ground_Awake ();
		Bullet_Point = gameObject.transform.Find ("Bullet_Point").gameObject;
		Target_Point = gameObject.transform.Find ("Target_Point").gameObject;
		Animation_Fire_Start_Point = gameObject.transform.Find ("Animation_Fire_Start_Point").gameObject;
		BulletLine_Manager = GameObject.Find ("BulletLine_Manager");
		Enemy_Bullet_Manager = GameObject.Find ("Enemy_Bullet_Manager");
		BMC = GameObject.Find("Bullet_Manager").GetComponent<Bullet_Manager_Cntr>();
	}
	void Start () 
	{
		Enemy_Common_Ground_Start ();
	}
	void Enable()
	{
		Enemy_Common_Ground_Enable ();
	}
	void Update () 
	{
		Enemy_Common_Ground_Update ();
		// ShotTime counts seconds since the last shot; Fire resets it to zero when a shot starts.
		ShotTime += 1f * Time.deltaTime;
		Fire ();
	}
	public void Fire()
	{
		if (ShotTime > ShotDelay) 
		{
			StartCoroutine ("Shot");
			ShotTime = 0;
		}
	}
	IEnumerator Shot()
	{
		// Only colliders on these four layers can stop the ray.
		layerMask = 1 << LayerMask.NameToLayer ("Slime") | 1 << LayerMask.NameToLayer ("Party's Shield") | 1 << LayerMask.NameToLayer ("Land") | 1 << LayerMask.NameToLayer ("Tile");
		float RandomAmountX = Random.Range (-RandomAmount, RandomAmount);
		float RandomAmountY = Random.Range (-RandomAmount, RandomAmount);
		// The jitter shifts the point the direction is measured from, not the ray origin, so the
		// ray still starts at Bullet_Point but its angle wanders.
		Vector2 RayDirection = (Vector2 )(Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0))).normalized;
		RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), 
		                                     RayDirection, ShotRange, layerMask);
		if (hit) 
		{
			if (hit.transform.gameObject.tag.Equals ("Slime_Default")) 
			{
				// Damage goes to the parent of the hit collider, using the inherited damage value.
				hit.transform.parent.gameObject.SendMessage ("Hurt", damage);
				arr.Clear();
				arr.Add("001");
				arr.Add((Vector3)hit.point);
				// Blood scale is divided by the victim parent's x scale on both axes; e.g. a
				// parent scaled 2 gives 0.25.
				arr.Add(new Vector3(0.5f/hit.transform.parent.localScale.x, 0.5f/hit.transform.parent.localScale.x, 0));
				arr.Add(transform.eulerAngles);
				arr.Add(hit.transform.gameObject);
				Blood_Manager.SendMessage("Make_Blood", arr);
			}
			if(hit.transform.gameObject.tag.Equals("Shield"))
			{
				hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
				hit.transform.gameObject.transform.SendMessage("Hurt", damage);
				
				arr.Clear();
				arr.Add("Ani_DefenceByShield");
				arr.Add((Vector3)hit.point);
				arr.Add(new Vector3(1.5f, 1.5f, 0));
				Ani_Manager.SendMessage("CallAni", arr);
			}
			// Checked apart from the tags, so a tagged hit on layer 31 or 28 also gets the
			// ricochet effect.
			if(hit.transform.gameObject.layer == 31  || hit.transform.gameObject.layer == 28)
			{
				arr.Clear();
				arr.Add("Ani_ricochet");
				arr.Add((Vector3)hit.point);
				Ani_Manager.SendMessage("CallAni", arr);
			}
			HT.Clear();
			HT.Add("Type", "Enemy_Gun_Line");
			// Tracer ends are placed at z -10 whatever the shooter's depth.
			HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
			HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
			BulletLine_Manager.SendMessage("CallLine", HT);
		} 
		else
		{
			HT.Clear();
			HT.Add("Type", "Enemy_Gun_Line");
			HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
			HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x+RayDirection.x * ShotRange, 
			                               Bullet_Point.transform.position.y+RayDirection.y * ShotRange, -10));
			BulletLine_Manager.SendMessage("CallLine", HT);
		}
		FireAnimationOnOff (true);
		// The muzzle sprite stays visible for 0.05 seconds.
		yield return new WaitForSeconds (0.05f);
		FireAnimationOnOff (false);
		yield return new WaitForSeconds (0);
	}
	public void FireAnimationOnOff(bool Flag)
	{
		if(Animation_Fire_Start_Point!=null)
		{
			if(Animation_Fire_Start_Point.GetComponent<SpriteRenderer>()!=null)
			{
				Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
			}
		}
	}

}

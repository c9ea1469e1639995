/*
 * Drives a gun that follows a sibling object named Enemy, picks a Slime_Default target inside its
 * circle trigger and fires at it whenever ShotTime passes the ShotDelay from that Enemy's
 * Enemy_Class. Each frame Update repositions the gun and, in aiming mode, turns it toward the
 * target and drops the target if it has gone inactive or left the circle. OnTriggerStay2D fills an
 * empty target slot, and Fire starts Shot_Level_1, which branches on Bullet_Type. The "Line"
 * branch raycasts and sends damage, blood, shield and tracer messages itself. The other branches
 * ask Missile_Manager for a projectile and play a muzzle animation. All payloads go through one
 * reused ArrayList and one Hashtable, cleared before each message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Enemy_Gun_Cntr : MonoBehaviour {
    GameObject Main_Camera;
	[HideInInspector]
    public GameObject Ani_Manager;
	[HideInInspector]
    public GameObject Blood_Manager;
	[HideInInspector]
    public GameObject BulletLine_Manager;
	[HideInInspector]
    public GameObject TargetEnemy;
	[HideInInspector]
	public GameObject Target_Point;
	[HideInInspector]
    public float ShotTime;
	[HideInInspector]
	public GameObject Missile_Manager;
	[HideInInspector]
    public GameObject Animation_Fire_Start_Point;
	[HideInInspector]
    public GameObject Bullet_Point;
    public float KnockBackPower;
    public float RandomAmount;
    public Vector3 FireAniScale;
    /// <summary>
    /// Offset from the Enemy object, multiplied on both axes by Enemy's localScale.x each frame.
    /// </summary>
    public Vector2 Gun_Distance;
    float Damage;
	public Vector3 Bullet_Scale;
	[HideInInspector]
	public string RandomShot_YN = "N";
	[HideInInspector]
	public GameObject Enemy;
	[HideInInspector]
	public Enemy_Class	EC;

	CircleCollider2D CircleColl;

	/// <summary>
	/// Chooses the Shot_Level_1 branch: "Line", "Bullet", "Bazooka" or "Bow"; any other value fires
	/// nothing.
	/// </summary>
	public string Bullet_Type;
	int layerMask;

	int ShotRange = 2000;
	ArrayList arr = new ArrayList ();
	Hashtable HT = new Hashtable();
	
	void Awake()
	{
		Main_Camera = GameObject.Find ("Main_Camera");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Blood_Manager = GameObject.Find ("Blood_Manager");
		BulletLine_Manager = GameObject.Find ("BulletLine_Manager");
		CircleColl = gameObject.GetComponent<CircleCollider2D> ();
		Missile_Manager = GameObject.Find ("Missile_Manager").gameObject;
		Animation_Fire_Start_Point = gameObject.transform.Find ("Animation_Fire_Start_Point").gameObject;
		Bullet_Point = gameObject.transform.Find ("Bullet_Point").gameObject;
		Target_Point = gameObject.transform.Find ("Target_Point").gameObject;
		// The body this gun follows is a sibling named "Enemy" under the same parent; its
		// Enemy_Class supplies damage and ShotDelay.
		Enemy = gameObject.transform.parent.Find ("Enemy").gameObject;
		EC = Enemy.GetComponent<Enemy_Class> ();
		layerMask = Common.GetLayerMask ("Enemy_Line_Gun");
	}
	void OnEnable()
	{
		// Clearing the target on enable makes a re-enabled gun find a new one through
		// OnTriggerStay2D.
		TargetEnemy = null;
	}

	void Start () 
	{
	}

	void Update () 
	{
		// Example: Enemy at (10, 0), Gun_Distance (1, 0.5) and localScale.x -1 give the position
		// (9, -0.5), so a flip mirrors both offsets; z is forced to 0.
		transform.position = new Vector3 (Enemy.transform.position.x+Gun_Distance.x * Enemy.transform.localScale.x, 
		                                  Enemy.transform.position.y+Gun_Distance.y * Enemy.transform.localScale.x, 0);
		if (RandomShot_YN.Equals ("N")) 
		{
			LookEnemy ();
		}
		ShotTime += 1f * Time.deltaTime;
		// Firing needs a target in both modes, even though "Y" aims at Target_Point; in "Y" mode
		// LookEnemy is skipped, so nothing here clears the target.
		if (TargetEnemy != null) 
		{
			Fire ();
		}
	}

	IEnumerator Shot_Level_1()
	{
		switch (Bullet_Type) 
		{
			case "Line":
			{
				float RandomAmountX = Random.Range (-RandomAmount, RandomAmount);
				float RandomAmountY = Random.Range (-RandomAmount, RandomAmount);
				Vector2 RayDirection;
				// Jitter moves the point the direction is measured from by up to RandomAmount per
				// axis; the ray itself still starts at Bullet_Point.
				if (RandomShot_YN.Equals ("Y")) 
				{
					RayDirection = (Vector2 )(Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0))).normalized;
				}else 
				{
					RayDirection = (Vector2 )(TargetEnemy.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0))).normalized;
				}
				RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), 
				                                     RayDirection, ShotRange, layerMask);
				if (hit) 
				{
					if (hit.transform.gameObject.tag.Equals ("Slime_Default")) 
					{
						HT.Clear();
						HT.Add("time", 0.05f);
						HT.Add("power", 0.05f);
						// CameraShake_YN is added only when the victim's parent is tagged Party;
						// time and power are always sent.
						if(hit.transform.parent.tag.Equals("Party"))
						{
							HT.Add("CameraShake_YN", "Y");
						}
						Main_Camera.SendMessage("ShakeCameraAmount", HT);

						// Line hits deal half of the Enemy_Class damage, while the missile
						// branches pass the full value.
						hit.transform.parent.gameObject.SendMessage ("Hurt", EC.damage*0.5f);
						arr.Clear();
						arr.Add("001");
						arr.Add((Vector3)hit.point);
						arr.Add(new Vector3(0.5f/hit.transform.parent.localScale.x, 0.5f/hit.transform.parent.localScale.x, 0));
						arr.Add(transform.eulerAngles);
						arr.Add(hit.transform.gameObject);
						Blood_Manager.SendMessage("Make_Blood", arr);
					}
					// Both shield tags get the same damage and Defend_Enemy_Bullet message; only
					// the impact animation and its scale differ.
					if(hit.transform.gameObject.tag.Equals("Shield") || hit.transform.gameObject.tag.Equals("Sword_Shield"))
					{
						HT.Clear();
						HT.Add("time", 0.05f);
						HT.Add("power", 0.05f);
						if(hit.transform.parent.tag.Equals("Party"))
						{
							HT.Add("CameraShake_YN", "Y");
						}
						Main_Camera.SendMessage("ShakeCameraAmount", HT);
						hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
						hit.transform.gameObject.transform.SendMessage("Hurt", EC.damage*0.5f);
						if(hit.transform.gameObject.tag.Equals("Shield"))
						{
							arr.Clear();
							arr.Add("Ani_DefenceByShield");
							arr.Add((Vector3)hit.point);
							arr.Add(new Vector3(1.5f, 1.5f, 0));
							Ani_Manager.SendMessage("CallAni", arr);
						}
						else if(hit.transform.gameObject.tag.Equals("Sword_Shield"))
						{
							arr.Clear();
							arr.Add("Ani_DefenceBySword");
							arr.Add((Vector3)hit.point);
							arr.Add(new Vector3(1.0f, 1.0f, 0));
							Ani_Manager.SendMessage("CallAni", arr);
						}
					}
					// Apart from the tag checks, so a tagged hit on layer 31 or 28 gets both
					// effects.
					if(hit.transform.gameObject.layer.Equals(31)  || hit.transform.gameObject.layer.Equals(28))
					{
						arr.Clear();
						arr.Add("Ani_ricochet");
						arr.Add((Vector3)hit.point);
						Ani_Manager.SendMessage("CallAni", arr);
					}
					HT.Clear();
					HT.Add("Type", "Enemy_Gun_Line");
					HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
					HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
					BulletLine_Manager.SendMessage("CallLine", HT);
				} else
				{
					HT.Clear();
					HT.Add("Type", "Enemy_Gun_Line");
					HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
					// A miss draws the tracer the full ShotRange along the ray.
					HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x+RayDirection.x * ShotRange, 
					                               Bullet_Point.transform.position.y+RayDirection.y * ShotRange, -10));
					BulletLine_Manager.SendMessage("CallLine", HT);
				}
				// The muzzle flash plays after every Line shot, hit or miss, scaled by the x scale
				// of Enemy's parent.
				arr.Clear();
				arr.Add("Ani_splash");
				arr.Add(Animation_Fire_Start_Point.transform.position);
				arr.Add (FireAniScale * Enemy.transform.parent.localScale.x);
				arr.Add(transform.eulerAngles);
				arr.Add(Enemy);
				Ani_Manager.SendMessage("CallAni", arr);
				break;
			}
			case "Bullet":
			{
				// Bullet sends seven entries; Bazooka and Bow add a knockback value and a "Y"
				// flag, and Bow always passes 0 knockback.
				arr.Clear();
				arr.Add("EnemyMissle_Bot_Gun");
				arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
				arr.Add(EC.damage);
				arr.Add(0f);
				arr.Add(0f);
				arr.Add(Bullet_Scale * Enemy.transform.parent.localScale.x);
				arr.Add(transform.eulerAngles);
				Missile_Manager.SendMessage("CallMissile", arr);
				break;
			}
			case "Bazooka":
			{
				arr.Clear();
				arr.Add("EnemyMissle_Bot_Bazooka");
				arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
				arr.Add(EC.damage);
				arr.Add(0f);
				arr.Add(0f);
				arr.Add(Bullet_Scale * Enemy.transform.parent.localScale.x);
				arr.Add(transform.eulerAngles);
				arr.Add(KnockBackPower);
				arr.Add("Y");
				Missile_Manager.SendMessage("CallMissile", arr);
					
				// The launcher animation payload carries a rotation but no owner object, unlike
				// the Line muzzle flash.
				arr.Clear();
				arr.Add("Ani_launcher");
				arr.Add(Animation_Fire_Start_Point.transform.position);
				arr.Add (FireAniScale * Enemy.transform.parent.localScale.x);
				arr.Add(transform.rotation.eulerAngles);
				Ani_Manager.SendMessage("CallAni", arr);
				break;
			}
			case "Bow":
			{
				arr.Clear();
				arr.Add("EnemyMissle_Bot_Bow");
				arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
				arr.Add(EC.damage);
				arr.Add(0f);
				arr.Add(0f);
				arr.Add(Bullet_Scale * Enemy.transform.parent.localScale.x);
				arr.Add(transform.eulerAngles);
				arr.Add(0f);
				arr.Add("Y");
				Missile_Manager.SendMessage("CallMissile", arr);
				
				arr.Clear();
				arr.Add("Ani_DefenceBySword");
				arr.Add(Animation_Fire_Start_Point.transform.position);
				arr.Add (FireAniScale * Enemy.transform.parent.localScale.x);
				Ani_Manager.SendMessage("CallAni", arr);
				break;
			}
		}
		// Every branch sends its messages before this yield, so all of a shot's work happens in
		// the frame Fire starts it.
		yield return new WaitForSeconds (0);
	}

	public void LookEnemy()
	{
		if(TargetEnemy!=null)
		{
			// An inactive target is dropped instead of tracked, so the trigger can pick a new one.
			if (TargetEnemy.active) 
			{
				Vector2 dir = (Vector2)TargetEnemy.transform.position - (Vector2)transform.position;
				// Atan2 gives the angle from the +x axis; e.g. a target straight above gives 90,
				// turning the gun to point up.
				float Angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
				
				transform.localRotation = Quaternion.Euler (0, 0, Angle);
				// Range is checked again only while aiming, so a target that leaves the circle is
				// released in that same frame.
				CheckTargetEnemyDistance ();
			}
			else
			{
				TargetEnemy = null;
			}
		}
	}
	/// <summary>
	/// Picks a target only when none is held, so the gun keeps its first target until LookEnemy or
	/// CheckTargetEnemyDistance releases it.
	/// </summary>
	public void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.tag.Equals ("Slime_Default") && TargetEnemy == null) 
		{
			// Distance is measured to the circle's centre, position plus offset, and compared with
			// the unscaled radius.
			float distance = Vector2.Distance((Vector2)coll.transform.position, (Vector2)(CircleColl.transform.position+(Vector3)CircleColl.offset));
			if(distance < CircleColl.radius)
			{
				TargetEnemy = coll.gameObject;
			}
		}
	}
	public void CheckTargetEnemyDistance()
	{
		if (TargetEnemy != null) 
		{
			float distance = Vector2.Distance((Vector2)TargetEnemy.transform.position, (Vector2)(CircleColl.transform.position+(Vector3)CircleColl.offset));
			// Release needs strictly greater than the radius and pickup strictly less, so a target
			// exactly on the edge is kept but not picked.
			if(distance > CircleColl.radius)
			{
				TargetEnemy = null;
			}
		}
	}
	public void Fire()
	{
		// ShotTime resets even when Bullet_Type matches no branch, so the delay still runs.
		if (ShotTime > EC.ShotDelay) 
		{
			StartCoroutine ("Shot_Level_1");
			ShotTime = 0;
		}
	}
}

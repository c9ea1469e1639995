using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

// The Shotgunner slime's gun (child "Gun" of Slime_Shotgunner / Shotgunner NPCs).
// Same frame as Gun_Cntr (the Gunner's gun): one Fire() = one shot, a shot spends one shell
// of the magazine and throws Pellet_Count pellets in a fan of Spread_Angle degrees.
// Each pellet is a short raycast (range = ShotRange * Bullet_Speed), so Bullet_Speed is the
// shotgun's range stat (the Shotgunner's RANGE upgrade raises it).
public class Shotgun_Cntr : MonoBehaviour {

	private GameObject Blood_Manager;           // blood / shells manager
	private GameObject Sound_Manager;           // sound manager
	private GameObject Bullet_Manager;          // bullet manager
	private GameObject BulletLine_Manager;      // bullet line manager
	private GameObject Ani_Manager;             // animation manager
	private GameObject Main_Camera;             // main camera
	private GameObject Slime_Default;           // the slime body
	private Bullet_Manager_Cntr BMC;
	public float ShotDelay;                    // delay between shots
	public float Bullet_Count_Max;             // magazine size - max
	public float Bullet_Count;                  // magazine - now
	public float Bullet_Speed;                  // range multiplier of the pellets
	public float Damge;                         // damage of one pellet
	public string Reloading_YN = "N";           // reloading or not
	public int Pellet_Count;                    // pellets per shot
	public float Spread_Angle;                 // whole fan of the pellets (degrees)
	private float ShotRange = 6f;               // base range of a pellet
	private int layerMask;                      // raycast layers
	private GameObject Bullet_Point;            // muzzle tip
	private GameObject Target_Point;            // aim point
	public Sprite[] Animation_Fire;             // fire animation
	private GameObject Animation_Fire_Start_Point; // fire animation start point
	private float Animation_Fire_Time;          // fire animation time
	private float Animation_Fire_Delay = 0.001f;   // fire animation frame delay
	private int Animation_Fire_Count;           // fire animation frame counter

	private GameObject ReloadCount;             // reload time left (object)
	[HideInInspector]
	public float ReloadTime;                    // reload time left
	public float ReloadDelay;                   // reload time
	private Text Text_Reload;                   // reload time left (text)
	[HideInInspector]
	public string ReloadComplete_YN = "Y";      // reload sound played or not

	private ArrayList arr = new ArrayList();

	private float RandomAmount = 0.05f;

	private GameObject Shotgunner;
	private AudioSource Audio;

	public Vector3 Gun_Distance;
	[HideInInspector]
	public float ShotTime;

	private Hashtable HT = new Hashtable();
	private Shotgunner_Cntr Shotgunner_Cntr;
	private float WaveAmount;
	private float WaveAmountPlus = 0.004f;
	private float WaveAmountWidth = 0.1f;
	private float BandongRandomAmount;
	private string Defence_Aim_YN = "N";        // holding the player's aim for a defence fire

	private GameObject Enemy_Check;
	private Enemy_Check_Cntr EC_C;
	public GameObject Gun;

	void OnEnable()
	{
		StartCoroutine("IE_WaveAmount");
	}

	void Awake()
	{
		Blood_Manager = GameObject.Find("Blood_Manager");
		Sound_Manager = GameObject.Find("Sound_Manager");
		Bullet_Manager = GameObject.Find("Bullet_Manager");
		BulletLine_Manager = GameObject.Find("BulletLine_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		Main_Camera = GameObject.Find("Main_Camera");
		Shotgunner = transform.parent.gameObject;
		Shotgunner_Cntr = Shotgunner.GetComponent<Shotgunner_Cntr>();
		Audio = GetComponent<AudioSource>();
		BMC = Bullet_Manager.GetComponent<Bullet_Manager_Cntr>();

		if (Gun == null)
		{
			Gun = gameObject;
		}

		Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
		FireAnimationOnOff(false);

		Bullet_Point = Gun.transform.Find("Bullet_Point").gameObject;
		Target_Point = Gun.transform.Find("Target_Point").gameObject;

		Slime_Default = Shotgunner.transform.Find("Slime_Default").gameObject;
		ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
		Text_Reload = ReloadCount.GetComponent<Text>();
		ReloadCount.SetActive(false);

		layerMask = Common.GetLayerMask("Slime_Line_Gun_Shotgunner");

		Enemy_Check = Slime_Default.transform.Find("Enemy_Check").gameObject;
		EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr>();
	}

	void Update()
	{
		ShotTime += 1 * Time.deltaTime;

		// defence fire (Shotgunner_Cntr.DefenceFire_YN): shoot where the player aims, do not lock on enemies
		if (Shotgunner_Cntr != null && Shotgunner_Cntr.DefenceFire_YN.Equals("Y") && Shotgunner_Cntr.Gun_Fire_YN.Equals("Y"))
		{
			Defence_Aim_YN = "Y";
			EC_C.LookingEnemy_YN = "N";
		}
		else if (Defence_Aim_YN.Equals("Y"))
		{
			Defence_Aim_YN = "N";
			EC_C.LookingEnemy_YN = "Y";
		}
	}

	IEnumerator IE_WaveAmount()
	{
		while (true)
		{
			WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100;

			if (WaveAmount > WaveAmountWidth)
			{
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			else if (WaveAmount < -1 * WaveAmountWidth)
			{
				WaveAmount = -1 * WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			Gun.transform.position = Slime_Default.transform.position + new Vector3(Gun_Distance.x, Gun_Distance.y + WaveAmount, 0) * Shotgunner.transform.localScale.x;
			yield return new WaitForSeconds(0.005f);
		}
	}

	public void FireAnimationOnOff(bool Flag)
	{
		if (Animation_Fire_Start_Point != null && Animation_Fire_Start_Point.GetComponent<SpriteRenderer>() != null)
		{
			Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
		}
	}

	public void FireAnimation()
	{
		if (Animation_Fire == null || Animation_Fire.Length < 1)
		{
			return;
		}
		Animation_Fire_Time += 0.1f * Time.deltaTime;
		if (Animation_Fire_Time > Animation_Fire_Delay)
		{
			Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
			Animation_Fire_Time = 0;
			if (Animation_Fire_Count + 1 < Animation_Fire.Length)
			{
				Animation_Fire_Count++;
			}
			else
			{
				Animation_Fire_Count = 0;
			}
		}
	}

	// message "Fire" from Shotgunner_Cntr.Fire()
	public void Fire()
	{
		if (ShotTime > ShotDelay && Reloading_YN.Equals("N"))
		{
			if (Defence_Aim_YN.Equals("N"))
			{
				EC_C.LookingEnemy_YN = "Y";
			}

			StartCoroutine("Shot");
			ShotTime = 0;
		}
	}

	IEnumerator Shot()
	{
		if (Bullet_Count > 0)
		{
			float Buff_Attack_Amount = 1f;
			string Party_YN = "N";
			if (Shotgunner_Cntr != null)
			{
				Buff_Attack_Amount = Shotgunner_Cntr.Buff_Attack_Amount;
			}
			if (transform.parent.tag.Equals("Party"))
			{
				Party_YN = "Y";
			}

			float Range = ShotRange * Bullet_Speed * Mathf.Abs(Shotgunner.transform.localScale.x);
			if (Range <= 0)
			{
				Range = ShotRange;
			}

			Vector3 StartPoint = Bullet_Point.transform.position;
			Vector2 AimDirection = (Target_Point.transform.position - StartPoint).normalized;
			if (AimDirection.Equals(Vector2.zero))
			{
				AimDirection = transform.right;
			}

			string DefenceType = string.Empty;
			int Pellets = Pellet_Count;
			if (Pellets < 1)
			{
				Pellets = 1;
			}

			for (int a = 0; a < Pellets; a++)
			{
				// fan of pellets around the aim + a little random
				float PelletAngle = 0;
				if (Pellets > 1)
				{
					PelletAngle = -Spread_Angle / 2 + Spread_Angle * a / (Pellets - 1);
				}
				PelletAngle = PelletAngle + Random.Range(-Spread_Angle, Spread_Angle) * 0.1f;
				Vector2 RayDirection = ((Vector2)(Quaternion.Euler(0, 0, PelletAngle) * (Vector3)AimDirection) + new Vector2(Random.Range(-RandomAmount, RandomAmount), Random.Range(-RandomAmount, RandomAmount))).normalized;

				RaycastHit2D hit = Physics2D.Raycast(new Vector2(StartPoint.x, StartPoint.y), RayDirection, Range, layerMask);
				if (hit)
				{
					// pellets knock down enemy bullets
					if (hit.transform.gameObject.tag.Equals("Enemy_Bullet"))
					{
						DefenceType = hit.transform.gameObject.name;

						arr.Clear();
						if (hit.transform.gameObject.name.Equals("EnemyMissle_Bot_Bazooka"))
						{
							arr.Add("Ani_Bazooka_Explo");
							arr.Add(hit.transform.position);
							arr.Add(new Vector3(1.25f * hit.transform.localScale.x, 1.25f * hit.transform.localScale.x, 0));
							arr.Add(new Vector3(0, 0, 0));
						}
						else
						{
							arr.Add("Ani_DefenceBySword");
							arr.Add(hit.transform.position);
							arr.Add(new Vector3(1, 1, 1));
						}
						Ani_Manager.SendMessage("CallAni", arr);

						hit.transform.gameObject.SetActive(false);
					}

					if (hit.transform.gameObject.tag.Equals("Enemy"))
					{
						if (Party_YN.Equals("Y"))
						{
							Data_Manager_Cntr.StageDamage_Shotgunner += Damge * Buff_Attack_Amount;
							hit.transform.gameObject.SendMessage("Hurt", Damge * Buff_Attack_Amount);
						}
						else
						{
							hit.transform.gameObject.SendMessage("HurtWithoutCombo", Damge * Buff_Attack_Amount);
						}

						arr.Clear();
						arr.Add("Ani_Blood_001");
						arr.Add((Vector3)hit.point);
						Ani_Manager.SendMessage("CallAni", arr);

						arr.Clear();
						arr.Add("001");
						arr.Add((Vector3)hit.point);
						arr.Add(new Vector3(0.5f / hit.transform.localScale.x, 0.5f / hit.transform.localScale.x, 0));
						arr.Add(transform.eulerAngles);
						arr.Add(hit.transform.gameObject);
						Blood_Manager.SendMessage("Make_Blood", arr);
					}

					if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
					{
						hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
						hit.transform.gameObject.transform.SendMessage("Hurt", Damge * Buff_Attack_Amount * 3);

						arr.Clear();
						arr.Add("Ani_DefenceByShield");
						arr.Add((Vector3)hit.point);
						arr.Add(new Vector3(1.5f, 1.5f, 0));
						Ani_Manager.SendMessage("CallAni", arr);
					}

					if (hit.transform.gameObject.layer.Equals(31))
					{
						arr.Clear();
						arr.Add("Ani_ricochet");
						arr.Add((Vector3)hit.point);
						Ani_Manager.SendMessage("CallAni", arr);
					}

					HT.Clear();
					HT.Add("Type", "Gunner_Gun_Line");
					HT.Add("StartPoint", new Vector3(StartPoint.x, StartPoint.y, -10));
					HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
					BulletLine_Manager.SendMessage("CallLine", HT);
				}
				else
				{
					HT.Clear();
					HT.Add("Type", "Gunner_Gun_Line");
					HT.Add("StartPoint", new Vector3(StartPoint.x, StartPoint.y, -10));
					HT.Add("EndPoint", new Vector3(StartPoint.x + RayDirection.x * Range, StartPoint.y + RayDirection.y * Range, -10));
					BulletLine_Manager.SendMessage("CallLine", HT);
				}
			}

			HT.Clear();
			HT.Add("time", 0.05f);
			HT.Add("power", 0.1f);
			if (Party_YN.Equals("Y"))
			{
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			if (!DefenceType.Equals(string.Empty))
			{
				arr.Clear();
				if (DefenceType.Equals("EnemyMissle_Bot_Bazooka"))
				{
					arr.Add("Sound_Missile_Hit");
				}
				else if (DefenceType.Equals("EnemyMissle_Bot_Bow"))
				{
					arr.Add("Sound_ArrowBroken");
				}
				else
				{
					arr.Add("Sound_DefenceBySword");
				}
				Sound_Manager.SendMessage("CallClip", arr);
			}

			arr.Clear();
			arr.Add("Sound_Shotgun");
			Sound_Manager.SendMessage("CallClip", arr);

			arr.Clear();
			arr.Add("Tanpi_Shotgun");
			arr.Add(transform.position);
			arr.Add(new Vector3(.5f, .5f, 0));
			Blood_Manager.SendMessage("Make_Blood", arr);

			arr.Clear();
			arr.Add("Ani_Shotgun");
			arr.Add(Animation_Fire_Start_Point.transform.position);
			arr.Add(new Vector3(1, 1, 0));
			arr.Add((Vector3)transform.eulerAngles);
			Ani_Manager.SendMessage("CallAni", arr);

			// reload
			Bullet_Count--;
			if (Bullet_Count <= 0)
			{
				Bullet_Count = 0;
				Reload();
			}

			// recoil (kick up)
			BandongRandomAmount = Random.Range(10f, 40f);
			if (Defence_Aim_YN.Equals("Y"))
			{
				transform.Rotate(0, 0, BandongRandomAmount);

				yield return new WaitForEndOfFrame();

				transform.Rotate(0, 0, -BandongRandomAmount);
			}
			else
			{
				EC_C.LookingEnemy_YN = "N";
				if (EC_C.TargetEnemy == null)
				{
					transform.rotation = Quaternion.Euler(0, 0, 0);
					transform.Rotate(0, 0, BandongRandomAmount);

					yield return new WaitForEndOfFrame();

					transform.rotation = Quaternion.Euler(0, 0, 0);
				}
				else
				{
					EC_C.LookingEnemy_YN = "Y";
					EC_C.LookEnemy();
					EC_C.LookingEnemy_YN = "N";

					transform.Rotate(0, 0, BandongRandomAmount);

					yield return new WaitForEndOfFrame();
					transform.Rotate(0, 0, -BandongRandomAmount);
				}
				if (Defence_Aim_YN.Equals("N"))
				{
					EC_C.LookingEnemy_YN = "Y";
				}
			}

			yield return new WaitForSeconds(0f);
		}
	}

	// empty magazine: start (or go on with) the reload.
	// Called by Shot(); message "Reload" from Slime_Class.Change("Slime") when the gun shows again.
	public void Reload()
	{
		if (Bullet_Count <= 0)
		{
			StopCoroutine("IE_Reload");
			StartCoroutine("IE_Reload");
			Reloading_YN = "Y";
		}
	}

	IEnumerator IE_Reload()
	{
		if (Bullet_Count <= 0)
		{
			if (ReloadTime <= 0 && Reloading_YN.Equals("N"))
			{
				ReloadTime = ReloadDelay;
			}
			ReloadComplete_YN = "N";

			ReloadCount.SetActive(true);
			while (true)
			{
				if (ReloadTime >= 0)
				{
					ReloadTime = ReloadTime - 0.1f;
					if (ReloadTime <= 0)
					{
						ReloadTime = 0;
					}
					Text_Reload.text = ((Mathf.Round(ReloadTime * 10)) / 10).ToString();

					if (ReloadTime <= ReloadSoundTime() && ReloadComplete_YN.Equals("N"))
					{
						ReloadComplete_YN = "Y";
						StopCoroutine("IE_ReloadComplete");
						StartCoroutine("IE_ReloadComplete");
					}
				}
				yield return new WaitForSeconds(0.1f);
			}
		}
		yield return new WaitForSeconds(0f);
	}

	IEnumerator IE_ReloadComplete()
	{
		if (Audio != null && Audio.clip != null)
		{
			Audio.Play();
		}
		yield return new WaitForSeconds(ReloadSoundTime());

		ResetReload();
	}

	// the reload sound (the gun's AudioSource) ends the reload
	private float ReloadSoundTime()
	{
		if (Audio != null && Audio.clip != null && Audio.clip.length > 0.5f)
		{
			return Audio.clip.length - 0.5f;
		}
		return 0.5f;
	}

	// full magazine now (end of a reload, Shotgunner's ability, Shotgunner in Bot form)
	public void ResetReload()
	{
		ReloadTime = 0;
		StopCoroutine("IE_Reload");
		StopCoroutine("IE_ReloadComplete");
		ReloadCount.SetActive(false);
		Bullet_Count = Bullet_Count_Max;
		Reloading_YN = "N";
		ReloadComplete_YN = "Y";
		Text_Reload.text = ReloadDelay.ToString();
	}
}

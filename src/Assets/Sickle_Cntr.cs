/*
 * Controls a sickle held by its parent owner, which carries Sickler_Cntr and a child
 * Slime_Default. In the "Normal" state a coroutine makes it bob beside Slime_Default. In the
 * "Throwing" state Update scans a circle around Sword_Center every frame. Enemy bullets it touches
 * are blocked and disabled, and enemies take damage while the owner's DamageDelay < DamageTime
 * window is open. Effects are requested by SendMessage to camera, animation and sound manager
 * objects found by name in Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Sickle_Cntr : MonoBehaviour
{
	//오브젝트
	private GameObject Sword;
	private GameObject Main_Camera;
	private GameObject Sound_Manager;
	private GameObject Sword_Center;
	/// <summary>
	/// Offset from Slime_Default, multiplied by the owner's localScale.x, so a scale of -1 turns
	/// (2, 1) into (-2, -1), flipping both axes.
	/// </summary>
	public Vector3 Sword_Distance;  //주인과의 거리
	[HideInInspector]
	public GameObject Slime_Default;  //주인의 기본 위치
	[HideInInspector]
	public GameObject Sickler;
	private Sickler_Cntr SICKCER;
	public float Damage;
	private GameObject Ani_Manager;
	private ArrayList Arr_Ani = new ArrayList();

	//행렬
	private ArrayList arr = new ArrayList();


	//둥둥임
	private float WaveAmount;
	/// <summary>
	/// Bob step per tick; its sign flips whenever WaveAmount hits ±WaveAmountWidth.
	/// </summary>
	private float WaveAmountPlus = 0.004f;
	private float WaveAmountWidth = 0.1f;
	[HideInInspector]
	public float Sword_Radius;

	[HideInInspector]
	public string SwordStat = "Normal";

	//HT
	Hashtable HT = new Hashtable();

	//돌리는 소리
	public float PlayRotateSoundDelay;
	[HideInInspector]
	public float PlayRotateSoundTime;

	//오디오
	AudioSource Audio;

	void Awake()
	{
		Audio = gameObject.GetComponent<AudioSource>();
		Sound_Manager = GameObject.Find("Sound_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		Main_Camera = GameObject.Find("Main_Camera");
		// Awake throws unless the parent has Sickler_Cntr and a child named Slime_Default.
		Sickler = transform.parent.gameObject;
		SICKCER = Sickler.GetComponent<Sickler_Cntr>();
		Slime_Default = transform.parent.Find("Slime_Default").gameObject;
		Sword = gameObject;
		// Local collider radius, reused unscaled as the overlap radius in RotateSword.
		Sword_Radius = Sword.GetComponent<CircleCollider2D>().radius;
		Sword_Center = Sword.transform.Find("Sword_Center").gameObject;
		layerMask = Common.GetLayerMask("Slime_Sickle");

	}


	void OnEnable()
	{
		SwordStat = "Normal";
		// Disabling stops coroutines, so enabling resets the state, snaps to the rest position and
		// restarts the bob.
		transform.position = Slime_Default.transform.position + (new Vector3(Sword_Distance.x,Sword_Distance.y,0) * Sickler.transform.localScale.x);
		StartCoroutine("IE_WaveAmount");
	}

	void Start()
	{
		transform.position = Slime_Default.transform.position + (new Vector3(Sword_Distance.x, Sword_Distance.y, 0) * Sickler.transform.localScale.x);
	}


	void Update()
	{
		RotateSword();
		// Seconds since the last rotate sound, compared in PlayRotateSoundAndAni.
		PlayRotateSoundTime += 1 * Time.deltaTime;
	}


	//낫 둥실둥실
	IEnumerator IE_WaveAmount()
	{
		while (true)
		{
			// At deltaTime 0.016 each tick adds 0.004*0.016*100 = 0.0064, so it moves from 0 to
			// the 0.1 cap in about 16 ticks before reversing.
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100;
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
			// Other states leave the position to whatever code moves the thrown sickle.
			if (SwordStat.Equals("Normal"))
			{
				transform.position = Slime_Default.transform.position + (new Vector3(Sword_Distance.x, Sword_Distance.y + WaveAmount, 0) * Sickler.transform.localScale.x);
			}
			yield return new WaitForSeconds(0.005f);
		}
	}


	//낫 회전
	int layerMask;
	void RotateSword()
	{
		if (gameObject.activeSelf && SwordStat.Equals("Throwing"))  //Normal일경우 아무짓도 안 함
		{
			//소리재생
			PlayRotateSoundAndAni();

			//대미지
			Collider2D[] ColliderArr = Physics2D.OverlapCircleAll(Sword_Center.transform.position, Sword_Radius, layerMask);  //Sword_Center 기준으로 겹치는지 확인
			foreach (Collider2D c in ColliderArr)
			{
				//적탄환 가드
				if (c.gameObject.tag.Equals("Enemy_Bullet")) //적 탄환
				{


					if (c.gameObject.name.Equals("EnemyMissle_Bot_Bazooka"))      //바주카 총알
					{

						// HT and arr are shared buffers, cleared before each message so stale
						// entries are not sent.
						HT.Clear();
						HT.Add("time", 0.05f);
						HT.Add("power", 0.5f);
						if (transform.parent.tag.Equals("Party"))   // 아군일경우 카메라를 흔듬
						{
							HT.Add("CameraShake_YN", "Y");
						}
						Main_Camera.SendMessage("ShakeCameraAmount", HT);
						arr.Clear();
						arr.Add("Ani_Bazooka_Explo");
						arr.Add(c.gameObject.transform.position);
						arr.Add(new Vector3(1f, 1f, 0f));
						arr.Add(new Vector3(0, 0, 0));
						Ani_Manager.SendMessage("CallAni", arr);
						arr.Clear();
						arr.Add("Sound_Missile_Hit");
						Sound_Manager.SendMessage("CallClip", arr);
						arr.Clear();
						arr.Add("Sound_DefenceBySword");
						Sound_Manager.SendMessage("CallClip", arr);

					}
					else if (c.gameObject.name.Equals("EnemyMissle_Bot_Gun"))     //총  총알
					{
						arr.Clear();
						arr.Add("Ani_DefenceBySword");
						arr.Add(c.gameObject.transform.position);
						arr.Add(new Vector3(1f, 1f, 1f));
						Ani_Manager.SendMessage("CallAni", arr);
						arr.Clear();
						arr.Add("Sound_DefenceBySword");
						Sound_Manager.SendMessage("CallClip", arr);
					} 
					else if (c.gameObject.name.Equals("EnemyMissle_Bot_Bow"))      //활 화살
					{
						arr.Clear();
						arr.Add("Ani_DefenceBySword");
						arr.Add(c.transform.Find("Ani_Position").position);
						arr.Add(new Vector3(1f, 1f, 1f));
						Ani_Manager.SendMessage("CallAni", arr);
						arr.Clear();
						arr.Add("Sound_ArrowBroken");
						Sound_Manager.SendMessage("CallClip", arr);
					}

					// Every Enemy_Bullet is disabled, even one whose name matches no branch above.
					c.gameObject.SetActive(false);
				}

				//대상이 적일 경우
				if (c.gameObject.tag.Equals("Enemy") && SICKCER.DamageDelay < SICKCER.DamageTime)
				{
					// Damage is Damage * Buff_Attack_Amount * Charge_Power, e.g. 10 * 1.5 * 2 =
					// 30.
					arr.Clear();
					arr.Add("Sound_SwordHurt");
					Sound_Manager.SendMessage("CallClip", arr);
					if (Sickler.tag.Equals("Party")) //주인이 아군일 경우
					{
						// Rage builds only while no rage attack is running.
						if (SICKCER.RageAttackDoing_YN.Equals("N"))
						{
							SICKCER.Rage += SICKCER.Rage_Plus;
						}

						// Only a Party owner adds to the stage damage total and calls Hurt; enemy
						// owners call HurtWithoutCombo.
						Data_Manager_Cntr.StageDamage_Sickler += Damage * SICKCER.Buff_Attack_Amount * SICKCER.Charge_Power;  //스테이지 딜량증가 여기 들어와서 그럼

						c.gameObject.SendMessage("Hurt", Damage * SICKCER.Buff_Attack_Amount * SICKCER.Charge_Power);

					}
					else //	주인이 에너미일 경우
					{
						if (SICKCER.RageAttackDoing_YN.Equals("N"))
						{
							SICKCER.Rage += SICKCER.Rage_Plus;
						}
						c.gameObject.SendMessage("HurtWithoutCombo", Damage * SICKCER.Buff_Attack_Amount * SICKCER.Charge_Power);
					}

				}



				//대상이 적이고 의형제가 있을 경우
				if (c.gameObject.tag.Equals("Enemy_Shield") && SICKCER.DamageDelay < SICKCER.DamageTime && c.gameObject.activeInHierarchy)
				{
					c.SendMessage("Defend_Enemy_Sword");
				}
			}
			// The reset waits until after the loop so every enemy overlapped this frame is hit
			// once before the window closes.
			if (SICKCER.DamageDelay < SICKCER.DamageTime) //여기서 주로 리셋하므로 상관없
			{
				SICKCER.DamageTime = 0;
			}
		}
	}
	void PlayRotateSoundAndAni()       // 돌리는 소리와 애니메이션을 재생함
	{
		// Plays at most once per PlayRotateSoundDelay seconds while throwing.
		if (PlayRotateSoundTime > PlayRotateSoundDelay)
		{
			PlayRotateSoundTime = 0;
			arr.Clear();
			arr.Add("Sound_Sickle_Rotate");
			Sound_Manager.SendMessage("CallClip", arr);
		}
	}


	public void Die()
	{
		Destroy(gameObject);
	}


	IEnumerator Reload()
	{
		yield return new WaitForSeconds(0f);

	}

}

/*
 * Handles an arrow's contacts. Enabling resets it to its flight sprite. Hitting an enemy plays
 * effects, sends damage and swaps the sprite. A shield leaves a copy of the arrow sprite through
 * Blood_Manager before the arrow deactivates, and two layers deactivate it as well.
 */
using System.Collections;
using UnityEngine;

public class RedBow_Bullet_Cntr : MonoBehaviour {



	GameObject Ani_Manager;
	GameObject Missile_Manager;
	GameObject Sound_Manager;
	GameObject Blood_Manager;
	[HideInInspector]
	public float MissileDamage;
	public AudioSource Sound;

	SpriteRenderer SpriteRen;
	public Sprite SpriteBowBullet;
	public Sprite SpriteBowBulletAfter;

	Rigidbody2D Rigid;
	System.Collections.ArrayList Arr_Ani = new System.Collections.ArrayList();
	ArrayList arrUnCallBullet = new ArrayList();
	ArrayList arr = new ArrayList();


	void Awake()
	{
		Ani_Manager = GameObject.Find("Ani_Manager");
		Missile_Manager = GameObject.Find("Missile_Manager");
		Sound_Manager = GameObject.Find("Sound_Manager");
		Blood_Manager = GameObject.Find("Blood_Manager");
		SpriteRen = GetComponent<SpriteRenderer>();
	}
	void Start()
	{

	}

	void OnEnable()
	{
		// Resetting here clears the hit sprite left from the arrow's last flight.
		SpriteRen.sprite = SpriteBowBullet;
	}



	void OnTriggerEnter2D (Collider2D coll) {

		if(coll.gameObject.tag == "Enemy")
		{
			arr.Clear();
			arr.Add("Ani_Blood_001");
			arr.Add(transform.position);
			arr.Add(new Vector3(0.5f,0.5f,0));
			arr.Add(transform.eulerAngles);
			Ani_Manager.SendMessage("CallAni",arr);

			arr.Clear();
			arr.Add("Sound_Bow_Hit");
			Sound_Manager.SendMessage("CallClip",arr);

			// Only the two named arrow types call Hurt, and of these only SlimeMissile_RedBow adds
			// to the stage damage total. Any other name calls HurtWithoutCombo instead.
			if(name.Equals("SlimeMissile_RedBow") || name.Equals("SlimeMissile_RedBow_Strike"))
			{
				if(name.Equals("SlimeMissile_RedBow"))
				{
					Data_Manager_Cntr.StageDamage_RedArcher = Data_Manager_Cntr.StageDamage_RedArcher + MissileDamage;
				}
				coll.gameObject.SendMessage("Hurt",MissileDamage);
			}
			else
			{
				coll.gameObject.SendMessage("HurtWithoutCombo",MissileDamage);
			}
			// The arrow stays active after an enemy hit and only switches sprite.
			SpriteRen.sprite = SpriteBowBulletAfter;
		}
		//적쉴드 체크
		if(coll.gameObject.tag == "Enemy_Shield")
		{
			arr.Clear();
			arr.Add("Ani_DefenceByShield");
			arr.Add(transform.position + new Vector3(2.0f,0,0));
			arr.Add(new Vector3(1.5f,1.5f,0));
			arr.Add(transform.eulerAngles);
			Ani_Manager.SendMessage("CallAni",arr);

			coll.gameObject.SendMessage("Defend_Enemy_Bullet");
			DG.Tweening.DOTween.Pause(transform); //Dotween 정지하고 리프레시 되면 해제 시켜준다.

			arr.Clear();
			arr.Add("BowBulletSprite");
			arr.Add(transform.position);
			// Scale is divided by the shield's x scale, with the shield passed along as the
			// parent. An arrow of 1 on a shield of 2 gives 0.5.
			arr.Add(new Vector3(transform.localScale.x / coll.transform.localScale.x, transform.localScale.x / coll.transform.localScale.x, 0));
			arr.Add(transform.eulerAngles);
			arr.Add(coll.gameObject); //부모 오브젝트 정보
			Blood_Manager.SendMessage("Make_Blood",arr);

			gameObject.SetActive(false);				


		}
		if(coll.gameObject.layer == 28)
		{
			gameObject.SetActive(false);				
		}

		if(coll.gameObject.layer == 31) //눈에 맞으면 미스 애니메이션 출력
		{				
			gameObject.SetActive(false);

			Arr_Ani.Clear();
			Arr_Ani.Add("Ani_ricochet");
			Arr_Ani.Add(transform.position);
			Ani_Manager.SendMessage("CallAni",Arr_Ani);				
		}


	}

}

/*
 * Makes a bomber NPC throw bombs through the shared bullet manager. After the base wiring,
 * Action_YN starts or stops IE_Shot, which calls Fire every 0.2 seconds while an enemy is near.
 * Fire packs the bomb's settings into the shared arr list and sends them to Bullet_Manager's
 * CallBullet. It then spends one bomb and starts the controller's reload once the count reaches
 * zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Bomber : NPC_Class {
	[HideInInspector] public Bomber_Cntr BRC;
	
	Slider Lifebar;
	Slider Bulletbar;

	// Use this for initialization
	void Awake()
	{
		Common_Awake ();

		BRC = gameObject.GetComponent<Bomber_Cntr> ();

        Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider> ();
        Bulletbar = Slime_Default.transform.Find ("Bulletbar").GetComponent<Slider> ();
	}

	void Start()
	{
		Common_Start ();
	}
	
	// Update is called once per frame
	void Update()
	{
		Common_Update ();
	}

	public override void LayerOrderSetting()
	{
		Slime_Default.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Slime;
	}

	public void Action_YN(string Type) // 이 NPC가 행동(공격)할지 여부를 정하는 함수입니다.
	{
		if(Type.Equals("Y"))
		{
			StartCoroutine ("IE_Shot");
		}
		else
		{
			StopCoroutine ("IE_Shot");
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = BRC.HP_Max;
		Lifebar.value = BRC.HP;

		Bulletbar.maxValue = BRC.Bullet_Count_Max;
		Bulletbar.value = BRC.Bullet_Count;
	}

	IEnumerator IE_Shot()
	{
		while (true)
		{
			if(EnemyNear.Equals("Y"))
			{
				Fire ();
			}
			yield return new WaitForSeconds(0.2f);
		}
	}

	public void Fire()
	{
		if(BRC.Bullet_Count > 0)
		{
			// arr is reused for every shot, so it is cleared and refilled in a fixed order; moving
			// an entry changes what CallBullet gets at that index.
			arr.Clear ();
            arr.Add("SlimeBullet_Bomb_"+ObscuredPrefs.GetInt("Bomber_Item_1"));
			arr.Add(new Vector3 (Slime_Default.transform.position.x, Slime_Default.transform.position.y, Slime_Default.transform.position.z));
			arr.Add(BRC.Bomb_Damage);
			arr.Add(5f);
			arr.Add(5f);
			// Bomb size and range scale with the NPC's x scale, so Bomb_Size 2 at scale 1.5 gives
			// (3, 3, 0).
			arr.Add(new Vector3(BRC.Bomb_Size*transform.localScale.x, BRC.Bomb_Size*transform.localScale.x, 0f));
			arr.Add(BRC.Bomb_Range*transform.localScale.x);
			if(tag.Equals("Party"))
				arr.Add("SlimeBullet_Bomb");
			else
				arr.Add("SlimeBullet_Bomb_NPC");

			Bullet_Manager.SendMessage ("CallBullet", arr); // 총알을 쏘는 명령을 보냅니다.
			BRC.Bullet_Count = BRC.Bullet_Count - 1;

			// A count of 1 fires, drops to 0 and starts the reload. At 0, Fire does nothing until
			// the reload refills the count.
			if(BRC.Bullet_Count <= 0)
			{
				BRC.StartCoroutine ("Reload");
				BRC.Reloading_YN = "Y";
			}
		}
	}
}

/*
 * Drives a gunner NPC's shooting on top of the shared NPC base, after caching the gun, its
 * controller and two sliders. While Action_YN("Y") is active, a coroutine copies EnemyNear into
 * Gun_Fire_YN every 0.1 seconds. The base slider loop shows HP and bullet count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_Gunner : NPC_Class {
	[HideInInspector] public GameObject Gun; // 총 게임 오브젝트
	[HideInInspector] public Gun_Cntr GC; // 총 스크립트
	[HideInInspector] public Gunner_Cntr GNC; // NPC 컨트롤러

    Slider Lifebar;
    Slider Bulletbar;
	// Use this for initialization
	void Awake()
	{
		// This runs first because Slime_Default, read below for the sliders, is assigned by the
		// base Awake.
		Common_Awake ();
		
		Gun = transform.Find ("Gun").gameObject;
		GC = Gun.GetComponent<Gun_Cntr> ();
		GNC = gameObject.GetComponent<Gunner_Cntr> ();

		Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider>();
		Bulletbar = Slime_Default.transform.Find ("Bulletbar").GetComponent<Slider>();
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
        Gun.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Slime;
    }
	
	public void Action_YN(string Type) // 이 NPC가 행동(공격)할지 여부를 정하는 함수입니다.
	{
		if(Type.Equals("Y"))
        {
            GNC.Gun_Fire_YN = "Y";
			StartCoroutine ("IE_NPCAttack");
        }
		else
		{
			GNC.Gun_Fire_YN = "N";
			StopCoroutine ("IE_NPCAttack");
		}
	}
	
	IEnumerator IE_NPCAttack() // 주기적으로 적 감지하여 공격합니다.
	{
		while(true)
		{
			// The flag follows EnemyNear with up to 0.1 seconds of delay, so when an enemy leaves,
			// firing stops at the next pass.
			GNC.Gun_Fire_YN = EnemyNear;
			yield return new WaitForSeconds(0.1f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = GNC.HP_Max;
		Lifebar.value = GNC.HP;
		
		Bulletbar.maxValue = GC.Bullet_Count_Max;
		Bulletbar.value = GC.Bullet_Count;
	}
}

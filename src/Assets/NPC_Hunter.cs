/*
 * Runs a hunter NPC on top of the shared NPC base. While Action_YN("Y") is active, a coroutine
 * mirrors EnemyNear into the controller's gun flag every 0.1 seconds and casts DotBomb while an
 * enemy is near and mana allows. The sliders show HP and MP.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_Hunter : NPC_Class {

	[HideInInspector] public GameObject Gun;
	[HideInInspector] public Dot2_Cntr DOT2C;
	[HideInInspector] public Hunter_Cntr HUNTERC;

	Slider Lifebar;
	Slider Manabar;
	
	// Use this for initialization
	void Awake()
	{
		Common_Awake ();
		
		Gun = transform.Find ("Gun").gameObject;
		DOT2C = Gun.GetComponent<Dot2_Cntr> ();
		HUNTERC = gameObject.GetComponent<Hunter_Cntr> ();

		Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider>();
		Manabar = Slime_Default.transform.Find ("Manabar").GetComponent<Slider>();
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

	/// <summary>
	/// This is left empty, so the gun and slime keep whatever sorting orders they already have.
	/// </summary>
	public override void LayerOrderSetting()
	{

	}
	
	public void Action_YN(string Type) // 이 NPC가 행동(공격)할지 여부를 정하는 함수입니다.
	{
		if(Type.Equals("Y"))
		{
			HUNTERC.Gun_Fire_YN = "Y";
			StartCoroutine ("IE_NPCAttack");
		}
		else
		{
			HUNTERC.Gun_Fire_YN = "N";
			StopCoroutine ("IE_NPCAttack");
		}
	}
	
	IEnumerator IE_NPCAttack() // 주기적으로 적 감지하여 공격합니다.
	{
		while(true)
		{
			HUNTERC.Gun_Fire_YN = EnemyNear;
			// MP must be strictly above 10, so at exactly 10 no DotBomb is cast, though the gun
			// flag still follows EnemyNear.
			if(EnemyNear.Equals("Y") && HUNTERC.MP > 10)
			{
				HUNTERC.DotBomb ();
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = HUNTERC.HP_Max;
		Lifebar.value = HUNTERC.HP;
		
		Manabar.maxValue = HUNTERC.MP_Max;
		Manabar.value = HUNTERC.MP;
	}
}

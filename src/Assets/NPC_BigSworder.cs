/*
 * Runs a big-sword NPC's charge-then-strike attack on top of the shared NPC base, and mirrors its
 * HP onto a life slider. While Action_YN("Y") is active, a coroutine checks every 0.5 seconds for
 * a nearby enemy, then charges, waits the controller's TotalSwordChargeTime and strikes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_BigSworder : NPC_Class {

	BigSword_Cntr BIGSWORDC;

	GameObject Sword;
	BigSworder_Cntr BIGSWRDER;

	Slider Lifebar;
	// Use this for initialization
	void Awake()
	{
		Common_Awake ();
		

		Sword = transform.Find ("Sword").gameObject;
		BIGSWORDC = Sword.GetComponent<BigSword_Cntr> ();
		BIGSWRDER = gameObject.GetComponent<BigSworder_Cntr> ();

        Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider> ();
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
        Sword.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Slime;
    }
	
	public void Action_YN(string Type) // 이 NPC가 행동(공격)할지 여부를 정하는 함수입니다.
	{
		if(Type.Equals("Y"))
		{
			StartCoroutine ("IE_NPCAttack");
		}
		else
		{
			StopCoroutine ("IE_NPCAttack");
		}
	}
	
	IEnumerator IE_NPCAttack() // 주기적으로 적 감지하여 공격합니다.
	{
		while(true)
		{
			if(EnemyNear.Equals("Y"))
			{
				BIGSWRDER.ChargeSword ();
				// With a charge time of 1 second, one full cycle takes 1.5 seconds. If
				// Action_YN("N") stops the coroutine during this wait, SwordAttack is never
				// called.
				yield return new WaitForSeconds(BIGSWRDER.TotalSwordChargeTime);
				BIGSWRDER.SwordAttack ();
			}
			yield return new WaitForSeconds(0.5f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = BIGSWRDER.HP_Max;
		Lifebar.value = BIGSWRDER.HP;
	}
}

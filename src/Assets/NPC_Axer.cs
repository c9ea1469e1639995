/*
 * Lets an axe NPC attack on its own on top of the shared NPC base, and mirrors its HP and rage
 * onto two sliders. While Action_YN("Y") is active, a coroutine checks every 0.2 seconds. If an
 * enemy is near and no rage attack is running, it starts either the rage attack or the normal
 * attack on the controller.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_Axer : NPC_Class {

	Axe_Cntr AXEC;

	GameObject Sword;
	Axer_Cntr AXERC;

	Slider Lifebar;
	Slider Ragebar;
	// Use this for initialization
	void Awake()
	{
		Common_Awake ();

		Sword = transform.Find ("Sword").gameObject;
		AXEC = Sword.GetComponent<Axe_Cntr> ();
		AXERC = gameObject.GetComponent<Axer_Cntr> ();

        Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider> ();
        Ragebar = Slime_Default.transform.Find ("Ragebar").GetComponent<Slider> ();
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
			if(EnemyNear.Equals("Y") && AXERC.RageAttackDoing_YN.Equals("N"))
			{
				// Rage at 100 or more picks the rage attack, so at 99.9 the normal attack runs.
				if(AXERC.Rage >= 100f)
				{
					// This is started on AXERC, so stopping IE_NPCAttack here does not stop an
					// attack that is already running.
					AXERC.StartCoroutine ("IE_AxeAttackRage");
				}
				else
				{
					AXERC.StartCoroutine ("IE_AxeAttack");
				}
			}
			yield return new WaitForSeconds(0.2f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = AXERC.HP_Max;
		Lifebar.value = AXERC.HP;

		Ragebar.maxValue = AXERC.Rage_Max;
		Ragebar.value = AXERC.Rage;
	}
}

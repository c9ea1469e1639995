/*
 * Runs a buffer NPC that switches between an Attack and a Heal buff by HP and turns the buff on
 * and off by mana. Start marks the buff off. Action_YN sets that flag and starts or stops a
 * coroutine. The coroutine polls every 0.1 seconds and pauses 1.5 seconds after each change it
 * makes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_Buffer : NPC_Class {
	[HideInInspector] public Buffer_Cntr BUFC;
	
	Slider Lifebar;
	Slider Manabar;
	
	// Use this for initialization
	void Awake()
	{
		Common_Awake ();
		
		BUFC = gameObject.GetComponent<Buffer_Cntr> ();
		
        Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider> ();
        Manabar = Slime_Default.transform.Find ("Manabar").GetComponent<Slider> ();
	}
	
	void Start()
	{
		Common_Start ();
		BUFC.Buff_On_YN = "N";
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
			BUFC.Buff_On_YN = "Y";
			StartCoroutine ("IE_NPCAttack");
		}
		else
		{
			BUFC.Buff_On_YN = "N";
			StopCoroutine ("IE_NPCAttack");
		}
	}
	
	IEnumerator IE_NPCAttack() // 주기적으로 적 감지하여 공격합니다.
	{
		while(true)
		{
			if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("N"))
			{
				// The buff switches below half HP and switches back only at 80%. With HP_Max 200,
				// HP 99 leaves Attack and HP 160 leaves Heal, while 100 to 159 keeps the current
				// buff.
				if(BUFC.HP < BUFC.HP_Max*0.5f && BUFC.Buff_Type.Equals("Attack"))
				{
					BUFC.ChangeBuff ();
					yield return new WaitForSeconds(1.5f);
				}
				else if(BUFC.HP >= BUFC.HP_Max*0.8f && BUFC.Buff_Type.Equals("Heal"))
				{
					BUFC.ChangeBuff ();
					yield return new WaitForSeconds(1.5f);
				}
			}
			else
			{
				// During an enemy strike, an Attack buff is switched regardless of HP.
				if(BUFC.Buff_Type.Equals("Attack"))
				{
					BUFC.ChangeBuff ();
					yield return new WaitForSeconds(1.5f);
				}
			}
			// Mana also has a gap: the buff turns on above 30 MP and off below 1 MP.
			if(BUFC.MP > 30 && BUFC.Buff_On_YN.Equals("N"))
			{
				BUFC.OnOffBuff ();
				yield return new WaitForSeconds(1.5f);
			}
			if(BUFC.MP < 1 && BUFC.Buff_On_YN.Equals("Y"))
			{
				BUFC.OnOffBuff ();
				yield return new WaitForSeconds(1.5f);
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = BUFC.HP_Max;
		Lifebar.value = BUFC.HP;
		
		Manabar.maxValue = BUFC.MP_Max;
		Manabar.value = BUFC.MP;
	}
}

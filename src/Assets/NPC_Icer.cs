/*
 * Runs an ice-casting NPC on top of the shared NPC base. It caches a scroll, its controller and
 * life and mana sliders. While Action_YN("Y") is active, a coroutine casts IceWall every 0.5
 * seconds whenever an enemy is near and there is enough mana.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_Icer : NPC_Class {
	
	Scroll_Cntr SCROLLC;
	
	GameObject Scroll;
	Icer_Cntr ICERC;
	
	Slider Lifebar;
	Slider Manabar;
	// Use this for initialization
	void Awake()
	{
		Common_Awake ();
		
		
		Scroll = transform.Find ("Scroll").gameObject;
		SCROLLC = Scroll.GetComponent<Scroll_Cntr> ();
		ICERC = gameObject.GetComponent<Icer_Cntr> ();
		
        Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider> ();
		Manabar = Slime_Default.transform.Find ("Manabar").GetComponent<Slider> ();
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
        Scroll.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Weapon;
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
			// The mana check is strict: with IceWallMana 20, MP 20 casts nothing and MP 21 casts.
			if(EnemyNear.Equals("Y") && ICERC.MP > ICERC.IceWallMana)
			{
                ICERC.IceWall ();
			}
			yield return new WaitForSeconds(0.5f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = ICERC.HP_Max;
		Lifebar.value = ICERC.HP;
		
		Manabar.maxValue = ICERC.MP_Max;
		Manabar.value = ICERC.MP;
	}
}

/*
 * Runs a gun-sword NPC on top of the shared NPC base. While Action_YN("Y") is active, a coroutine
 * checks every 0.5 seconds. With an enemy near, it charges the sword, waits TotalSwordChargeTime,
 * strikes and then opens the controller's gun fire flag. The sliders show HP and the sword's
 * bullet count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_GunSworder : NPC_Class {

	GunSword_Cntr GUNSWORDC;
	
	GameObject Sword;
	GunSworder_Cntr GUNSWRDER;
	
	Slider Lifebar;
    Slider Bulletbar;
	// Use this for initialization
	void Awake()
	{
		Common_Awake ();
		
		
		Sword = transform.Find ("Sword").gameObject;
		GUNSWORDC = Sword.GetComponent<GunSword_Cntr> ();
		GUNSWRDER = gameObject.GetComponent<GunSworder_Cntr> ();
		
        Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider> ();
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
				GUNSWRDER.ChargeSword ();
				yield return new WaitForSeconds(GUNSWRDER.TotalSwordChargeTime);
				GUNSWRDER.SwordAttack ();

				// The flag stays "Y" only through the 0.5-second wait below, so each strike is
				// followed by a half-second gun window.
				GUNSWRDER.Gun_Fire_YN = "Y";
			}
			yield return new WaitForSeconds(0.5f);
			// This reset runs on every pass, so with no enemy near the flag goes back to "N" every
			// 0.5 seconds.
			GUNSWRDER.Gun_Fire_YN = "N";
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = GUNSWRDER.HP_Max;
		Lifebar.value = GUNSWRDER.HP;
		
		Bulletbar.maxValue = GUNSWORDC.Bullet_Count_Max;
		Bulletbar.value = GUNSWORDC.Bullet_Count;
	}
}

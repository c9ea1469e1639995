/*
 * Drives an archer NPC's shooting on top of the shared NPC base. Awake runs the base wiring first,
 * then caches the bow, the archer controller and two sliders under Slime_Default. While
 * Action_YN("Y") is active, a coroutine copies the base EnemyNear flag into the controller's
 * Gun_Fire_YN every 0.1 seconds, so firing follows enemy detection. The base slider loop calls
 * setSliderBar to show HP and arrows.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_Archer : NPC_Class {

	[HideInInspector] public GameObject Gun;
	[HideInInspector] public Bow_Cntr BWC;
	[HideInInspector] public Archer_Cntr ARCHC;

	Slider Lifebar;
	Slider Bulletbar;

	// Use this for initialization
	void Awake()
	{
		// This must come first, because Slime_Default, used below, is assigned by the base Awake.
		Common_Awake ();

		Gun = transform.Find ("Gun").gameObject;
		BWC = Gun.GetComponent<Bow_Cntr> ();
		ARCHC = gameObject.GetComponent<Archer_Cntr> ();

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
        Gun.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Slime;
    }
	
	public void Action_YN(string Type) // 이 NPC가 행동(공격)할지 여부를 정하는 함수입니다.
	{
		if(Type.Equals("Y"))
		{
            ARCHC.Gun_Fire_YN = "Y";
			StartCoroutine ("IE_NPCAttack");
        }
		else
		{
			// The coroutine is stopped before the flag is set to "N", so a later pass cannot
			// overwrite it with EnemyNear.
			StopCoroutine ("IE_NPCAttack");
			ARCHC.Gun_Fire_YN = "N";
		}
	}

	IEnumerator IE_NPCAttack() // 주기적으로 적 감지하여 공격합니다.
	{
		while(true)
		{
			ARCHC.Gun_Fire_YN = EnemyNear;
			yield return new WaitForSeconds(0.1f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = ARCHC.HP_Max;
		Lifebar.value = ARCHC.HP;

		Bulletbar.maxValue = BWC.Bullet_Count_Max;
		Bulletbar.value = BWC.Bullet_Count;
	}
}

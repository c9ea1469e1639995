using UnityEngine;
using UnityEngine.UI;

public class NPC_Defender : NPC_Class {
	[HideInInspector] public GameObject Shield; // NPC가 가진 방패 Game Object입니다.
	[HideInInspector] public Shield_Cntr SHC; // NPC가 가진 방패 Script입니다.
	[HideInInspector] public Defender_Cntr DC; // NPC 컨트롤러입니다.

	Slider Lifebar;
	Slider Shieldbar;
	
	// Use this for initialization
	void Awake()
	{
		// Common_Awake must run first because Slime_Default is set there.
		Common_Awake ();

		Shield = transform.Find ("Shield").gameObject;
		SHC = Shield.GetComponent<Shield_Cntr> ();
		DC = gameObject.GetComponent<Defender_Cntr> ();

        Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider>();
        Shieldbar = Slime_Default.transform.Find ("Shieldbar").GetComponent<Slider>();
	}

	void Start()
	{
		Common_Start ();
	}
	
	// Update is called once per frame
	void Update()
	{
		Common_Update ();

		// Checked every frame after the shared update. The skill fires once its timer passes the
		// delay while an enemy is near.
		if(DC.SpecialSkillTime > DC.SpecialSkillDelay && EnemyNear.Equals("Y")) // 방패 특수 스킬은 적이 근처에 있을 때 시전합니다.
		{
			DC.SpecialSkill ();
		}
	}

	public override void LayerOrderSetting()
	{
		Shield.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Weapon;
		Slime_Default.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Slime;
	}

	public void Action_YN(string Type) // 이 NPC가 행동(공격)할지 여부를 정하는 함수입니다.
	{
		if(Type.Equals("Y"))
		{
			// This coroutine runs on DC, so starting and stopping it must go through DC.
			DC.StartCoroutine ("IE_Ablity_Check");
		}
		else
		{
			DC.StopCoroutine ("IE_Ablity_Check");
		}
	}

	public override void setSliderBar()
	{
        Lifebar.maxValue = DC.HP_Max;
        Lifebar.value = DC.HP;

        Shieldbar.maxValue = SHC.HP_Max;
        Shieldbar.value = SHC.HP;
	}
}

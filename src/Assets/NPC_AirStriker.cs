/*
 * Sets up an air striker helper: it looks up the gun's Bazooka_Cntr and its own AirStriker_Cntr,
 * sets sprite sorting orders, and copies HP and ammo into two sliders. Action_YN("Y") starts a 0.1
 * s loop copying the inherited EnemyNear value into Gun_Fire_YN; any other value forces "N" and
 * stops that loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class NPC_AirStriker : NPC_Class {

	[HideInInspector]
	public GameObject Gun;

	[HideInInspector]
	public Bazooka_Cntr BZC;

	[HideInInspector]
	public AirStriker_Cntr AIRSTC;

	Slider Lifebar, Bulletbar;

	void Awake () {
        // Common_Awake runs first, and the slider lookups below then read the inherited
        // Slime_Default field.
        Common_Awake ();
		Gun = transform.Find ("Gun").gameObject;
		BZC = Gun.GetComponent<Bazooka_Cntr> ();
		AIRSTC = gameObject.GetComponent<AirStriker_Cntr> ();
		Lifebar = Slime_Default.transform.Find ("Lifebar").GetComponent<Slider>();
		Bulletbar = Slime_Default.transform.Find ("Bulletbar").GetComponent<Slider>();
	}

	void Start () {
        Common_Start ();
	}

	void Update () {
        Common_Update ();
	}

	public override void LayerOrderSetting()
	{
		Gun.GetComponent <SpriteRenderer> ().sortingOrder = LayerOrder_Weapon;
		Slime_Default.GetComponent<SpriteRenderer> ().sortingOrder = LayerOrder_Slime;
	}

	public void Action_YN( string Type)
	{
		if (Type.Equals ("Y")) {
			AIRSTC.Gun_Fire_YN = "Y";
			// The coroutine is started by name so that StopCoroutine("IE_NPCAttack") in the else
			// branch can find and stop it.
			StartCoroutine ("IE_NPCAttack");
		} else {
			AIRSTC.Gun_Fire_YN = "N";
			StopCoroutine ("IE_NPCAttack");
		}

	}

	IEnumerator IE_NPCAttack()
	{
		while (true) {
				AIRSTC.Gun_Fire_YN = EnemyNear;
				yield return new WaitForSeconds (0.1f);
		}
	}

	public override void setSliderBar()
	{
		Lifebar.maxValue = AIRSTC.HP_Max;
		Lifebar.value = AIRSTC.HP;
		Bulletbar.maxValue = BZC.Bullet_Count_Max;
		Bulletbar.value = BZC.Bullet_Count;
	}
}

/*
 * Runs a shotgunner NPC by keeping Shotgunner_Cntr.Gun_Fire_YN in step with EnemyNear.
 * Action_YN("Y") sets the flag and starts a loop that copies EnemyNear into it every 0.1 s; any
 * other value clears the flag and stops the loop. Awake caches the gun, its Shotgun_Cntr and the
 * two bars that setSliderBar fills.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_Shotgunner : NPC_Class
{
    [HideInInspector] public GameObject Gun;
    [HideInInspector] public Shotgun_Cntr SGC;

    public Shotgunner_Cntr STGNC;

    Slider Lifebar;
    Slider Bulletbar;

    void Awake()
    {
        Common_Awake();

        Gun = transform.Find("Gun").gameObject;
        SGC = Gun.GetComponent<Shotgun_Cntr>();

        STGNC = this.gameObject.GetComponent<Shotgunner_Cntr>();

        Lifebar = Slime_Default.transform.Find("Lifebar").GetComponent<Slider>();
        Bulletbar = Slime_Default.transform.Find("Bulletbar").GetComponent<Slider>();
    }

    void Start()
    {
        Common_Start();
    }

    void Update()
    {
        Common_Update();
    }

    public override void LayerOrderSetting()
    {
        Gun.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }

    public void Action_YN(string Type)
    {
        if (Type.Equals("Y"))
        {
            STGNC.Gun_Fire_YN = "Y";
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            STGNC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }
    }

    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            STGNC.Gun_Fire_YN = EnemyNear;
            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        // Each max is assigned before its value because a Unity Slider clamps value into its
        // range. In the reverse order, a new value could be cut down to the old maximum.
        Lifebar.maxValue = STGNC.HP_Max; Lifebar.value = STGNC.HP;
        Bulletbar.maxValue = SGC.Bullet_Count_Max; Bulletbar.value = SGC.Bullet_Count;
    }
}

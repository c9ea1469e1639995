/*
 * Drives a ninja NPC's attacks from the shared NPC_Class state. Action_YN starts or stops a
 * polling coroutine that, every 0.1 s, copies EnemyNear into the Ninja_Cntr fire flag and throws a
 * dot bomb when mana allows. setSliderBar copies HP and MP into the two bars that Awake finds
 * under Slime_Default.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_Ninja : NPC_Class
{
    [HideInInspector] public GameObject Gun;
    [HideInInspector] public Dot_Cntr DOTC;

    [HideInInspector] public Ninja_Cntr NINJAC;

    Slider Lifebar;
    Slider Manabar;

    void Awake()
    {
        Common_Awake();

        Gun = transform.Find("Gun").gameObject;
        DOTC = Gun.GetComponent<Dot_Cntr>();

        NINJAC = this.gameObject.GetComponent<Ninja_Cntr>();

        Lifebar = Slime_Default.transform.Find("Lifebar").GetComponent<Slider>();
        Manabar = Slime_Default.transform.Find("Manabar").GetComponent<Slider>();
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
        
    }

    public void Action_YN(string Type)
    {
        if (Type.Equals("Y"))
        {
            NINJAC.Gun_Fire_YN = "Y";
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            NINJAC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }
    }

    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            NINJAC.Gun_Fire_YN = EnemyNear;

            // The MP test is strict, so at exactly 10 MP no bomb is thrown. With an enemy near and
            // MP above 10, DotBomb runs on every 0.1 s tick.
            if ( EnemyNear.Equals("Y") && NINJAC.MP > 10 )
            {
                NINJAC.DotBomb();
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = NINJAC.HP_Max; Lifebar.value = NINJAC.HP;
        Manabar.maxValue = NINJAC.MP_Max; Manabar.value = NINJAC.MP;
    }
}

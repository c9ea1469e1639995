/*
 * Controls a sword NPC whose loop calls Sworder_Cntr.RotateAndStop every 0.1 s. It passes "Y"
 * while the air strike manager reports an enemy strike, and otherwise the current EnemyNear value.
 * Awake caches the Sword, its Sword_Cntr and Sword_Shield child, and the bars that show the
 * fighter's HP and the sword's own HP.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_Sworder : NPC_Class
{
    GameObject Sword_Shield;

    Sword_Cntr SWORDC;

    GameObject Sword;

    Sworder_Cntr SRC;

    Slider Lifebar;
    Slider Swordbar;


    void Awake()
    {
        Common_Awake();

        Sword = transform.Find("Sword").gameObject;
        SWORDC = Sword.GetComponent<Sword_Cntr>();

        SRC = this.gameObject.GetComponent<Sworder_Cntr>();

        Sword_Shield = Sword.transform.Find("Sword_Shield").gameObject;

        Lifebar = Slime_Default.transform.Find("Lifebar").GetComponent<Slider>();
        Swordbar = Slime_Default.transform.Find("Swordbar").GetComponent<Slider>();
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
        Sword.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }

    public void Action_YN(string Type)
    {
        if (Type.Equals("Y"))
        {
            StartCoroutine("IE_NPCAttack");
        }
        else if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y"))
        {
            // Even when Type is not "Y", an enemy strike in progress starts the loop instead of
            // stopping it.
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            StopCoroutine("IE_NPCAttack");
        }
    }

    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            // The strike flag is read on every pass, so the loop switches mode within 0.1 s of the
            // flag changing.
            if( AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y") )
            {
                SRC.RotateAndStop("Y");
            }
            else
            {
                SRC.RotateAndStop(EnemyNear);
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = SRC.HP_Max; Lifebar.value = SRC.HP;
        Swordbar.maxValue = SWORDC.HP_Max; Swordbar.value = SWORDC.HP;
    }
}

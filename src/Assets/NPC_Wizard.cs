/*
 * Drives a wizard NPC's spell choice from mana. While an enemy is near, the loop casts thunder or
 * an electric ball through Wizard_Cntr. It switches spells at 80% and 20% of MP_Max and otherwise
 * keeps the last choice. Awake caches the Scroll, its Scroll_Cntr and the life and mana bars.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_Wizard : NPC_Class
{
    Scroll_Cntr SCROLLC;

    GameObject Scroll;

    Wizard_Cntr WIZARDC;

    Slider Lifebar;
    Slider Manabar;

    /// <summary>
    /// Kept between loop passes, so the spell choice changes only when mana crosses a threshold.
    /// </summary>
    string UsingMagicName = "Thunder";

    void Awake()
    {
        Common_Awake();

        Scroll = transform.Find("Scroll").gameObject;
        SCROLLC = Scroll.GetComponent<Scroll_Cntr>();

        WIZARDC = this.gameObject.GetComponent<Wizard_Cntr>();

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
        Scroll.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }

    public void Action_YN(string Type)
    {
        if (Type.Equals("Y"))
        {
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
            if (EnemyNear.Equals("Y"))
            {
                // With MP_Max 100, mana above 80 selects Thunder and mana below 20 selects
                // ElecBall; between them the previous choice stays. Thunder is therefore chosen
                // until mana falls below 20, then ElecBall until mana climbs past 80.
                if (WIZARDC.MP > WIZARDC.MP_Max * 0.8f)
                {
                    UsingMagicName = "Thunder";
                }
                else if(WIZARDC.MP < WIZARDC.MP_Max * 0.2f)
                {
                    UsingMagicName = "ElecBall";
                }

                if (UsingMagicName.Equals("Thunder"))
                {
                    WIZARDC.MakeThunder();
                }
                else if( UsingMagicName.Equals("ElecBall") )
                {
                    WIZARDC.MakeElecBall();
                    // Each electric ball is followed by a 5 s pause plus the 0.05 s tick, so one
                    // cast about every 5.05 s.
                    yield return new WaitForSeconds(5);
                }
            }

            yield return new WaitForSeconds(0.05f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = WIZARDC.HP_Max; Lifebar.value = WIZARDC.HP;
        Manabar.maxValue = WIZARDC.MP_Max; Manabar.value = WIZARDC.MP;
    }
}

/*
 * Drives a sickle-wielding NPC. Every 0.5 s, while an enemy is near and no rage attack is running,
 * the loop either launches a sickle throw on the Sickler_Cntr once rage reaches 100, or charges
 * and swings the sword. Awake caches the Sword child, its Sickle_Cntr and the life and rage bars.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_Sickler : NPC_Class
{
    Sickle_Cntr SICKC;

    GameObject Sword;

    Sickler_Cntr SICKCERC;

    Slider Lifebar;
    Slider Ragebar;

    void Awake()
    {
        Common_Awake();

        Sword = transform.Find("Sword").gameObject;
        SICKC = Sword.GetComponent<Sickle_Cntr>();

        SICKCERC = this.gameObject.GetComponent<Sickler_Cntr>();

        Lifebar = Slime_Default.transform.Find("Lifebar").GetComponent<Slider>();
        Ragebar = Slime_Default.transform.Find("Ragebar").GetComponent<Slider>();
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
        else
        {
            StopCoroutine("IE_NPCAttack");
        }
    }

    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            if ( EnemyNear.Equals("Y") && SICKCERC.RageAttackDoing_YN.Equals("N") )
            {
                // The throw is started as a coroutine on the Sickler_Cntr itself, so it runs apart
                // from this loop and StopCoroutine in Action_YN does not stop it.
                if ( SICKCERC.Rage >= 100 )
                {
                    SICKCERC.StartCoroutine("IE_SickleThrow");
                }
                else
                {
                    SICKCERC.ChargeSword();
                    // The loop waits out the full charge before SwordAttack, so one sword cycle
                    // takes TotalSwordChargeTime plus 0.5 s.
                    yield return new WaitForSeconds(SICKCERC.TotalSwordChargeTime);
                    SICKCERC.SwordAttack();
                }
            }

            yield return new WaitForSeconds(0.5f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = SICKCERC.HP_Max; Lifebar.value = SICKCERC.HP;
        Ragebar.maxValue = SICKCERC.Rage_Max; Ragebar.value = SICKCERC.Rage;
    }
}

/*
 * Runs a turret NPC. Every 0.1 s the loop either copies EnemyNear into
 * Turreter_Cntr.Turret_Fire_YN or, during an enemy air strike, schedules DefenceShot_NPC to force
 * the flag to "Y" 1.5 s later. Action_YN widens the turret's spread whenever it starts the loop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_Turreter : NPC_Class
{
    [HideInInspector] public GameObject Turret;
    [HideInInspector] public Turret_Cntr TC;

    [HideInInspector] public Turreter_Cntr TRTC;

    Slider Lifebar;
    Slider Bulletbar;

    void Awake()
    {
        Common_Awake();

        Turret = transform.Find("Turret").gameObject;
        TC = Turret.GetComponent<Turret_Cntr>();

        TRTC = this.gameObject.GetComponent<Turreter_Cntr>();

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
        Turret.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }

    public void Action_YN(string Type)
    {
        if (Type.Equals("Y"))
        {
            // Spread becomes 2.5 times the turret's base value, e.g. 0.2 becomes 0.5, before the
            // loop starts.
            TC.RandomAmount = TC.Orgin_RandomAmount * 2.5f;
            StartCoroutine("IE_Shot");
        }
        else if( AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y") )
        {
            // As in the first branch, an active enemy strike starts shooting even when Type is not
            // "Y".
            TC.RandomAmount = TC.Orgin_RandomAmount * 2.5f;
            StartCoroutine("IE_Shot");
        }
        else
        {
            StopCoroutine("IE_Shot");
        }
    }

    IEnumerator IE_Shot()
    {
        while (true)
        {
            if (AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y"))
            {
                // A new Invoke is queued on each 0.1 s tick during a strike. Roughly ten delayed
                // DefenceShot_NPC calls therefore land per second, each 1.5 s after its tick.
                Invoke("DefenceShot_NPC", 1.5f);
            }
            else
            {
                TRTC.Turret_Fire_YN = EnemyNear;
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    public void DefenceShot_NPC()
    {
        TRTC.Turret_Fire_YN = "Y";
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = TRTC.HP_Max; Lifebar.value = TRTC.HP;
        Bulletbar.maxValue = TC.Bullet_Count_Max; Bulletbar.value = TC.Bullet_Count;
    }
}

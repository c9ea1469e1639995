/*
 * Controls a red archer NPC. The attack coroutine keeps the RedArcher_Cntr fire flag equal to
 * EnemyNear. While the air strike manager reports an enemy strike, it also fires a wind shot on a
 * cooldown tracked by WindShotTime. Update advances that timer each frame, the coroutine spends
 * and resets it, and Invoke delays the actual WindShot by 1.5 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_RedArcher : NPC_Class
{
    AirStrike_Manager_Cntr AIRSTRIKERMANAGERC;

    [HideInInspector] public GameObject Gun;

    [HideInInspector] public Bow_Cntr BWC;

    [HideInInspector] public RedArcher_Cntr REDARCHC;

    Slider Lifebar;
    Slider Bulletbar;

    /// <summary>
    /// Seconds since the last wind shot was scheduled. It grows in Update and is reset to 0 in
    /// IE_NPCAttack.
    /// </summary>
    float WindShotTime = 0;

    void Awake()
    {
        Common_Awake();

        AIRSTRIKERMANAGERC = AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>();

        Gun = transform.Find("Gun").gameObject;
        BWC = Gun.GetComponent<Bow_Cntr>();

        REDARCHC = this.gameObject.GetComponent<RedArcher_Cntr>();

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
        WindShotTime += Time.deltaTime;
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
            REDARCHC.Gun_Fire_YN = "Y";
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            REDARCHC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }
    }

    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            REDARCHC.Gun_Fire_YN = EnemyNear;
            yield return new WaitForSeconds(0.1f);

            // The check runs after the 0.1 s wait. With WindArrowDelay 4, a shot is scheduled once
            // WindShotTime reaches 4 s, so at most one every 4 s while the strike flag stays "Y".
            if ( AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y") && WindShotTime >= REDARCHC.WindArrowDelay )
            {
                REDARCHC.WindArrowTime = WindShotTime;
                Invoke("WindShot_NPC", 1.5f);
                WindShotTime = 0;
            }
        }
    }

    public void WindShot_NPC()
    {
        REDARCHC.WindShot();
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = REDARCHC.HP_Max; Lifebar.value = REDARCHC.HP;
        Bulletbar.maxValue = BWC.Bullet_Count_Max; Bulletbar.value = BWC.Bullet_Count;
    }
}

/*
 * Makes a sniper NPC fire hitscan shots. While started, the loop fires every 0.1 s whenever an
 * enemy is near and the Snipergun_Cntr holds bullets. Each shot casts a 2D ray from Bullet_Point
 * toward Target_Point with a small random offset and applies damage and effects to whatever it
 * hits. It then draws a tracer line, shakes the camera, plays a sound and spends one bullet,
 * starting a reload at zero. The shared arr and HT containers are cleared and refilled before each
 * SendMessage, since SendMessage passes only one argument.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

public class NPC_Sniper : NPC_Class
{
    [HideInInspector] public GameObject Snipergun;
    [HideInInspector] public Snipergun_Cntr S_SCC;

    [HideInInspector] public Sniper_Cntr S_SC;

    Slider Lifebar;
    Slider Bulletbar;

    /// <summary>
    /// Ray length in world units. It also scales the direction to place the tracer's end on a miss.
    /// </summary>
    int ShotRange = 2000;

    int layerMask;

    GameObject Bullet_Point, Target_Point;

    ArrayList arr = new ArrayList();

    /// <summary>
    /// Half-width of the aim jitter: each axis offset is drawn from -0.1 to 0.1.
    /// </summary>
    float RandomAmount = 0.1f;

    void Awake()
    {
        Common_Awake();

        Snipergun = transform.Find("Snipergun").gameObject;
        S_SCC = Snipergun.GetComponent<Snipergun_Cntr>();

        S_SC = this.gameObject.GetComponent<Sniper_Cntr>();

        Lifebar = Slime_Default.transform.Find("Lifebar").GetComponent<Slider>();
        Bulletbar = Slime_Default.transform.Find("Bulletbar").GetComponent<Slider>();

        Bullet_Point = Snipergun.transform.Find("Bullet_Point").gameObject;
        Target_Point = Snipergun.transform.Find("Target_Point").gameObject;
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
        Snipergun.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }

    public void Action_YN(string Type)
    {
        if (Type.Equals("Y"))
        {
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
            if (EnemyNear.Equals("Y") && S_SCC.Bullet_Count > 0)
            {
                layerMask = Common.GetLayerMask("Slime_Line_Gun");

                float RandomAmount_X = Random.Range(-RandomAmount, RandomAmount);
                float RandomAmount_Y = Random.Range(-RandomAmount, RandomAmount);

                // The jitter shifts only the start point used to compute direction, not the ray
                // origin. With an offset of (0.1, -0.05), the ray tilts as if fired from that
                // shifted muzzle, and the result is normalized to unit length.
                Vector2 direction = (Vector2)((Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmount_X, RandomAmount_Y, 0))).normalized);

                RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), direction, ShotRange, layerMask);

                if (hit)
                {
                    if (hit.transform.gameObject.tag.Equals("Enemy"))
                    {
                        // Party-tagged snipers send Hurt and any other tag sends HurtWithoutCombo.
                        // Both pass Gun_Damage times Buff_Attack_Amount, e.g. 40 × 1.5 = 60.
                        if (this.tag.Equals("Party"))
                        {
                            hit.transform.gameObject.SendMessage("Hurt", S_SCC.Gun_Damage * S_SC.Buff_Attack_Amount);
                        }
                        else
                        {
                            hit.transform.gameObject.SendMessage("HurtWithoutCombo", S_SCC.Gun_Damage * S_SC.Buff_Attack_Amount);
                        }

                        arr.Clear(); arr.Add("Ani_Blood_001"); arr.Add((Vector3)(hit.point));
                        Ani_Manager.SendMessage("CallAni", arr);

                        // Blood scale is the inverse of the target's x scale on both axes, so a
                        // target scaled 2 gets blood scaled 0.5.
                        arr.Clear(); arr.Add("001"); arr.Add((Vector3)(hit.point)); arr.Add(new Vector3(1 / hit.transform.localScale.x, 1 / hit.transform.localScale.x, 0)); arr.Add(this.transform.eulerAngles); arr.Add(hit.transform.gameObject);
                        Blood_Manager.SendMessage("Make_Blood", arr);
                    }

                    // The tag checks are separate ifs, not else branches, so both run on every
                    // hit. A shield hit is told it blocked a bullet and still receives Hurt with
                    // the full damage.
                    if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
                    {
                        hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                        hit.transform.gameObject.transform.SendMessage("Hurt", S_SCC.Gun_Damage * S_SC.Buff_Attack_Amount);

                        arr.Clear(); arr.Add("Ani_DefenceByShield"); arr.Add((Vector3)(hit.point)); arr.Add(new Vector3(1.5f, 1.5f, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                    }

                    if (hit.transform.gameObject.layer == 31)
                    {
                        arr.Clear(); arr.Add("Ani_ricochet"); arr.Add((Vector3)(hit.point));
                        Ani_Manager.SendMessage("CallAni", arr);
                    }

                    // On a hit the tracer ends at the hit point; both endpoints are placed at z
                    // -10.
                    HT.Clear();
                    HT.Add("Type", "Gunner_Gun_Line");
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                    HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }
                else
                {
                    HT.Clear();
                    HT.Add("Type", "Gunner_Gun_Line");
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                    // On a miss the tracer runs the full ShotRange along direction, i.e. 2000
                    // units from the muzzle.
                    HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + direction.x * (float)ShotRange, Bullet_Point.transform.position.y + direction.y * (float)ShotRange, -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }

                HT.Clear(); HT.Add("time", 0.05f); HT.Add("power", 0.05f); Main_Camera.SendMessage("ShakeCameraAmount", HT);

                arr.Clear(); arr.Add("Sound_SniperShot"); Sound_Manager.SendMessage("CallClip", arr);
                S_SCC.FireAnimationShowOneTime();

                S_SCC.Bullet_Count--;

                // The Bullet_Count > 0 guard above means no shot fires at zero. The reload runs as
                // a coroutine on the gun's own component, and Reloading_YN is set right after
                // starting it.
                if (S_SCC.Bullet_Count == 0)
                {
                    S_SCC.StartCoroutine("Reload");
                    S_SCC.Reloading_YN = "Y";
                }
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = S_SC.HP_Max; Lifebar.value = S_SC.HP;
        Bulletbar.maxValue = S_SCC.Bullet_Count_Max; Bulletbar.value = S_SCC.Bullet_Count;
    }
}

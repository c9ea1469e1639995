/*
 * Positions an enemy's gun at an offset from its sibling "Enemy" object every frame and, while
 * that enemy's Enemy_Class reports SlimeNear as "Y", fires once each time ShotTime passes
 * ShotDelay. The shot depends on Bullet_Type: "Line" casts a 2D ray with random spread and applies
 * the hit, effects and tracer line itself, while "Bullet", "Bazooka" and "Bow" send a spawn
 * request to the missile manager. Every effect is sent with SendMessage to scene managers that
 * Awake finds by name. The parameters for each message are packed into the shared arr list or HT
 * table, which are cleared and refilled before each send. OnEnable sets SlimeNear back to "N", so
 * the gun stays silent until other code sets it to "Y".
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enemy_Random_Gun_Cntr : MonoBehaviour
{
    /// <summary>
    /// Receives ShakeCameraAmount when a Line shot hits a slime or shield.
    /// </summary>
    GameObject Main_Camera;
    [HideInInspector] public GameObject Ani_Manager;
    [HideInInspector] public GameObject Blood_Manager;
    [HideInInspector] public GameObject BulletLine_Manager;
    [HideInInspector] public GameObject Missile_Manager;
    [HideInInspector] public GameObject TargetEnemy;
    [HideInInspector] public GameObject Target_Point;
    [HideInInspector] public GameObject Animation_Fire_Start_Point;
    [HideInInspector] public GameObject Bullet_Point;

    /// <summary>
    /// Only the Bazooka payload carries this value.
    /// </summary>
    public float KnockBackPower;
    /// <summary>
    /// Half-width, in world units on each axis, of the random offset that spreads Line shots. Zero
    /// gives a shot aimed exactly at Target_Point.
    /// </summary>
    public float RandomAmount;
    [HideInInspector] public string RandomShot_YN = "Y";
    /// <summary>
    /// Seconds since the last shot. Update adds to it and Fire resets it.
    /// </summary>
    [HideInInspector] public float ShotTime;
    /// <summary>
    /// Length of the Line raycast, and the length of the tracer drawn when the ray hits nothing.
    /// </summary>
    private int ShotRange = 2000;
    public Vector3 FireAniScale;
    /// <summary>
    /// Offset from the Enemy object. Both components are multiplied by the enemy's x scale.
    /// </summary>
    public Vector2 Gun_Distance;
    float Damage;
    public Vector3 Bullet_Scale;

    /// <summary>
    /// Shared payload buffer. Each SendMessage call runs its receiver before returning, so the list
    /// can be cleared and reused for the next message.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();
    public Vector3 FireAngle;
    [HideInInspector] public GameObject Enemy;
    [HideInInspector] public Enemy_Class EC;
    CircleCollider2D CircleColl;
    /// <summary>
    /// Must match one of the four case labels exactly. Any other value fires nothing, but Fire
    /// still resets ShotTime.
    /// </summary>
    public string Bullet_Type;
    int layerMask;




    /// <summary>
    /// Needs child objects Animation_Fire_Start_Point, Bullet_Point and Target_Point, plus a
    /// sibling named "Enemy" that has an Enemy_Class. If one is missing, the .gameObject access
    /// throws.
    /// </summary>
    void Awake()
    {
        Main_Camera = GameObject.Find("Main_Camera");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Blood_Manager = GameObject.Find("Blood_Manager");
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");
        CircleColl = gameObject.GetComponent<CircleCollider2D>();
        Missile_Manager = GameObject.Find("Missile_Manager").gameObject;
        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
        Bullet_Point = transform.Find("Bullet_Point").gameObject;
        Target_Point = transform.Find("Target_Point").gameObject;
        Enemy = transform.parent.Find("Enemy").gameObject;
        EC = Enemy.GetComponent<Enemy_Class>();
        layerMask = Common.GetLayerMask("Enemy_Line_Gun");
    }

    /// <summary>
    /// Runs after Awake, so EC is already set when the flag is cleared.
    /// </summary>
    private void OnEnable()
    {
        EC.SlimeNear = "N";


    }

    void Update()
    {
        // Example: Enemy at (3,1) with x scale -1 and Gun_Distance (0.5,0.2) gives (2.5,0.8). A
        // flipped enemy therefore mirrors the vertical offset as well, and z is pinned to 0.
        transform.position = new Vector3(Enemy.transform.position.x + Gun_Distance.x * Enemy.transform.localScale.x, Enemy.transform.position.y + Gun_Distance.y * Enemy.transform.localScale.x, 0);
        // Keeps counting while no slime is near, so the first shot after a slime appears can fire
        // at once.
        ShotTime += 1 * Time.deltaTime;
        if (EC.SlimeNear.Equals("Y"))
        {
            Fire();
        }

    }

    public void Fire()
    {
        // Strict comparison. With ShotDelay 1.5 the shot fires on the first frame ShotTime goes
        // past 1.5, and the leftover fraction is thrown away by the reset.
        if (ShotTime > EC.ShotDelay)
        {
            // Started by name, so the string must match the coroutine's method name.
            StartCoroutine("Shot_Level_1");
            ShotTime = 0;
        }
    }


    IEnumerator Shot_Level_1()
    {
        // The coroutine body runs up to its first yield during StartCoroutine, so this check
        // happens in the same frame as Fire's check.
        if (EC.SlimeNear.Equals("Y"))
        {


            switch (Bullet_Type)
            {
                case "Line":
                    // The random offset shifts only the point the direction is measured from. The
                    // ray itself still starts at Bullet_Point.
                    float temp_RandomAmountX = UnityEngine.Random.Range(-1 * RandomAmount, RandomAmount);
                    float temp_RandomAmountY = UnityEngine.Random.Range(-1 * RandomAmount, RandomAmount);
                    // Example: Bullet_Point (0,0), Target_Point (10,0), offsets (0.5,-1) give the
                    // direction (9.5,1) normalized, about (0.995,0.105).
                    Vector2 temp_ShotDir = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(temp_RandomAmountX, temp_RandomAmountY, 0))).normalized;

                    // Only colliders in the layerMask layers can stop the ray.
                    RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), temp_ShotDir, ShotRange, layerMask);

                    //Line
                    if (hit)
                    {
                        //슬라임과 맞은 경우
                        if (hit.transform.gameObject.tag.Equals("Slime_Default"))
                        {
                            // Shake settings. CameraShake_YN is added only when the struck
                            // object's parent is tagged "Party".
                            HT.Clear();
                            HT.Add("time", 0.05f);
                            HT.Add("power", 0.05f);
                            if (hit.transform.parent.tag.Equals("Party"))
                                HT.Add("CameraShake_YN", "Y");
                            Main_Camera.SendMessage("ShakeCameraAmount", HT);
                            // Damage goes to the slime's parent, not to the collider that was hit.
                            hit.transform.parent.gameObject.SendMessage("Hurt", EC.damage);

                            arr.Clear();
                            arr.Add("001");
                            arr.Add((Vector3)hit.point);
                            // The blood scale is divided by the parent's x scale, so a parent with
                            // scale 2 gets 0.25.
                            arr.Add(new Vector3(0.5f / hit.transform.parent.localScale.x, 0.5f / hit.transform.parent.localScale.x, 0));
                            arr.Add(transform.eulerAngles);
                            arr.Add(hit.transform.gameObject);
                            Blood_Manager.SendMessage("Make_Blood", arr);
                        }
                        //방패와 맞은 경우
                        if (hit.transform.gameObject.tag.Equals("Shield") || hit.transform.gameObject.tag.Equals("Sword_Shield"))
                        {
                            // For shields, Defend_Enemy_Bullet and Hurt go to the hit object
                            // itself rather than to its parent.
                            HT.Clear();
                            HT.Add("time", 0.05f);
                            HT.Add("power", 0.05f);
                            if (hit.transform.parent.tag.Equals("Party"))
                                HT.Add("CameraShake_YN", "Y");
                            Main_Camera.SendMessage("ShakeCameraAmount", HT);
                            hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                            hit.transform.gameObject.transform.SendMessage("Hurt", EC.damage);

                            // The tag picks the defence animation and its scale: 1.5 for "Shield",
                            // 1 for "Sword_Shield".
                            if (hit.transform.gameObject.tag.Equals("Shield"))
                            {
                                arr.Clear();
                                arr.Add("Ani_DefenceByShield");
                                arr.Add((Vector3)hit.point);
                                arr.Add(new Vector3(1.5f, 1.5f, 0));
                                Ani_Manager.SendMessage("CallAni", arr);

                            }
                            else if (hit.transform.gameObject.tag.Equals("Sword_Shield"))
                            {
                                arr.Clear();
                                arr.Add("Ani_DefenceBySword");
                                arr.Add((Vector3)hit.point);
                                arr.Add(new Vector3(1f, 1f, 0));
                                Ani_Manager.SendMessage("CallAni", arr);
                            }
                        }
                        // Checked on its own, apart from the tag branches above, so one hit can
                        // play both a defence animation and the ricochet. This payload has no
                        // scale entry.
                        if (hit.transform.gameObject.layer.Equals(31) || hit.transform.gameObject.layer.Equals(28))
                        {
                            arr.Clear();
                            arr.Add("Ani_ricochet");
                            arr.Add((Vector3)hit.point);
                            Ani_Manager.SendMessage("CallAni", arr);
                        }

                        // Drawn on every hit, from the muzzle to the hit point, at z -10.
                        HT.Clear();
                        HT.Add("Type", "Enemy_Gun_Line");
                        HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                        HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
                        BulletLine_Manager.SendMessage("CallLine", HT);
                    }
                    else
                    {
                        // On a miss the tracer runs ShotRange along the spread direction. With
                        // (0.995,0.105) it ends about (1990,210) from the muzzle.
                        HT.Clear();
                        HT.Add("Type", "Enemy_Gun_Line");
                        HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                        HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + temp_ShotDir.x * ShotRange, Bullet_Point.transform.position.y + temp_ShotDir.y * ShotRange, -10));
                        BulletLine_Manager.SendMessage("CallLine", HT);
                    }


                    //화염
                    arr.Clear();
                    // The muzzle flash plays on every Line shot, hit or miss.
                    arr.Add("Ani_splash");
                    arr.Add(Animation_Fire_Start_Point.transform.position);
                    arr.Add(FireAniScale);
                    arr.Add(FireAngle);
                    Ani_Manager.SendMessage("CallAni", arr);


                    break;
                case "Bullet":
                    // Payload entries are positional: id, spawn point (z kept from Bullet_Point),
                    // damage, two zero values, scale and FireAngle. FireAngle is a fixed field,
                    // not aimed at the target.
                    arr.Clear();
                    arr.Add("EnemyMissle_Bot_Gun");
                    arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
                    arr.Add(EC.damage);
                    arr.Add(0f);
                    arr.Add(0f);
                    arr.Add(Bullet_Scale);
                    arr.Add(FireAngle);
                    Missile_Manager.SendMessage("CallMissile", arr);
                    break;
                case "Bazooka":
                    arr.Clear();
                    arr.Add("EnemyMissle_Bot_Bazooka");

                    arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
                    arr.Add(EC.damage);
                    arr.Add(0f);
                    arr.Add(0f);
                    arr.Add(Bullet_Scale);
                    arr.Add(FireAngle);
                    // Bazooka adds knockback and "Y" after the common entries. Bow adds 0 and "Y"
                    // in the same slots.
                    arr.Add(KnockBackPower);
                    arr.Add("Y");
                    Missile_Manager.SendMessage("CallMissile", arr);


                    //화염
                    arr.Clear();
                    // The launcher flash takes its angle from this object's rotation instead of
                    // FireAngle, and uses a fixed scale of 1.
                    arr.Add("Ani_launcher");

                    arr.Add(Animation_Fire_Start_Point.transform.position);
                    arr.Add(new Vector3(1, 1, 0));
                    arr.Add(transform.rotation.eulerAngles);
                    Ani_Manager.SendMessage("CallAni", arr);
                    break;
                case "Bow":
                    arr.Clear();
                    arr.Add("EnemyMissle_Bot_Bow");
                    arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
                    arr.Add(EC.damage);
                    arr.Add(0f);
                    arr.Add(0f);
                    arr.Add(Bullet_Scale);
                    arr.Add(FireAngle);
                    arr.Add(0f);
                    arr.Add("Y");
                    Missile_Manager.SendMessage("CallMissile", arr);


                    //화염
                    arr.Clear();
                    // Bow plays the sword-defence animation at the muzzle, with FireAniScale and
                    // no angle.
                    arr.Add("Ani_DefenceBySword");
                    arr.Add(Animation_Fire_Start_Point.transform.position);
                    arr.Add(FireAniScale);
                    Ani_Manager.SendMessage("CallAni", arr);
                    break;
            }
        }
        // Waits one frame and then ends. All the work above has already run.
        yield return new WaitForSeconds(0);
    }

}

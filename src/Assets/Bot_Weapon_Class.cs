/*
 * Shared targeting and firing for bot weapons. A trigger keeps the first enemy trigger it finds
 * inside the circle collider's radius. Each update turns the weapon toward that target and drops
 * it once the target is inactive or out of range. Fire starts the subclass's shot coroutine when
 * enough time has passed. Subclasses reach the base Start and Update through Common_Start and
 * Common_Update.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Bot_Weapon_Class : MonoBehaviour{
    [HideInInspector]
    public ArrayList arr = new ArrayList();

    CircleCollider2D CircleColl;

    [HideInInspector]
    public GameObject TargetEnemy;

    [HideInInspector]
    public float ShotTime;

    [HideInInspector]
    public GameObject Missile_Manager, Animation_Fire_Start_Point, Bullet_Point;

    public float ShotDelay, Damge;

    public Vector3 Bullet_Scale;

    void Awake()
    {
        CircleColl = gameObject.GetComponent<CircleCollider2D>();
        Missile_Manager = GameObject.Find("Missile_Manager").gameObject;

        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
        Bullet_Point = transform.Find("Bullet_Point").gameObject;
    }

    // Use this for initialization
    void Start()
    {
        FireAnimationOnOff(false);
    }

    // Update is called once per frame
    void Update()
    {
        LookEnemy();
    }

    public void Common_Start()
    {
        Start();
    }

    public void Common_Update()
    {
        Update();
    }

    public void LookEnemy()
    {
        if(TargetEnemy != null)
        {
            if (TargetEnemy.active)
            {
                // A target straight above gives dir (0, d) and an angle of 90 degrees. The angle
                // is set as the local z rotation, so it is relative to the parent.
                Vector2 dir = TargetEnemy.transform.position - transform.position;

                float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
                transform.localRotation = Quaternion.Euler(0.0f, 0.0f, angle);

                CheckTargetEnemyDistance();
            }
            else
            {
                TargetEnemy = null;
            }
        }
    }
    
    /// <summary>
    /// A new target is taken only when none is held, so the current one stays until LookEnemy or
    /// CheckTargetEnemyDistance clears it. Distance is measured from the collider centre, its
    /// position plus its offset.
    /// </summary>
    public void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.tag == "Enemy_Trigger")
        {
            if (TargetEnemy == null)
            {
                float dist_temp = Vector2.Distance(coll.transform.position, this.CircleColl.transform.position + (Vector3)CircleColl.offset);
                if (dist_temp < this.CircleColl.radius)
                {
                    TargetEnemy = coll.gameObject;
                }
            }
        }
    }

    public void CheckTargetEnemyDistance()
    {
        if(TargetEnemy != null)
        {
            float dist_temp = Vector2.Distance(TargetEnemy.transform.position, this.CircleColl.transform.position + (Vector3)CircleColl.offset);
            if (dist_temp > this.CircleColl.radius)
            {
                TargetEnemy = null;
            }
        }
    }

    public void FireAnimationOnOff(bool Flag)
    {
        if(Animation_Fire_Start_Point != null)
        {
            if(Animation_Fire_Start_Point.GetComponent<SpriteRenderer>() != null)
            {
                Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
            }
        }
    }

    public void Fire()
    {
        if(ShotTime > ShotDelay)
        {
            // The coroutine is started by name, so the concrete component must define
            // Shot_Level_1. The comparison is strict, so even a ShotDelay of 0 needs some time to
            // pass first.
            StartCoroutine("Shot_Level_1");
            ShotTime = 0.0f;
        }
    }
}

/*
 * Flying enemy that shoots hitscan bullets. Fire starts Shot once ShotTime exceeds ShotDelay. Shot
 * casts a ray from Bullet_Point toward Target_Point with random aim error, applies damage and
 * effects to a slime or shield it hits, and always asks BulletLine_Manager to draw the tracer.
 * Update is overridden with an empty body.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Fly_Gunner : Enemy_Fly {

    public Vector3 ShotPoint;

    public float Physics_X;
    public float Physics_Y;

    GameObject Bullet_Point;
    GameObject Target_Point;
    GameObject Enemy_Bullet_Manager;
    GameObject BulletLine_Manager;

    int ShotRange = 2000;
    int layerMask;
    float RandomAmount = 0.5f;

	Bullet_Manager_Cntr BMC;

	[HideInInspector] public float ShotTime = 0f;

    /// <summary>
    /// These hide the inherited arr and HT, so Shot fills buffers separate from the ones used by
    /// the base class's Die and hurt messages.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();

    /// <summary>
    /// Runs the inherited Start chain first, then needs children named Bullet_Point and
    /// Target_Point.
    /// </summary>
    new void Start()
    {
        Enemy_Fly_Common_Start();

        Bullet_Point = transform.Find("Bullet_Point").gameObject;
        Target_Point = transform.Find("Target_Point").gameObject;

        Enemy_Bullet_Manager = GameObject.Find("Enemy_Bullet_Manager");
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");

		BMC = GameObject.Find ("Bullet_Manager").GetComponent<Bullet_Manager_Cntr> ();
    }

    /// <summary>
    /// Empty, so no movement or melee timer update is called from this class's Update.
    /// </summary>
    new void Update()
    {

    }

    public void Fire()
    {
        // Resets ShotTime after starting a shot, so the next shot needs ShotTime to pass ShotDelay
        // again.
        if (ShotTime > ShotDelay)
        {
            StartCoroutine("Shot");
            ShotTime = 0f;
        }
    }

    IEnumerator Shot()
    {

        // The ray only hits colliders on these four named layers.
        layerMask = (1 << LayerMask.NameToLayer("Slime")) | (1 << LayerMask.NameToLayer("Party's Shield")) | (1 << LayerMask.NameToLayer("Land")) | (1 << LayerMask.NameToLayer("Tile"));
        float RandomAmountX = Random.Range(-RandomAmount, RandomAmount);
        float RandomAmountY = Random.Range(-RandomAmount, RandomAmount);

        // The random offset of ±0.5 per axis is applied to the start of the direction vector,
        // while the ray itself starts at the exact bullet point, which spreads the aim.
        Vector2 RayDirection = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0f))).normalized;

        RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);


        if (hit)
        {
            if (hit.transform.gameObject.tag.Equals("Slime_Default"))
            {
                hit.transform.parent.gameObject.SendMessage("Hurt", damage);

                arr.Clear();
                arr.Add("001");
                arr.Add((Vector3)hit.point);
                // Scale 0.5 divided by the hit parent's x scale. Example: a parent scaled 2 gives
                // 0.25.
                arr.Add(new Vector3(0.5f / hit.transform.parent.localScale.x, 0.5f / hit.transform.parent.localScale.x, 0f));
                arr.Add(transform.eulerAngles);                
				arr.Add(hit.transform.gameObject);
				Blood_Manager.SendMessage("Make_Blood", arr);
            }

            if (hit.transform.gameObject.tag.Equals("Shield"))
            {
                hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                hit.transform.gameObject.transform.SendMessage("Hurt", damage);

                arr.Clear();
                arr.Add("Ani_DefenceByShield");
                arr.Add((Vector3)hit.point);
                arr.Add(new Vector3(1.5f, 1.5f, 0f));
                Ani_Manager.SendMessage("CallAni", arr);
            }



            if (hit.transform.gameObject.layer == 31 || hit.transform.gameObject.layer == 28)
            {
                arr.Clear();
                arr.Add("Ani_ricochet");
                arr.Add((Vector3)hit.point);
                Ani_Manager.SendMessage("CallAni", arr);
            }


            HT.Clear();
            HT.Add("Type", "Enemy_Gun_Line");
            HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10f));
            // The tracer runs from the gun to the hit point, at z -10 for both ends.
            HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10f));

            BulletLine_Manager.SendMessage("CallLine", HT);
        }
        else
        {
            HT.Clear();
            HT.Add("Type", "Enemy_Gun_Line");
            HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10f));
            // On a miss the tracer extends the full ShotRange of 2000 units along the aim
            // direction.
            HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + RayDirection.x * ShotRange, Bullet_Point.transform.position.y + RayDirection.y * ShotRange, -10f));

            BulletLine_Manager.SendMessage("CallLine", HT);
        }

        FireAnimationOnOff(true);

        yield return new WaitForSeconds(0.05f);

        FireAnimationOnOff(false);

        yield return new WaitForSeconds(0f);
    }

    public void FireAnimationOnOff(bool Flag)
    {
    }
}

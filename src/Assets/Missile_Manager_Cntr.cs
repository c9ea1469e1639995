/*
 * Keeps a reusable pool of projectile objects for slime and enemy attacks and flies each one from
 * a start point to a target point. A caller passes a positional ArrayList to CallMissile, which
 * starts a coroutine; the coroutine reads the values, takes an idle object from that type's stack
 * or loads a new one from Resources, configures it, tweens it to the position of its
 * "Target_Position" child, and waits for the same time. UncallMissile then deactivates the object
 * and pushes it back onto its stack. Awake must fill the sprite tables before any Dot or Dot2
 * launch, and Start must find Sound_Manager before any launch that plays a sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Missile_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start and used only as a SendMessage receiver; a launch that plays a sound
    /// before Start has run, or in a scene with no object of that name, fails on a null reference.
    /// </summary>
    private GameObject Sound_Manager;
    /// <summary>
    /// Local position of the "Target_Position" child as authored on the prefab, one field per
    /// missile type. It is read from a freshly instantiated object before any change, and reused
    /// objects exist only after such an instantiation, so the field is always set before a pooled
    /// object reads it.
    /// </summary>
    private Vector3 Origin_SlimeMissile_Bazooka_LocalPosition;
    private Vector3 Origin_SlimeMissile_Bow_LocalPosition;
    private Vector3 Origin_SlimeMissile_RedBow_LocalPosition;
    private Vector3 Origin_SlimeMissile_WindBow_LocalPosition;
    private Vector3 Origin_SlimeMissile_BotGun_LocalPosition;
    private Vector3 Origin_SlimeMissile_Dot_LocalPosition;
    private Vector3 Origin_SlimeMissile_Dot2_LocalPosition;
    private Vector3 Origin_SlimeMissile_Dot2_Dragon_LocalPosition;
    private Vector3 Origin_EnemyBot_Gun_LocalPosition;
    private Vector3 Origin_EnemyBot_Bazooka_LocalPosition;
    private Vector3 Origin_EnemyBot_Bow_LocalPosition;

    /// <summary>
    /// Keys are "Sprite_Dot_1" to "Sprite_Dot_14", filled in Awake. The coroutine builds the key
    /// from Dot_No at launch time.
    /// </summary>
    private Hashtable HS_Sprite_Dot = new Hashtable();
    private Hashtable HS_Sprite_Dot2 = new Hashtable();

    /// <summary>
    /// Assigned in the Inspector; a slot left empty is stored in the table as null.
    /// </summary>
    public Sprite Sprite_Dot_1;
    public Sprite Sprite_Dot_2;
    public Sprite Sprite_Dot_3;
    public Sprite Sprite_Dot_4;
    public Sprite Sprite_Dot_5;
    public Sprite Sprite_Dot_6;
    public Sprite Sprite_Dot_7;
    public Sprite Sprite_Dot_8;
    public Sprite Sprite_Dot_9;
    public Sprite Sprite_Dot_10;
    public Sprite Sprite_Dot_11;
    public Sprite Sprite_Dot_12;
    public Sprite Sprite_Dot_13;
    public Sprite Sprite_Dot_14;

    /// <summary>
    /// Sprite set for both Dot2 and Dot2_Dragon missiles, looked up as "Sprite_Dot2_" plus Dot_No.
    /// </summary>
    public Sprite Sprite_Dot2_1;
    public Sprite Sprite_Dot2_2;
    public Sprite Sprite_Dot2_3;
    public Sprite Sprite_Dot2_4;
    public Sprite Sprite_Dot2_5;
    public Sprite Sprite_Dot2_6;
    public Sprite Sprite_Dot2_7;
    public Sprite Sprite_Dot2_8;
    public Sprite Sprite_Dot2_9;
    public Sprite Sprite_Dot2_10;
    public Sprite Sprite_Dot2_11;
    public Sprite Sprite_Dot2_12;
    public Sprite Sprite_Dot2_13;
    public Sprite Sprite_Dot2_14;

    /// <summary>
    /// One LIFO pool of inactive objects per slime missile type. Pop in IE_CallMissile reuses the
    /// most recently returned object, and Push in UncallMissile returns it; the stack grows only
    /// when every object of a type is in flight at once.
    /// </summary>
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissleBazooka = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissleBow = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissleRedBow = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissleWindBow = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissle_Bot_Gun = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissle_Dot = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissle_Dot2 = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackSlimeMissle_Dot2_Dragon = new System.Collections.Generic.Stack<GameObject>();

    /// <summary>
    /// Same pooling as the slime stacks, for the enemy projectile types.
    /// </summary>
    private System.Collections.Generic.Stack<GameObject> StackEnemyMissle_Bot_Gun = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackEnemyMissle_Bot_Bazooka = new System.Collections.Generic.Stack<GameObject>();
    private System.Collections.Generic.Stack<GameObject> StackEnemyMissle_Bot_Bow = new System.Collections.Generic.Stack<GameObject>();

    /// <summary>
    /// Shared argument list for Sound_Manager's "CallClip" message. Each launch clears it and adds
    /// one clip name just before SendMessage, which runs the receiver at once.
    /// </summary>
    private System.Collections.ArrayList arr = new System.Collections.ArrayList();

    Vector3 WindBowRotateAmount = new Vector3(7200, 0, 0);

    /// <summary>
    /// Fills both sprite tables. Awake runs before Start and before any other script can call
    /// CallMissile on an active object, so the lookups in the Dot cases find their keys.
    /// Hashtable.Add throws on a repeated key, so each key must be unique.
    /// </summary>
    void Awake()
    {
        // Keys must match the "Sprite_Dot_" + Dot_No string built in the SlimeMissile_Dot case.
        HS_Sprite_Dot.Add("Sprite_Dot_1", Sprite_Dot_1);
        HS_Sprite_Dot.Add("Sprite_Dot_2", Sprite_Dot_2);
        HS_Sprite_Dot.Add("Sprite_Dot_3", Sprite_Dot_3);
        HS_Sprite_Dot.Add("Sprite_Dot_4", Sprite_Dot_4);
        HS_Sprite_Dot.Add("Sprite_Dot_5", Sprite_Dot_5);
        HS_Sprite_Dot.Add("Sprite_Dot_6", Sprite_Dot_6);
        HS_Sprite_Dot.Add("Sprite_Dot_7", Sprite_Dot_7);
        HS_Sprite_Dot.Add("Sprite_Dot_8", Sprite_Dot_8);
        HS_Sprite_Dot.Add("Sprite_Dot_9", Sprite_Dot_9);
        HS_Sprite_Dot.Add("Sprite_Dot_10", Sprite_Dot_10);
        HS_Sprite_Dot.Add("Sprite_Dot_11", Sprite_Dot_11);
        HS_Sprite_Dot.Add("Sprite_Dot_12", Sprite_Dot_12);
        HS_Sprite_Dot.Add("Sprite_Dot_13", Sprite_Dot_13);
        HS_Sprite_Dot.Add("Sprite_Dot_14", Sprite_Dot_14);
            
        // Keys must match the "Sprite_Dot2_" + Dot_No string used by both Dot2 cases.
        HS_Sprite_Dot2.Add("Sprite_Dot2_1", Sprite_Dot2_1);
        HS_Sprite_Dot2.Add("Sprite_Dot2_2", Sprite_Dot2_2);
        HS_Sprite_Dot2.Add("Sprite_Dot2_3", Sprite_Dot2_3);
        HS_Sprite_Dot2.Add("Sprite_Dot2_4", Sprite_Dot2_4);
        HS_Sprite_Dot2.Add("Sprite_Dot2_5", Sprite_Dot2_5);
        HS_Sprite_Dot2.Add("Sprite_Dot2_6", Sprite_Dot2_6);
        HS_Sprite_Dot2.Add("Sprite_Dot2_7", Sprite_Dot2_7);
        HS_Sprite_Dot2.Add("Sprite_Dot2_8", Sprite_Dot2_8);
        HS_Sprite_Dot2.Add("Sprite_Dot2_9", Sprite_Dot2_9);
        HS_Sprite_Dot2.Add("Sprite_Dot2_10", Sprite_Dot2_10);
        HS_Sprite_Dot2.Add("Sprite_Dot2_11", Sprite_Dot2_11);
        HS_Sprite_Dot2.Add("Sprite_Dot2_12", Sprite_Dot2_12);
        HS_Sprite_Dot2.Add("Sprite_Dot2_13", Sprite_Dot2_13);
        HS_Sprite_Dot2.Add("Sprite_Dot2_14", Sprite_Dot2_14);

    }
    // Update is called once per frame
    void Update()
    {
      
    }

    /// <summary>
    /// Looks up the sound receiver once, so the search by name does not run on every shot.
    /// </summary>
    void Start()
    {
       
        // GameObject.Find returns only an active object with exactly this name, or null.
        Sound_Manager = GameObject.Find("Sound_Manager");

    }


    /// <summary>
    /// Public entry point. The coroutine runs on this manager, so deactivating or destroying its
    /// GameObject stops any flights still in progress, and those missiles stay active and are never
    /// pushed back into a pool.
    /// </summary>
    public void CallMissile(ArrayList arrCallMissile)
    {
        // Starting the coroutine by its string name passes exactly one argument and lets
        // StopCoroutine("IE_CallMissile") stop every flight at once.
        StartCoroutine("IE_CallMissile", arrCallMissile);
    }

    /// <summary>
    /// Expects entries [0] type string, [1] start position, [2] damage, [3] and [4] floats, [5]
    /// scale, [6] Euler angles. Entries 7 to 12 are optional and positional: to pass Dot_No at
    /// [12], the caller must also fill [7] to [11]. Each cast unboxes, so a value boxed as another
    /// type, such as an int in a float slot, throws InvalidCastException.
    /// </summary>
    IEnumerator IE_CallMissile(ArrayList arrCallMissile)
    {
       
        // Type decides which switch case runs and which stack the object comes from and goes back
        // to.
        string Type = (string)arrCallMissile[0];
        Vector3 Missile_Position = (Vector3)arrCallMissile[1];
        float Damage = (float)arrCallMissile[2];
        float PhysicsX = (float)arrCallMissile[3];
        float PhysicsY = (float)arrCallMissile[4];
        // Scale also sets the flight distance through the target offset computed in each case.
        Vector3 MissileScale = (Vector3)arrCallMissile[5];
        Vector3 Missile_Angle = (Vector3)arrCallMissile[6];
        float KnockBackPower = 0;
        string Sound_YN = "Y";
        // When no name is passed at [9], the object takes the type string as its name.
        string MissileName = arrCallMissile[0].ToString();
        string CameraShake_YN = "N";
        // Defaults used when the list ends early: no knockback, sound on, no camera shake, 2
        // seconds of flight, sprite 1.
        float MissileSpeed = 2.0F;
        int Dot_No = 1;

        // Each check requires every earlier index to be present, because an ArrayList index is
        // only a position.
        if (arrCallMissile.Count > 7)
        {

            KnockBackPower = (float)arrCallMissile[7];
        }
        if (arrCallMissile.Count > 8)
        {
            Sound_YN = (string)arrCallMissile[8];
        }
        if (arrCallMissile.Count > 9)
        {
            MissileName = (string)arrCallMissile[9];
        }
        if (arrCallMissile.Count > 10)
        {
            CameraShake_YN = (string)arrCallMissile[10];
        }
        if (arrCallMissile.Count > 11)
        {
            MissileSpeed = (float)arrCallMissile[11];
        }
        if (arrCallMissile.Count > 12)
        {
            // Dot_No must be boxed as int; the float slots before it take floats.
            Dot_No = (int)arrCallMissile[12];
        }

        // Holds [type, object] for UncallMissile, the same layout an outside caller of
        // UncallMissile must use.
        ArrayList arrUnCallMissile = new ArrayList();

        GameObject Missile;

        // A type that matches no case spawns nothing; the coroutine only reaches the final yield
        // and ends.
        switch (Type)
        {

            // Slime bazooka: fixed 3 second flight with an InOutCirc ease, and sound only when
            // Sound_YN is "Y".
            case "SlimeMissile_Bazooka":
                // An empty pool means every object of this type is in flight or none exists yet,
                // so a new one is loaded from the prefab.
                if (StackSlimeMissleBazooka.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/Missile") as GameObject);
                    // Read before any change is made to the child, so this is the prefab's own
                    // offset.
                    Origin_SlimeMissile_Bazooka_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    // A popped object keeps the transform and component values of its last flight
                    // until the lines below overwrite them.
                    Missile = StackSlimeMissleBazooka.Pop();
                }

                Missile_Cntr MISSC = Missile.GetComponent<Missile_Cntr>();

                MISSC.CameraShake_YN = "N";
                // The name is replaced on every launch, so a reused object never keeps the name
                // from its previous shot.
                Missile.name = MissileName;
                Missile.transform.position = Missile_Position;
                MISSC = Missile.GetComponent<Missile_Cntr>();
                MISSC.MissileDamage = Damage;
                MISSC.KnockBackPower = KnockBackPower;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;
                // Overwrites the "N" written above with the caller's value from [10].
                MISSC.CameraShake_YN = CameraShake_YN;

                // Restores the authored offset first. The next line scales the current value, so
                // without this reset each reuse would multiply the offset again and the range
                // would drift.
                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_Bazooka_LocalPosition;
                // Keeps range fixed whatever the scale. With an authored x of 10: at scale.x 0.7
                // the local x is 10 * (0.7 / 0.7) = 10, giving a world offset of 10 * 0.7 = 7; at
                // scale.x 1.4 it is 10 * (0.7 / 1.4) = 5, and 5 * 1.4 = 7 again. y and z are
                // zeroed, so the target lies on the missile's own x axis. scale.x must not be 0.
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.7F / Missile.transform.localScale.x), 0, 0);
                // Turned on only after damage, transform and target are set, so the object becomes
                // active with this shot's values already in place.
                Missile.SetActive(true);

                // The comparison is case sensitive: only the exact string "Y" plays the clip.
                if (Sound_YN.Equals("Y"))
                {
                    // Cleared first because the list is shared by every launch.
                    arr.Clear();
                    arr.Add("Sound_Bazooka");
                    Sound_Manager.SendMessage("CallClip", arr);
                }
                     

                // The target is read once, in world space, at this moment; the tween then moves
                // toward that fixed point even though the child moves along with its parent.
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, 3.0F).SetEase<Tween>(Ease.InOutCirc);
                // The wait matches the tween length, so the object goes back to the pool as the
                // move finishes.
                yield return new WaitForSeconds(3.0F);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                // The object is returned even if it has already hit something during its flight.
                UncallMissile(arrUnCallMissile);
                break;

            // Slime bow: the flight time comes from MissileSpeed, with an OutSine ease.
            case "SlimeMissile_Bow":
                if (StackSlimeMissleBow.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/Bow_Bullet") as GameObject);
                    Origin_SlimeMissile_Bow_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackSlimeMissleBow.Pop();

                }
                Missile.name = MissileName;
                // Detaches the object from any parent, so its position and localScale below act in
                // world terms.
                Missile.transform.SetParent(null);
                Missile.transform.position = Missile_Position;

                Bow_Bullet_Cntr BWBC = Missile.GetComponent<Bow_Bullet_Cntr>();
                BWBC.MissileDamage = Damage;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_Bow_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.35F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);
             
                arr.Clear();
                arr.Add("Sound_Bow");
                // The bow clip plays on every launch; Sound_YN is not checked here.
                Sound_Manager.SendMessage("CallClip", arr);

                // A longer MissileSpeed gives a slower shot over the same distance; the wait below
                // uses the same value.
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, MissileSpeed).SetEase<Tween>(Ease.OutSine);
                yield return new WaitForSeconds(MissileSpeed);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;

            // Slime dot missile: same flight as the bow, plus a sprite chosen by Dot_No.
            case "SlimeMissile_Dot":
                if (StackSlimeMissle_Dot.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/Dot_Bullet") as GameObject);
                    Origin_SlimeMissile_Dot_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackSlimeMissle_Dot.Pop();

                }
                Missile.name = MissileName;
                Missile.transform.SetParent(null);
                Missile.transform.position = Missile_Position;

                Dot_Bullet_Cntr DOTBC = Missile.GetComponent<Dot_Bullet_Cntr>();
                DOTBC.MissileDamage = Damage;
                // Dot_No is passed on to the missile's component as well as used for the sprite
                // lookup below.
                DOTBC.Dot_No = Dot_No;
                Missile.transform.localScale = MissileScale;               
                Missile.transform.eulerAngles = Missile_Angle;
                // The key is built from Dot_No, so 3 gives "Sprite_Dot_3". A number outside 1 to
                // 14 finds no key, the Hashtable returns null, and the sprite is cleared.
                Missile.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite_Dot["Sprite_Dot_" + Dot_No];

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_Dot_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.35F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                arr.Clear();
                arr.Add("Sound_DotThrow");
                Sound_Manager.SendMessage("CallClip", arr);

                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, MissileSpeed).SetEase<Tween>(Ease.OutSine);

                yield return new WaitForSeconds(MissileSpeed);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;

            // Dragon variant of Dot2: its own prefab and pool, but the same Dot2 sprite table,
            // clip and InExpo ease.
            case "SlimeMissile_Dot2_Dragon":
                if (StackSlimeMissle_Dot2_Dragon.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/Dot2_Dragon_Bullet") as GameObject);
                    Origin_SlimeMissile_Dot2_Dragon_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackSlimeMissle_Dot2_Dragon.Pop();

                }
                Missile.name = MissileName;
                Missile.transform.SetParent(null);
                Missile.transform.position = Missile_Position;

                // Declared in this case and assigned again in the SlimeMissile_Dot2 case; both
                // cases share the switch block's scope.
                Dot2_Bullet_Cntr DOT2BC = Missile.GetComponent<Dot2_Bullet_Cntr>();
                DOT2BC.MissileDamage = Damage;
                DOT2BC.Dot_No = Dot_No;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;
                // Uses the same key rule as the Dot case: "Sprite_Dot2_" + Dot_No, null when
                // Dot_No is outside 1 to 14.
                Missile.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite_Dot2["Sprite_Dot2_" + Dot_No];

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_Dot2_Dragon_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.35F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                arr.Clear();
                arr.Add("Sound_Dot2Throw");
                Sound_Manager.SendMessage("CallClip", arr);

                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, MissileSpeed).SetEase<Tween>(Ease.InExpo);

                yield return new WaitForSeconds(MissileSpeed);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;
            // Plain Dot2 missile; apart from its prefab, pool and origin field, it matches the
            // dragon case.
            case "SlimeMissile_Dot2":
                if (StackSlimeMissle_Dot2.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/Dot2_Bullet") as GameObject);
                    Origin_SlimeMissile_Dot2_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackSlimeMissle_Dot2.Pop();

                }
                Missile.name = MissileName;
                Missile.transform.SetParent(null);
                Missile.transform.position = Missile_Position;

                // Reuses the variable declared in the dragon case, since two declarations in one
                // switch block would clash.
                DOT2BC = Missile.GetComponent<Dot2_Bullet_Cntr>();
                DOT2BC.MissileDamage = Damage;
                DOT2BC.Dot_No = Dot_No;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;
                Missile.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite_Dot2["Sprite_Dot2_" + Dot_No];

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_Dot2_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.35F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                arr.Clear();
                arr.Add("Sound_Dot2Throw");
                Sound_Manager.SendMessage("CallClip", arr);

                // InExpo starts slowly and speeds up toward the target.
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, MissileSpeed).SetEase<Tween>(Ease.InExpo);

                yield return new WaitForSeconds(MissileSpeed);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;
            // Red bow: a fixed 2 second flight; MissileSpeed from [11] is ignored.
            case "SlimeMissile_RedBow":
                if (StackSlimeMissleRedBow.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/RedBow_Bullet") as GameObject);
                    Origin_SlimeMissile_RedBow_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackSlimeMissleRedBow.Pop();

                }
                Missile.name = MissileName;
                Missile.transform.SetParent(null);
                Missile.transform.position = Missile_Position;

                RedBow_Bullet_Cntr RBWBC = Missile.GetComponent<RedBow_Bullet_Cntr>();
                RBWBC.MissileDamage = Damage;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_RedBow_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.35F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                arr.Clear();
                arr.Add("Sound_CrossBow");
                Sound_Manager.SendMessage("CallClip", arr);

                // The fixed 2 seconds is used for both the tween and the wait, so the two stay
                // equal.
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, 2.0F).SetEase<Tween>(Ease.OutSine);
                yield return new WaitForSeconds(2.0F);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;

            // Wind bow: the flight time comes from MissileSpeed, with an InExpo ease and two
            // clips.
            case "SlimeMissile_WindBow":
                if (StackSlimeMissleWindBow.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/WindBow_Bullet") as GameObject);
                    Origin_SlimeMissile_WindBow_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackSlimeMissleWindBow.Pop();

                }
                Missile.name = MissileName;
                Missile.transform.SetParent(null);
                Missile.transform.position = Missile_Position;

                WindBow_Bullet_Cntr WBWBC = Missile.GetComponent<WindBow_Bullet_Cntr>();
                WBWBC.MissileDamage = Damage;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_WindBow_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.35F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                // Two messages in a row, each with its own cleared list, so both clips are
                // requested on every launch.
                arr.Clear();
                arr.Add("Sound_CrossBow");
                Sound_Manager.SendMessage("CallClip", arr);

                arr.Clear();
                arr.Add("Sound_Arrow_Rotate");
                Sound_Manager.SendMessage("CallClip", arr);
                
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, MissileSpeed).SetEase<Tween>(Ease.InExpo);

                yield return new WaitForSeconds(MissileSpeed);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;


            // Slime bot bullet: fixed name, 3 second flight, and no sound.
            case "SlimeMissile_Bot_Gun":
                if (StackSlimeMissle_Bot_Gun.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Slimes/BotBullet") as GameObject);
                    Origin_SlimeMissile_BotGun_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackSlimeMissle_Bot_Gun.Pop();

                }
                // Ignores MissileName from [9] and always uses the type string.
                Missile.name = "SlimeMissile_Bot_Gun";
                Missile.transform.position = Missile_Position;

                Bullet_Ctrl BLC = Missile.GetComponent<Bullet_Ctrl>();
                BLC.BulletDamage = Damage;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_SlimeMissile_BotGun_LocalPosition;
                // Uses a 0.3 range factor: with an authored x of 10 the world offset is 10 * 0.3 =
                // 3, whatever the scale.
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.3F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                // No SetEase call, so the tween uses DOTween's default ease.
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, 3.0F);
                yield return new WaitForSeconds(3.0F);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;

            // Enemy bot bullet: fixed name, 10 second flight, no sound, and the 0.3 range factor.
            case "EnemyMissle_Bot_Gun":
                if (StackEnemyMissle_Bot_Gun.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Enemys/Weapon/Enemy_Bot_Bullet") as GameObject);
                    Origin_EnemyBot_Gun_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackEnemyMissle_Bot_Gun.Pop();

                }
                Missile.name = "EnemyMissle_Bot_Gun";
                Missile.transform.position = Missile_Position;

                Enemy_Bullet_Cntr EBLC = Missile.GetComponent<Enemy_Bullet_Cntr>();
                EBLC.BulletDamage = Damage;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_EnemyBot_Gun_LocalPosition;
                // Same scale correction as the slime bot bullet, from this prefab's own authored
                // offset.
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.3F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                // A 10 second move and wait, so this pool can hold many objects in flight at once
                // when the rate of fire is high.
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, 10.0F);
                yield return new WaitForSeconds(10.0F);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;

            // Enemy bazooka: the same flight rules as the slime bazooka, from an enemy prefab and
            // pool.
            case "EnemyMissle_Bot_Bazooka":
                if (StackEnemyMissle_Bot_Bazooka.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Enemys/Weapon/Missile") as GameObject);
                    Origin_EnemyBot_Bazooka_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackEnemyMissle_Bot_Bazooka.Pop();
                }

                Missile.name = MissileName;
                Missile.transform.position = Missile_Position;

                // Knockback from [7] is passed through here, as in the slime bazooka.
                Enemy_Missile_Cntr EMISSC = Missile.GetComponent<Enemy_Missile_Cntr>();
                EMISSC.MissileDamage = Damage;
                EMISSC.KnockBackPower = KnockBackPower;
                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_EnemyBot_Bazooka_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.7F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                // Sound_YN from [8] can turn the clip off here, as in the slime bazooka.
                if (Sound_YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Sound_Bazooka");
                    Sound_Manager.SendMessage("CallClip", arr);
                }

                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, 3.0F).SetEase<Tween>(Ease.InOutCirc);
                yield return new WaitForSeconds(3.0F);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;

            // Enemy bow: a fixed 2 second OutSine flight; MissileSpeed is ignored.
            case "EnemyMissle_Bot_Bow":

                if (StackEnemyMissle_Bot_Bow.Count < 1)
                {
                    Missile = Instantiate(Resources.Load("Prefab/Enemys/Weapon/Bow_Bullet") as GameObject);
                    Origin_EnemyBot_Bow_LocalPosition = Missile.transform.Find("Target_Position").transform.localPosition;
                }
                else
                {
                    Missile = StackEnemyMissle_Bot_Bow.Pop();
                }
                Missile.name = MissileName;
                Missile.transform.SetParent(null);
                Missile.transform.position = Missile_Position;

                Enemy_Bow_Bullet_Cntr EBWBC = Missile.GetComponent<Enemy_Bow_Bullet_Cntr>();
                EBWBC.MissileDamage = Damage;

                Missile.transform.localScale = MissileScale;
                Missile.transform.eulerAngles = Missile_Angle;

                Missile.transform.Find("Target_Position").transform.localPosition = Origin_EnemyBot_Bow_LocalPosition;
                Missile.transform.Find("Target_Position").transform.localPosition = new Vector3(Missile.transform.Find("Target_Position").transform.localPosition.x * (0.35F / Missile.transform.localScale.x), 0, 0);

                Missile.SetActive(true);

                // Unlike the slime bow, this clip can be turned off by Sound_YN.
                if (Sound_YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("Sound_Bow");
                    Sound_Manager.SendMessage("CallClip", arr);
                }

                // The tween length and the wait below are both 2 seconds.
                Missile.transform.DOMove(Missile.transform.Find("Target_Position").transform.position, 2.0F).SetEase<Tween>(Ease.OutSine);
                yield return new WaitForSeconds(2.0F);

                arrUnCallMissile.Clear();
                arrUnCallMissile.Add(Type);
                arrUnCallMissile.Add(Missile);
                UncallMissile(arrUnCallMissile);
                break;
        }

        // Reached after any case, and also when the type matched none.
        yield return new WaitForSeconds(0);
    }

    public void MyCallback()
    {
    }

    /// <summary>
    /// Returns an object to the pool named by its type string: [0] type, [1] GameObject. A type
    /// with no case does nothing, so the object stays active and is not pooled.
    /// </summary>
    public void UncallMissile(ArrayList arrUnCallMissile)
    {
        // The type must be the one the object was launched with, or it lands in another type's
        // pool.
        string Type = (string)arrUnCallMissile[0];
        GameObject DestroyMissile = (GameObject)arrUnCallMissile[1];

        // There is no check that the object is already in the pool; pushing the same object twice
        // puts it in the stack twice.
        switch (Type)
        {
            case "SlimeMissile_Bazooka":
                // Deactivated before the push, so every object waiting in a stack is inactive.
                DestroyMissile.SetActive(false);
                StackSlimeMissleBazooka.Push(DestroyMissile);
                break;

            case "SlimeMissile_Bow":
                DestroyMissile.SetActive(false);
                StackSlimeMissleBow.Push(DestroyMissile);
                break;

            case "SlimeMissile_Dot":
                DestroyMissile.SetActive(false);
                StackSlimeMissle_Dot.Push(DestroyMissile);
                break;

            case "SlimeMissile_Dot2":
                DestroyMissile.SetActive(false);
                StackSlimeMissle_Dot2.Push(DestroyMissile);
                break;
            case "SlimeMissile_Dot2_Dragon":
                DestroyMissile.SetActive(false);
                StackSlimeMissle_Dot2_Dragon.Push(DestroyMissile);
                break;

            case "SlimeMissile_RedBow":
                DestroyMissile.SetActive(false);
                StackSlimeMissleRedBow.Push(DestroyMissile);
                break;

            case "SlimeMissile_WindBow":
                DestroyMissile.SetActive(false);
                StackSlimeMissleWindBow.Push(DestroyMissile);
                break;


            case "SlimeMissile_Bot_Gun":
                DestroyMissile.SetActive(false);
                StackSlimeMissle_Bot_Gun.Push(DestroyMissile);
                break;

            case "EnemyMissle_Bot_Gun":
                DestroyMissile.SetActive(false);
                StackEnemyMissle_Bot_Gun.Push(DestroyMissile);
                break;


            case "EnemyMissle_Bot_Bazooka":
                DestroyMissile.SetActive(false);
                StackEnemyMissle_Bot_Bazooka.Push(DestroyMissile);
                break;

            // The last pool; each case pairs with the case of the same type in IE_CallMissile.
            case "EnemyMissle_Bot_Bow":
                DestroyMissile.SetActive(false);
                StackEnemyMissle_Bot_Bow.Push(DestroyMissile);
                break;


        }
    }


}

/*
 * Makes a shield that sits as a child of a wind arrow and scans a rotated box around itself each
 * frame using the "Slime_Sword" layer mask. Enemy bullets inside the box are deactivated, with
 * effects and sounds chosen by their name. Enemies inside take damage based on the parent arrow's
 * MissileDamage at most once per DamageDelay seconds: DamageTime grows in Update after the scan
 * and is reset to zero once it passes DamageDelay.
 */
using UnityEngine;
using System.Collections;

public class Wind_Shield_Cntr : MonoBehaviour {

    private GameObject Manager;
    private GameObject Ani_Manager;
    private GameObject Sound_Manager;
    private GameObject Main_Camera;
    private GameObject Wind_Shield;

    private Vector3 Wind_Range;

    private int layerMask;
    public float DamageDelay;

    [HideInInspector]
    public float DamageTime;

    private GameObject WindArrow;
    private WindBow_Bullet_Cntr WINDARROWC;

    private ArrayList arr = new ArrayList();
    private Hashtable HT = new Hashtable();

    /// <summary>
    /// Needs a "Manager" object with Ani_Manager and Sound_Manager children, and a parent carrying
    /// WindBow_Bullet_Cntr.
    /// </summary>
    void Awake() {
        Manager      = GameObject.Find("Manager").gameObject;
        Ani_Manager  = Manager.transform.Find("Ani_Manager").gameObject;
        Sound_Manager= Manager.transform.Find("Sound_Manager").gameObject;

        Main_Camera  = GameObject.Find("Main_Camera");
        Wind_Shield  = this.gameObject;
        layerMask = Common.GetLayerMask("Slime_Sword");

        WindArrow = transform.parent.gameObject;
        WINDARROWC = WindArrow.GetComponent<WindBow_Bullet_Cntr>();
    }
         
    void Start() {
        // The collider size is scaled by the parent's scale relative to 0.35: a parent scale of
        // 0.7 doubles the box. The Vector2 is stored in a Vector3 field with z = 0.
        Wind_Range = new Vector2(Wind_Shield.GetComponent<BoxCollider2D>().size.x * (transform.parent.localScale.x/0.35f),
                                 Wind_Shield.GetComponent<BoxCollider2D>().size.y * (transform.parent.localScale.y/0.35f));
    }

    void Update()
    {
        RotateArrow();
        // Incremented after RotateArrow, so each damage check sees the total up to the previous
        // frame.
        DamageTime +=  1 * Time.deltaTime;
    }

    public void Defend_Enemy_Bullet() {
        arr.Clear();
        arr.Add("Sound_DefenceBySword");
        Sound_Manager.SendMessage("CallClip", arr);
    }

    public void Defend_Enemy_Arrow() {
        arr.Clear();
        arr.Add("Sound_ArrowBroken");
        Sound_Manager.SendMessage("CallClip", arr);
    }
    /// <summary>
    /// Hurt messages sent to the shield are accepted and have no effect.
    /// </summary>
    public void Hurt(float Damage) {
    }

  

    void RotateArrow() {
        // The box is rotated 45 degrees around the shield's position.
        Collider2D[] colTargetName = Physics2D.OverlapBoxAll(Wind_Shield.transform.position, Wind_Range, 45, layerMask);
        foreach (Collider2D col in colTargetName) {
            if (col.gameObject.tag.Equals("Enemy_Bullet")) {
                if (col.gameObject.name.Equals("EnemyMissle_Bot_Bazooka")) {  // 보스-바주카 미사일 방어시  
                    HT.Clear();
                    HT.Add("time", 0.05f);
                    HT.Add("power", 0.5f);
                    if (this.tag.Equals("Party")) {
                        HT.Add("CameraShake_YN", "Y");
                    }
                    Main_Camera.SendMessage("ShakeCameraAmount", HT);

                    arr.Clear();
                    arr.Add("Ani_Bazooka_Explo");
                    arr.Add(col.gameObject.transform.position);
                    arr.Add(new Vector3(1.25f * col.transform.localScale.x, 1.25f * col.transform.localScale.x, 0));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    arr.Clear();
                    arr.Add("Sound_Missile_Hit");
                    Sound_Manager.SendMessage("CallClip", arr);

                    arr.Clear();
                    arr.Add("Sound_DefenceBySword");
                    Sound_Manager.SendMessage("CallClip", arr);

                }

                else if (col.gameObject.name.Equals("EnemyMissle_Bot_Gun")) {
                    HT.Clear();
                    HT.Add("time", 0.05f);
                    HT.Add("power", 0.05f);
                    if (this.tag.Equals("Party")) {
                        HT.Add("CameraShake_YN", "Y");
                    }
                    Main_Camera.SendMessage("ShakeCameraAmount", HT);


                    arr.Clear();
                    arr.Add("Ani_DefenceBySword");
                    arr.Add(col.gameObject.transform.position);
                    arr.Add(new Vector3(1, 1, 1));
                    Ani_Manager.SendMessage("CallAni", arr);

                    arr.Clear();
                    arr.Add("Sound_DefenceBySword");
                    Sound_Manager.SendMessage("CallClip", arr);

                }
                else if (col.gameObject.name.Equals("EnemyMissle_Bot_Bow")) {  // 보스-화살 방어시  
                    arr.Clear();
                    arr.Add("Ani_DefenceBySword");
                    arr.Add(col.transform.Find("Ani_Position").position);
                    arr.Add(new Vector3(1, 1, 1));
                    Ani_Manager.SendMessage("CallAni", arr);


                    arr.Clear();
                    arr.Add("Sound_ArrowBroken");
                    Sound_Manager.SendMessage("CallClip", arr);

                }

                // Every enemy bullet in the box is disabled whatever its name; the three named
                // ones also get extra effects above.
                col.gameObject.SetActive(false);

            }
            // When the interval has passed, every enemy in the box is hit in the same frame. A
            // parent named "SlimeMissile_WindBow" deals double MissileDamage and records it in
            // StageDamage_RedArcher; other arrows send HurtWithoutCombo with single damage and
            // record nothing.
            if (col.gameObject.tag.Equals("Enemy") && DamageDelay < DamageTime)
            {
                arr.Clear();
                arr.Add("Sound_SwordHurt");
                Sound_Manager.SendMessage("CallClip", arr);

                if (WindArrow.name.Equals("SlimeMissile_WindBow"))
                {
                    Data_Manager_Cntr.StageDamage_RedArcher += WINDARROWC.MissileDamage * 2;
                    col.gameObject.SendMessage("Hurt", WINDARROWC.MissileDamage * 2);
                }
                else
                {
                    col.gameObject.SendMessage("HurtWithoutCombo", WINDARROWC.MissileDamage);
                }
            }

        }

        // The reset comes after the loop, so all enemies in the box share one damage tick.
        if (DamageDelay < DamageTime)
        {
            DamageTime = 0;
        }
    }
}

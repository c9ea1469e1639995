/*
 * Bow held by an archer. It hovers beside the archer's Slime_Default with a small vertical bob and
 * fires arrows through Missile_Manager when Fire or WindShot is called. It also counts down a
 * magazine and runs a timed reload with an on-screen countdown and a sound. State is shared
 * through Y/N string flags: Reloading_YN gates Fire, Shoting_YN marks the recoil frame, and
 * ReloadComplete_YN lets each reload start its finishing step once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Bow_Cntr : MonoBehaviour
{
    [HideInInspector]
    GameObject Sound_Manager, Missile_Manager, Ani_Manager, Archer;
    [HideInInspector]
    public GameObject Gun, Slime_Default;
    /// <summary>
    /// Both come from the parent archer. Each shot branch reads only the one that matches the
    /// archer's name, while WindShot always reads RARCHC.
    /// </summary>
    Archer_Cntr ARCHC;
    RedArcher_Cntr RARCHC;
    AudioSource Audio;

    [HideInInspector]
    public string Reloading_YN = "N", ReloadComplete_YN = "Y";

    /// <summary>
    /// Y only while the bow sits at After_Point for the recoil frame. During that time the bob loop
    /// stops moving it and Shot_Level_1 will not fire.
    /// </summary>
    public string Shoting_YN = "N";

    [HideInInspector]
    public float ShotTime;
    
    [HideInInspector]
    GameObject Bullet_Point, Animation_Fire_Start_Point;

    SpriteRenderer SpriteRen;

    GameObject After_Point;
    public Vector3 Gun_Distance;

    /// <summary>
    /// Reload starts only when a shot brings Bullet_Count to exactly 0, so both values are expected
    /// to be whole numbers. A max of 3 reloads after the third shot.
    /// </summary>
    public float Bullet_Count_Max, Bullet_Count;
    public Vector3 Bullet_Scale;
    [HideInInspector]
    ArrayList arr = new ArrayList();

    public float ShotDelay = 0.2f, Damge;

    public Sprite Sprite_Bow, Sprite_Bow_Aftter;

    GameObject ReloadCount;
    public float ReloadDelay;
    [HideInInspector]
    public float ReloadTime;
    Text Text_Reload;
    
    float WaveAmount = 0, WaveAmountPlus = 0.004f, WaveAmountWidth = 0.1f;

    public GameObject Ani_BluePortal_Mini_Strike;

    Vector3 PortalArrowAngle;

    void Awake()
    {
        Sound_Manager = GameObject.Find("Sound_Manager");
        Missile_Manager = GameObject.Find("Missile_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");

        // Slime_Default is a sibling under the archer, so its parent is the archer whose name
        // picks the shot branch.
        Slime_Default = transform.parent.Find("Slime_Default").gameObject;
        Archer = transform.parent.gameObject;
        Gun = this.gameObject;
        After_Point = Gun.transform.Find("After_Point").gameObject;

        ARCHC = Archer.GetComponent<Archer_Cntr>();
        RARCHC = Archer.GetComponent<RedArcher_Cntr>();

        Audio = GetComponent<AudioSource>();

        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
        Bullet_Point = Gun.transform.Find("Bullet_Point").gameObject;
        SpriteRen = GetComponent<SpriteRenderer>();

        ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
        Text_Reload = ReloadCount.GetComponent<Text>();
        ReloadCount.SetActive(false);

        PortalArrowAngle = new Vector3(0.0f, 0.0f, -45.0f);
    }

    private void OnEnable()
    {
        // Disabling the object stops its coroutines, so the bob restarts on every enable.
        // WaveAmount is not reset and continues from its old value.
        StartCoroutine("IE_WaveAmount");
    }

    void Update()
    {
        ShotTime += 1.0f * Time.deltaTime;
    }

    IEnumerator IE_WaveAmount()
    {
        while (true)
        {
            // The step is scaled by frame time: 0.004 × 100 = 0.4 units per second. One swing
            // across 0.2 therefore takes half a second at any frame rate, and the 0.005 s wait
            // resumes at most once per frame.
            WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100.0f;

            if(WaveAmount > WaveAmountWidth)
            {
                WaveAmount = WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1.0f;
            }
            else if(WaveAmount < -1 * WaveAmountWidth)
            {
                WaveAmount = -1 * WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1.0f;
            }

            if(Shoting_YN.Equals("N"))
            {
                // The offset is multiplied by the archer's x scale, so a flipped archer (scale -1)
                // negates both parts. Gun_Distance (0.8, 0.2) with a bob of 0.1 becomes (-0.8,
                // -0.3).
                Gun.transform.position = Slime_Default.transform.position + new Vector3(Gun_Distance.x, Gun_Distance.y + WaveAmount, 0) * Archer.transform.localScale.x;
            }

            yield return new WaitForSeconds(0.005f);
        }
    }

    public void Fire()
    {
        // ShotTime is reset whenever the coroutine starts. This happens even if Shot_Level_1 then
        // fires nothing because the magazine is empty, a shot is in progress, or the archer's name
        // matches no branch.
        if (ShotTime > ShotDelay && Reloading_YN == "N")
        {
            StartCoroutine("Shot_Level_1");
            ShotTime = 0.0f;
        }
    }

    public void WindShot()
    {
        // Unlike Fire, this checks neither ShotDelay nor Reloading_YN.
        StartCoroutine("IE_WindShot");
    }

    IEnumerator IE_WindShot()
    {
        arr.Clear();
        arr.Add("Ani_DefenceBySword");
        arr.Add(Animation_Fire_Start_Point.transform.position);
        arr.Add(new Vector3(transform.parent.localScale.x * 2.0f, transform.parent.localScale.x * 2.0f, 0.0f));
        Ani_Manager.SendMessage("CallAni", arr);


        // The world angle is set to a fixed 30 degrees before eulerAngles is read, so the wind
        // arrow always leaves at that angle. Nothing here turns the bow back.
        transform.rotation = Quaternion.Euler(0.0f, 0.0f, 30.0f);

        arr.Clear();
        arr.Add("SlimeMissile_WindBow");
        arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
        arr.Add(Damge * RARCHC.Buff_Attack_Amount);
        arr.Add(0.0f);
        arr.Add(0.0f);
        // Gives a wide shot: Bullet_Scale (1, 1, 0) on an archer scaled 0.5 becomes (3, 1.5, 0).
        arr.Add(new Vector3(Bullet_Scale.x * 6.0f, Bullet_Scale.y * 3.0f, 0.0f) * transform.parent.localScale.x);
        arr.Add(transform.eulerAngles);
        arr.Add(0.0f);
        arr.Add("Y");
        if (this.transform.parent.tag.Equals("Party"))
        {
            arr.Add("SlimeMissile_WindBow");
        }
        else
        {
            arr.Add("SlimeMissile_WindBow_NPC");
        }

        arr.Add("N");
        arr.Add(4.0f);
        Missile_Manager.SendMessage("CallMissile", arr);
        Shoting_YN = "Y";

        // Recoil happens only when the bow is within 0.5 of Slime_Default on both axes. The bow
        // then jumps to After_Point and waits for the end of the frame, and the next bob step puts
        // it back. Otherwise there is no yield, and Shoting_YN returns to N in the same call.
        if (Mathf.Abs(transform.position.x - Slime_Default.transform.position.x) < 0.5f)
        {
            if (Mathf.Abs(transform.position.y - Slime_Default.transform.position.y) < 0.5f)
            {
                transform.position = After_Point.transform.position;
                yield return new WaitForEndOfFrame();
            }
        }

        Shoting_YN = "N";

        Bullet_Count = Bullet_Count - 1.0f;

        // StartCoroutine runs Reload up to its first yield right away, while Reloading_YN is still
        // N. That is what lets Reload seed ReloadTime from ReloadDelay; setting the flag first
        // would leave the countdown at 0.
        if (Bullet_Count == 0.0f)
        {
            StartCoroutine("Reload");
            Reloading_YN = "Y";
        }

        yield return new WaitForSeconds(0.0f);
    }

    IEnumerator Shot_Level_1()
    {
        // The exact archer name picks the arrow type and the buff source: Slime_Archer and its
        // NPCs use ARCHC, the red ones use RARCHC.
        if (Slime_Default.transform.parent.name == "Slime_Archer"
            || Slime_Default.transform.parent.name == "Archer_Baby_NPC" || Slime_Default.transform.parent.name == "Archer_Boss_NPC")
        {
            if (Bullet_Count > 0.0f && Shoting_YN.Equals("N"))
            {
                arr.Clear();
                arr.Add("Ani_DefenceBySword");
                arr.Add(Animation_Fire_Start_Point.transform.position);
                arr.Add(new Vector3(transform.parent.localScale.x, transform.parent.localScale.x, 0.0f));
                Ani_Manager.SendMessage("CallAni", arr);

                arr.Clear();
                arr.Add("SlimeMissile_Bow");
                arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
                // Damage is the base damage times the archer's attack buff, e.g. 10 × 1.5 = 15.
                arr.Add(Damge * ARCHC.Buff_Attack_Amount);
                arr.Add(0.0f);
                arr.Add(0.0f);
                arr.Add(Bullet_Scale * transform.parent.localScale.x);
                arr.Add(transform.eulerAngles);
                arr.Add(0.0f);
                arr.Add("Y");
                if (this.transform.parent.tag.Equals("Party"))
                {
                    arr.Add("SlimeMissile_Bow");
                }
                else
                {
                    arr.Add("SlimeMissile_Bow_NPC");
                }
                Missile_Manager.SendMessage("CallMissile", arr);

                // Looked up by name on every shot, which replaces any value set in the Inspector.
                // While the portal effect exists, an extra arrow spawns from it.
                Ani_BluePortal_Mini_Strike = GameObject.Find("Ani_BluePortal_Mini_Strike");

                if(Ani_BluePortal_Mini_Strike != null)
                {
                    // The int overload excludes its upper bound, so the angle is a whole number
                    // from -80 to -11.
                    PortalArrowAngle.z = Random.RandomRange(-80, -10);

                    arr.Clear();
                    arr.Add("SlimeMissile_Bow");
                    arr.Add(Ani_BluePortal_Mini_Strike.transform.position);
                    arr.Add(Damge * ARCHC.Buff_Attack_Amount);
                    arr.Add(0.0f);
                    arr.Add(0.0f);
                    arr.Add(Bullet_Scale * transform.parent.localScale.x);
                    arr.Add(PortalArrowAngle);
                    arr.Add(0.0f);
                    arr.Add("N");
                    arr.Add("SlimeMissile_Bow");
                    Missile_Manager.SendMessage("CallMissile", arr);
                }

                Shoting_YN = "Y";

                if (Mathf.Abs(transform.position.x - Slime_Default.transform.position.x) < 0.5f)
                {
                    if (Mathf.Abs(transform.position.y - Slime_Default.transform.position.y) < 0.5f)
                    {
                        transform.position = After_Point.transform.position;
                        yield return new WaitForEndOfFrame();
                    }
                }

                Shoting_YN = "N";

                Bullet_Count = Bullet_Count - 1.0f;

                if (Bullet_Count == 0.0f)
                {
                    StartCoroutine("Reload");
                    Reloading_YN = "Y";
                }
            }
        }
        else if (Slime_Default.transform.parent.name == "Slime_RedArcher"
            || Slime_Default.transform.parent.name == "RedArcher_Baby_NPC" || Slime_Default.transform.parent.name == "RedArcher_Boss_NPC")
        {
            // Same flow as the branch above, but with red arrows and RARCHC's buff, and with no
            // portal arrow.
            if (Bullet_Count > 0.0f && Shoting_YN.Equals("N"))
            {
                arr.Clear();
                arr.Add("Ani_DefenceBySword");
                arr.Add(Animation_Fire_Start_Point.transform.position);
                arr.Add(new Vector3(transform.parent.localScale.x, transform.parent.localScale.x, 0.0f));
                Ani_Manager.SendMessage("CallAni", arr);

                arr.Clear();
                arr.Add("SlimeMissile_RedBow");
                arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
                arr.Add(Damge * RARCHC.Buff_Attack_Amount);
                arr.Add(0.0f);
                arr.Add(0.0f);
                arr.Add(Bullet_Scale * transform.parent.localScale.x);
                arr.Add(transform.eulerAngles);
                arr.Add(0.0f);
                arr.Add("Y");
                if (this.transform.parent.tag.Equals("Party"))
                {
                    arr.Add("SlimeMissile_RedBow");
                }
                else
                {
                    arr.Add("SlimeMissile_RedBow_NPC");
                }
                Missile_Manager.SendMessage("CallMissile", arr);
                Shoting_YN = "Y";

                if (Mathf.Abs(transform.position.x - Slime_Default.transform.position.x) < 0.5f)
                {
                    if (Mathf.Abs(transform.position.y - Slime_Default.transform.position.y) < 0.5f)
                    {
                        transform.position = After_Point.transform.position;
                        yield return new WaitForEndOfFrame();
                    }
                }

                Shoting_YN = "N";

                Bullet_Count = Bullet_Count - 1.0f;

                if (Bullet_Count == 0.0f)
                {
                    StartCoroutine("Reload");
                    Reloading_YN = "Y";
                }
            }
        }

        yield return new WaitForSeconds(0.0f);
    }

    /// <summary>
    /// Does nothing unless the magazine is exactly empty. Otherwise it ticks every 0.1 s and never
    /// leaves the loop by itself; only ResetReload's StopCoroutine ends it, which works because it
    /// was started by name.
    /// </summary>
    IEnumerator Reload()
    {
        if (Bullet_Count.Equals(0.0f))
        {
            // A fresh reload starts from ReloadDelay, while a reload already flagged keeps its
            // remaining ReloadTime.
            if (ReloadTime <= 0.0f && Reloading_YN.Equals("N"))
            {
                ReloadTime = ReloadDelay;
            }
            
            ReloadComplete_YN = "N";
            ReloadCount.SetActive(true);

            while (true)
            {
                if (ReloadTime >= 0.0f)
                {
                    ReloadTime = ReloadTime - 0.1f;
                    if (ReloadTime <= 0.0f)
                    {
                        ReloadTime = 0.0f;
                    }

                    Text_Reload.text = ReloadTime.ToString();
                    // Rounds the shown value to one decimal, e.g. 1.9999 is shown as 2.
                    Text_Reload.text = ((Mathf.Round(float.Parse(Text_Reload.text) * 10.0f) / 10.0f)).ToString();

                    // The finishing step starts once the time left falls to the clip length minus
                    // 0.7. With a 1.2 s clip it starts at 0.5 s left, and IE_ReloadComplete waits
                    // those 0.5 s, so the refill lands as the countdown reaches 0. The clip must
                    // be at least 0.7 s long, because ReloadTime never goes below 0.
                    if (ReloadTime <= Audio.clip.length - 0.7f && ReloadComplete_YN.Equals("N"))
                    {
                        ReloadComplete_YN = "Y";
                        StartCoroutine("IE_ReloadComplete");
                    }
                }

                yield return new WaitForSeconds(0.1f);
            }
        }

        yield return new WaitForSeconds(0.0f);
    }

    IEnumerator IE_ReloadComplete()
    {
        Audio.Play();
        yield return new WaitForSeconds(Audio.clip.length - 0.7f);
        ResetReload();
    }

    /// <summary>
    /// Ends a reload at once. It stops the countdown loop, hides the counter, refills the magazine,
    /// unlocks Fire, and resets the label to the full delay for the next reload.
    /// </summary>
    public void ResetReload()
    {
        ReloadTime = 0.0f;
        StopCoroutine("Reload");
        ReloadCount.SetActive(false);

        Bullet_Count = Bullet_Count_Max;
        Reloading_YN = "N";

        Text_Reload.text = ReloadDelay.ToString();
    }
}

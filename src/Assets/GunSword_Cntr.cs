/*
 * Drives a floating gun-sword attached to a parent character. A coroutine keeps it bobbing beside
 * the parent's Slime_Default child. Fire gates shots on ShotTime and the reload flag. Each shot
 * raycasts against enemy, shield and land layers, sends damage by SendMessage, and asks the
 * manager objects for hit animations, a trace line, camera shake, sound and a Tanpi_Gun effect.
 * When Bullet_Count reaches zero, Reload counts ReloadTime down on the ReloadCount text and starts
 * IE_ReloadComplete near the end, and ResetReload refills the magazine and stops Reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GunSword_Cntr : MonoBehaviour
{
	/// <summary>
	/// Scene-wide objects found by name in Awake; every shot effect reaches them only through
	/// SendMessage.
	/// </summary>
	GameObject Blood_Manager;
	GameObject BulletLine_Manager;
	GameObject Ani_Manager;
	GameObject Sound_Manager;
	GameObject Bullet_Manager;
	GameObject Main_Camera;

	GameObject Sword_Center;	
	/// <summary>
	/// Offset from Slime_Default used by IE_WaveAmount; the whole offset, y included, is multiplied
	/// by the parent's localScale.x, so a negative scale mirrors it.
	/// </summary>
	public Vector3 Sword_Distance;
    public GameObject Slime_Default;
    public GameObject GunSworder;
    GunSworder_Cntr GUNSRC;

    AudioSource Audio;
    
	GameObject SendDamageEnemy;
	float DamageTime;
	public float Damage;

    [HideInInspector]
    public Vector3 Sword_Range;

    public float ShotDelay;
    [HideInInspector]
    public float ShotTime;

    /// <summary>
    /// Raycast length, and also the length of the trace line drawn when nothing is hit.
    /// </summary>
    int ShotRange = 2000;

    public float Bullet_Count_Max;
    public float Bullet_Count;

    public float Bullet_Speed;
    public float Bullet_Damge;
    
    GameObject Bullet_Point;
    GameObject Target_Point;
    GameObject Ani_Fire;

    int layerMask;

    [HideInInspector]
    public string Reloading_YN = "N";

    ArrayList Arr_Ani = new ArrayList();

    GameObject ReloadCount;
    public float ReloadDelay;
    [HideInInspector]
    public float ReloadTime;
    Text Text_Reload;

    /// <summary>
    /// Current vertical bob, kept within plus or minus WaveAmountWidth; WaveAmountPlus flips sign
    /// at each bound.
    /// </summary>
    float WaveAmount;
    float WaveAmountPlus = 0.004f;
    float WaveAmountWidth = 0.1f;

    GameObject Tanpi_Position;

    float RandomAmount = 0.1f;

    float BandongRandomAmount;

    /// <summary>
    /// Reused message payloads, cleared and refilled right before each SendMessage call in a shot.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();

    /// <summary>
    /// Set to N when a reload begins and back to Y once IE_ReloadComplete has been started, so that
    /// coroutine starts once per reload.
    /// </summary>
    [HideInInspector]
    public string ReloadComplete_YN = "Y";

    void Awake()
    {
        Blood_Manager = GameObject.Find("Blood_Manager");
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Bullet_Manager = GameObject.Find("Bullet_Manager");

        Audio = gameObject.GetComponent<AudioSource>();

        // This object must be a direct child of the character, or the lookups here throw; GUNSRC
        // supplies Buff_Attack_Amount for damage.
        GunSworder = transform.parent.gameObject;
        GUNSRC = GunSworder.GetComponent<GunSworder_Cntr>();

        Slime_Default = transform.parent.Find("Slime_Default").gameObject;

        Bullet_Point = transform.Find("Bullet_Point").gameObject;
        Target_Point = transform.Find("Target_Point").gameObject;

        Main_Camera = GameObject.Find("Main_Camera");

        Sword_Center = transform.Find("Sword_Center").gameObject;
        Sword_Range = Sword_Center.GetComponent<BoxCollider2D>().size;

        ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
        Text_Reload = ReloadCount.GetComponent<Text>();
        ReloadCount.SetActive(false);

        Tanpi_Position = transform.Find("Tanpi_Position").gameObject;


    }

	void OnEnable()
	{
        // Started by name on every enable; deactivating the object stops its coroutines, so this
        // restarts the bobbing.
        StartCoroutine("IE_WaveAmount");
	}

	void Start ()
    {
        Ani_Fire = transform.Find("Ani_Fire").gameObject;
        Ani_Fire.SetActive(false);
    }

    void Update ()
    {
        // Time since the last shot; Fire compares it with ShotDelay and zeroes it.
        ShotTime += (1 * Time.deltaTime);
    }

    IEnumerator IE_WaveAmount()
    {
        while (true)
        {
            // Step is 0.4 * deltaTime per pass, e.g. about 0.0067 at 60 fps, so going from -0.1 to
            // 0.1 takes roughly 30 passes before the clamp reverses it.
            WaveAmount = WaveAmount + (WaveAmountPlus * Time.deltaTime * 100);

            if (WaveAmount > WaveAmountWidth)
            {
                WaveAmount = WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1;
            }
            else if (WaveAmount < -1 * WaveAmountWidth)
            {
                WaveAmount = -1 * WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1;
            }

            transform.position = Slime_Default.transform.position + new Vector3(Sword_Distance.x, Sword_Distance.y + WaveAmount, 0) * GunSworder.transform.localScale.x;


            yield return new WaitForSeconds(0.005f);
        }
    }

    public void Die()
    {
        Destroy(this.gameObject);
    }

    public void Fire()
    {
        // ShotTime is zeroed even when the coroutine finds the magazine empty, so an empty shot
        // still restarts the delay.
        if (ShotTime > ShotDelay && Reloading_YN.Equals("N"))
        {
            StartCoroutine("Shot_Level_1");
            ShotTime = 0;
        }
    }

    
    IEnumerator Shot_Level_1()
    {
        if (Bullet_Count > 0)
        {
            Ani_Fire.SetActive(true);

            layerMask = (1 << LayerMask.NameToLayer("Enemy Shield")) | (1 << LayerMask.NameToLayer("Enemy")) | (1 << LayerMask.NameToLayer("Land")) | (1 << LayerMask.NameToLayer("Enemy Ignore Tile"));

            // Jitters the point the aim direction is measured from by up to RandomAmount on x and
            // y, which tilts the shot; the ray itself still starts at Bullet_Point.
            float RandomAmount1 = UnityEngine.Random.Range(-1 * RandomAmount, RandomAmount);
            float RandomAmount2 = UnityEngine.Random.Range(-1 * RandomAmount, RandomAmount);
            Vector2 ShotDirection = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmount1, RandomAmount2, 0))).normalized;

            RaycastHit2D Shoting = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), ShotDirection, ShotRange, layerMask);

            if (Shoting)
            {
                if (Shoting.transform.gameObject.tag.Equals("Enemy"))
                {
                    // Party-tagged owners add the damage (Damage * Buff_Attack_Amount * 3, e.g. 10
                    // * 1.2 * 3 = 36) to Data_Manager_Cntr.StageDamage_GunSworder and call Hurt;
                    // any other owner calls HurtWithoutCombo with the same value.
                    if (transform.parent.tag.Equals("Party"))
                    {
                        Data_Manager_Cntr.StageDamage_GunSworder += Damage * GUNSRC.Buff_Attack_Amount * 3;
                        Shoting.transform.gameObject.SendMessage("Hurt", Damage * GUNSRC.Buff_Attack_Amount * 3);
                    }
                    else
                    {
                        Shoting.transform.gameObject.SendMessage("HurtWithoutCombo", Damage * GUNSRC.Buff_Attack_Amount * 3);
                    }

                    arr.Clear();
                    arr.Add("Ani_Blood_001");
                    arr.Add((Vector3)Shoting.point);
                    Ani_Manager.SendMessage("CallAni", arr);
                    


                    
                }

                // A shield gets Defend_Enemy_Bullet and then Hurt with the same tripled damage,
                // and its animation is scaled to 1.5.
                if (Shoting.transform.gameObject.tag.Equals("Enemy_Shield"))
                {
                    Shoting.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                    Shoting.transform.gameObject.transform.SendMessage("Hurt", Damage * GUNSRC.Buff_Attack_Amount * 3);

                    arr.Clear();
                    arr.Add("Ani_DefenceByShield");
                    arr.Add((Vector3)Shoting.point);
                    arr.Add(new Vector3(1.5f, 1.5f, 0));
                    Ani_Manager.SendMessage("CallAni", arr);
                    

                }

                // Objects on layer 31 get a ricochet animation; these checks are independent ifs,
                // so one hit can match more than one.
                if (Shoting.transform.gameObject.layer == 31)
                {
                    arr.Clear();
                    arr.Add("Ani_ricochet");
                    arr.Add((Vector3)Shoting.point);
                    Ani_Manager.SendMessage("CallAni", arr);
                }

                // Trace line at z = -10 from Bullet_Point to the hit point.
                HT.Clear();
                HT.Add("Type", "Gunner_Gun_Line");
                HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                HT.Add("EndPoint", new Vector3(Shoting.point.x, Shoting.point.y, -10));
                BulletLine_Manager.SendMessage("CallLine", HT);
                
            }
            else
            {
                // On a miss the line ends ShotRange units along ShotDirection.
                HT.Clear();
                HT.Add("Type", "Gunner_Gun_Line");
                HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + (ShotDirection.x * ShotRange), Bullet_Point.transform.position.y + (ShotDirection.y * ShotRange), -10));
                BulletLine_Manager.SendMessage("CallLine", HT);
            }


            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.05f);
            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            arr.Clear();
            arr.Add("Sound_Gun");
            Sound_Manager.SendMessage("CallClip", arr);

            arr.Clear();
            arr.Add("Tanpi_Gun");
            arr.Add(Tanpi_Position.transform.position);
            arr.Add(new Vector3(0.25f, 0.25f, 0) * GunSworder.transform.localScale.x * transform.localScale.x);
            Blood_Manager.SendMessage("Make_Blood", arr);

            // The reload starts only when this float decrement lands exactly on 0.
            Bullet_Count--;

            if (Bullet_Count == 0)
            {
                Ani_Fire.SetActive(false);
                // Reload is started before Reloading_YN becomes Y and runs up to its first yield
                // at once, so its check still sees N and loads ReloadTime from ReloadDelay.
                StartCoroutine("Reload");
                Reloading_YN = "Y";
            }
        }
        else
        {
            Ani_Fire.SetActive(false);
        }

        // Recoil: tilt by a random 0 to 30 degrees for this frame, then restore zero rotation
        // after the frame ends.
        BandongRandomAmount = UnityEngine.Random.RandomRange(0, 30f);

        transform.rotation = Quaternion.Euler(0, 0, 0);
        transform.transform.Rotate(0, 0, BandongRandomAmount);
        
        yield return new WaitForEndOfFrame();

        transform.rotation = Quaternion.Euler(0, 0, 0);
        yield return new WaitForSeconds(0);
    }

    IEnumerator Reload()
    {
        // Once started, this loops without end; only ResetReload, through StopCoroutine with the
        // same name, ends it.
        if (Bullet_Count.Equals(0))
        {
            if (ReloadTime <= 0 && Reloading_YN.Equals("N"))
            {
                ReloadTime = ReloadDelay;
            }

            ReloadComplete_YN = "N";

            ReloadCount.SetActive(true);

            while (true)
            {
                

                if (ReloadTime >= 0)
                {
                    // Counts down 0.1 per 0.1-second wait, clamped at 0.
                    ReloadTime = ReloadTime - 0.1f;

                    if (ReloadTime <= 0)
                    {
                        ReloadTime = 0;
                    }

                    Text_Reload.text = ReloadTime.ToString();
                    // Rounds the shown value to one decimal, e.g. 1.4000001 becomes 1.4.
                    Text_Reload.text = (Mathf.Round(float.Parse(Text_Reload.text) * 10) / 10).ToString();

                    // Completion starts once ReloadTime falls to clip length minus 0.5. With
                    // ReloadDelay 2 and a 1-second clip it starts near 0.5, and IE_ReloadComplete
                    // then waits 0.5 s before ResetReload, so the refill lands about when the
                    // countdown reaches 0.
                    if (ReloadTime <= Audio.clip.length - 0.5f && ReloadComplete_YN.Equals("N"))
                    {
                        ReloadComplete_YN = "Y";

                        StartCoroutine("IE_ReloadComplete");
                    }
                }

                yield return new WaitForSeconds(0.1f);
            }
        }

        yield return new WaitForSeconds(0f);
    }

    IEnumerator IE_ReloadComplete()
    {
        Audio.Play();

        // Waits clip length minus 0.5 s, so the refill happens before the clip finishes playing.
        yield return new WaitForSeconds(Audio.clip.length - 0.5f);

        ResetReload();
    }

    /// <summary>
    /// Refills the magazine, clears the reload flag and hides the counter; being public, it can end
    /// a reload early.
    /// </summary>
    public void ResetReload()
    {
        ReloadTime = 0;

        StopCoroutine("Reload");

        ReloadCount.SetActive(false);

        Bullet_Count = Bullet_Count_Max;
        Reloading_YN = "N";

        // Leaves the full delay on the hidden counter text for the next reload.
        Text_Reload.text = ReloadDelay.ToString();
    }
}

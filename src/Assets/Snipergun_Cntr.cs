/*
 * Drives a sniper rifle attached to a unit: it bobs the gun beside the unit's Slime_Default body,
 * keeps an aiming reticle on the enemy picked by Enemy_Check_Cntr, and fires raycast shots.
 * Starting to aim zooms the camera, and ending it empties the magazine one shot every 0.1 s. Each
 * Fire adds a small random spread, sends Hurt and effect requests to the manager objects by
 * SendMessage, and when the magazine hits zero starts the Reload countdown, which
 * IE_ReloadComplete ends through ResetReload. The string flags Aiminging_YN and Reloading_YN gate
 * aiming, bobbing and firing across these coroutines.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class Snipergun_Cntr : MonoBehaviour
{
    public GameObject Main_Camera;
    public GameObject BulletLine_Manager;
    public GameObject Blood_Manager;
    public GameObject Ani_Manager;
    public GameObject Stage_Manager;
    public GameObject Sound_Manager;
    [HideInInspector]
    public GameObject Sniper;
    public Sniper_Cntr SNIPERC;
    public GameObject Snipergun;
    public GameObject Slime_Default;
    public AudioClip Shot_Clip;
    public AudioClip Reload_Clip;
    private Camera MainCamera;
    private AudioSource Audio; //소리
    private AudioSource Audio_Reload; //소리
    public GameObject Aiming;
    private GameObject Party;
    private Stage_Cntr SC;

    public float Bullet_Count_Max; //게임시작시 장전되어있는 총알
    /// <summary>
    /// A float count: Fire lowers it by one per shot and ResetReload sets it back to
    /// Bullet_Count_Max.
    /// </summary>
    public float Bullet_Count; //현재남은 총알
    /// <summary>
    /// Offset of the gun from Slime_Default, multiplied by the unit's localScale.x so it scales,
    /// and flips when the scale is negative.
    /// </summary>
    public Vector3 Snipergun_Distance;
    public float Gun_Damage; //총데미지
    public float Gun_Range_Max; //총사정거리 최대

    public Vector3 Aiming_Position;
    public Vector3 Range_Max_Position;

    public Sprite[] Animation_Fire; //발사시 총구 이펙트 출력하기 위한 이미지배열
    private GameObject Animation_Fire_Start_Point; //발사 시작점
    /// <summary>
    /// Held at "Y" while aiming, and IE_WaveAmount then drops the bob so the gun stays still.
    /// </summary>
    public string Aiminging_YN = "N";
    /// <summary>
    /// Set to "Y" in Fire when the magazine empties and back to "N" by ResetReload. While it is
    /// "Y", neither Fire nor IE_AimingStart acts.
    /// </summary>
    public string Reloading_YN = "N";
    private float Animation_Fire_Time;
    /// <summary>
    /// FireAnimation adds 0.1 * deltaTime per tick, so a sprite advances once about 0.05 s of frame
    /// time has passed.
    /// </summary>
    private float Animation_Fire_Delay = 0.005f;
    private int Animation_Fire_Count;

    private GameObject ReloadCount;
    public float ReloadDelay;
    [HideInInspector]
    public float ReloadTime;
    [HideInInspector]
    public string ReloadComplete_YN = "Y";
    private Text Text_Reload;

    private float WaveAmount;
    /// <summary>
    /// WaveAmount swings between -WaveAmountWidth and +WaveAmountWidth, and the sign of this step
    /// flips at each end.
    /// </summary>
    private float WaveAmountPlus = 0.002f;
    private float WaveAmountWidth = 0.05f;
    
    /// <summary>
    /// Half-width of the random offset that Fire applies to the muzzle point when it computes the
    /// shot direction.
    /// </summary>
    private float RandomAmount = 0.1f;
    /// <summary>
    /// Ray length for Fire, and the tracer length when nothing is hit.
    /// </summary>
    private int ShotRange = 2000;
    private Enemy_Check_Cntr ENEMYCHECK_C;
    private int layerMask;
    
    private GameObject Bullet_Point;
    private GameObject Target_Point;

    private float BandongRandomAmount;

    private GameObject Enemy_Check;
    private Enemy_Check_Cntr EC_C;


    /// <summary>
    /// HT and arr are shared message buffers. They are cleared before each use and passed to the
    /// manager objects through SendMessage.
    /// </summary>
    private Hashtable HT = new Hashtable();
    private ArrayList arr = new ArrayList();

    /// <summary>
    /// Resolves everything by name. The managers come from a global GameObject.Find, and the body,
    /// reticle, muzzle points and reload label are children of this object or its parent. A missing
    /// child or a missing Stage_Manager makes this throw.
    /// </summary>
    void Awake()
    {
        Main_Camera = GameObject.Find("Main_Camera");
        Sniper = transform.parent.gameObject;
        SNIPERC = Sniper.GetComponent<Sniper_Cntr>();
        Slime_Default = transform.parent.Find("Slime_Default").gameObject;
        Audio = GetComponent<AudioSource>();
        Party = GameObject.Find("Party_Manager");

        Blood_Manager = GameObject.Find("Blood_Manager");
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Stage_Manager = GameObject.Find("Stage_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        SC = Stage_Manager.GetComponent<Stage_Cntr>();


        MainCamera = GameObject.Find("Main_Camera").GetComponent<Camera>();
        Aiming = transform.Find("Aiming").gameObject;
        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;

        ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
        Text_Reload = ReloadCount.GetComponent<Text>();
        ReloadCount.SetActive(false);

        // ENEMYCHECK_C here and EC_C below fetch the same Enemy_Check component. Update reads it
        // to place the reticle, and WeaponBandong drives it.
        ENEMYCHECK_C = Slime_Default.transform.Find("Enemy_Check").GetComponent<Enemy_Check_Cntr>();

        Bullet_Point = transform.Find("Bullet_Point").gameObject;
        Target_Point = transform.Find("Target_Point").gameObject;

        Enemy_Check = Slime_Default.transform.Find("Enemy_Check").gameObject;
        EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr>();
    }

    void OnEnable()
    {
        // Started in OnEnable so the bobbing, and with it the muzzle-flash frames, resume whenever
        // the object is re-enabled.
        StartCoroutine("IE_WaveAmount");
    }

    // Use this for initialization
    void Start()
    {
        // The muzzle flash starts hidden, and FireAnimationShowOneTime reveals it for each shot.
        FireAnimationOnOff(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the reticle on the current target. When there is none, it parks the reticle 1000
        // units to the right of the body.
        if (Aiming != null && ENEMYCHECK_C.TargetEnemy != null)
        {
            Aiming.transform.position = ENEMYCHECK_C.TargetEnemy.transform.position;
        }
        else if (Aiming != null)
        {
            Aiming.transform.position = Slime_Default.transform.position + new Vector3(1000, 0, 0);
        }
    }

    IEnumerator IE_WaveAmount()
    {
        while (true)
        {
            // The step scales with frame time. At 60 fps it is 0.002 * 0.0167 * 100 ≈ 0.0033 per
            // tick, so a swing from 0 to 0.05 takes about 15 ticks.
            WaveAmount += WaveAmountPlus * Time.deltaTime * 100;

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

            // While aiming, the bob offset is dropped so the gun holds still. Both branches scale
            // the offset by the unit's localScale.x.
            if (Aiminging_YN.Equals("Y"))
            {
                Snipergun.transform.position = Slime_Default.transform.position + new Vector3(Snipergun_Distance.x, Snipergun_Distance.y, 0) * Sniper.transform.localScale.x;
            }
            else
            {
                Snipergun.transform.position = Slime_Default.transform.position + new Vector3(Snipergun_Distance.x, Snipergun_Distance.y + WaveAmount, 0) * Sniper.transform.localScale.x;
            }
            // The muzzle-flash frames advance here, once per loop pass, rather than in Update.
            FireAnimation();

            // 0.005 s is shorter than a typical frame, so in practice the loop runs about once per
            // frame.
            yield return new WaitForSeconds(0.005f);
        }
    }

    /// <summary>
    /// Cancels aiming from outside: it restores the stage's default zoom, clears the aiming flag
    /// and puts the shot clip back on the AudioSource.
    /// </summary>
    public void AllStop()
    {
        Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
        Aiminging_YN = "N";
        Audio.clip = Shot_Clip;
    }

    /// <summary>
    /// Cycles the flash sprites continuously, but the renderer is enabled only by
    /// FireAnimationShowOneTime. Reaching the last sprite hides it and wraps to frame 0, so each
    /// shot shows the sequence once. Animation_Fire must hold at least one sprite.
    /// </summary>
    public void FireAnimation()
    {
        Animation_Fire_Time += 0.1f * Time.deltaTime;
        if (Animation_Fire_Time > Animation_Fire_Delay)
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
            Animation_Fire_Time = 0;
            if (Animation_Fire_Count + 1 < Animation_Fire.Length)
            {
                Animation_Fire_Count++;
            }
            else
            {
                FireAnimationOnOff(false);
                Animation_Fire_Count = 0;
            }
        }
    }

    /// <summary>
    /// Restarting at frame 0 before enabling keeps a shot from showing a sprite left mid-sequence.
    /// </summary>
    public void FireAnimationShowOneTime()
    {
        Animation_Fire_Count = 0;
        FireAnimationOnOff(true);
    }


    public void FireAnimationOnOff(bool Flag)
    {
        Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
    }


    /// <summary>
    /// Stops any running IE_AimingStart first, so a Start and an End never run together. Both calls
    /// use the string name, which StopCoroutine needs in order to match.
    /// </summary>
    void AimingStart(string StartOrEnd)
    {
        StopCoroutine("IE_AimingStart");
        StartCoroutine("IE_AimingStart", StartOrEnd);
    }

    /// <summary>
    /// Nothing happens while reloading. "Start" shows the reticle and zooms the camera to half of
    /// Gun_Range_Max. "End" fires only if the reticle is still showing.
    /// </summary>
    public IEnumerator IE_AimingStart(string StartOrEnd)
    {
        if (Reloading_YN == "N")
        {
            switch (StartOrEnd)
            {
                case "Start":
                    Aiminging_YN = "Y";
                    Aiming.GetComponent<SpriteRenderer>().enabled = true;
                    Aiming.name = "Aiming";
                    Stage_Manager.SendMessage("Camera_Zoom", Gun_Range_Max / 2f);

                    break;

                case "End":
                    if (Aiming != null && Aiming.GetComponent<SpriteRenderer>().enabled)
                    {
                        Aiminging_YN = "N";
                        Audio.clip = Shot_Clip;
                        // Empties the magazine at 0.1 s intervals. Fire decrements Bullet_Count
                        // and starts Reload at zero, which ends the loop, so 5 bullets take five
                        // shots over about 0.5 s.
                        while (Bullet_Count > 0)
                        {
                            arr.Clear();
                            arr.Add("Sound_SniperShot");
                            Sound_Manager.SendMessage("CallClip", arr);

                            Fire();
                            FireAnimationShowOneTime();
                            Aiming_Position = Aiming.transform.position;
                            Aiming.GetComponent<SpriteRenderer>().enabled = false;

                            yield return new WaitForSeconds(0.1f);

                            // Stops early and restores the zoom once no object tagged Enemy
                            // remains.
                            if (GameObject.FindWithTag("Enemy") == null)
                            {
                                Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
                                yield break;
                            }

                        }
                        Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);                        
                    }

                    break;
            }
        }

        yield return new WaitForSeconds(0);
    }



    /// <summary>
    /// Moves the reticle 10000 units above the body's height and keeps its x.
    /// </summary>
    void setAimingAndRangePosition()
    {
        if (Aiming != null)
        {
            Vector3 temp = Aiming.transform.position;
            temp.y = transform.parent.Find("Slime_Default").transform.position.y + 10000;
            Aiming.transform.position = temp;
        }
    }


    /// <summary>
    /// Acts only when the magazine is empty. Fire starts this coroutine before it sets Reloading_YN
    /// to "Y", and the part before the first yield runs at once, so the "N" check passes and the
    /// countdown is seeded from ReloadDelay. A leftover positive ReloadTime is kept instead.
    /// </summary>
    IEnumerator Reload()
    {
        if (Bullet_Count.Equals(0))
        {
            if (ReloadTime <= 0 && Reloading_YN.Equals("N"))
            {
                ReloadTime = ReloadDelay;
            }

            ReloadComplete_YN = "N";
            ReloadCount.SetActive(true);
            // Loops until ResetReload stops it by name.
            while (true)
            {
                //재연사 타이머
                if (ReloadTime >= 0)
                {
                    ReloadTime = ReloadTime - 0.1f;

                    if (ReloadTime <= 0)
                    {
                        ReloadTime = 0;
                    }

                    Text_Reload.text = ReloadTime.ToString();
                    // Round-trips through the label text to show one decimal, so 2.8999999 becomes
                    // 2.9.
                    Text_Reload.text = (Mathf.Round(float.Parse(Text_Reload.text) * 10) / 10).ToString();

                    // Launches the completion sound early so it ends together with the countdown.
                    // With ReloadDelay 3 and a 1.5 s clip, the threshold is 0.8 and is reached
                    // after about 2.2 s, and IE_ReloadComplete then waits 0.8 s more.
                    if (ReloadTime <= (Reload_Clip.length - 0.7f) && ReloadComplete_YN.Equals("N"))
                    {
                        ReloadComplete_YN = "Y";
                        StartCoroutine("IE_ReloadComplete");
                    }
                }
                yield return new WaitForSeconds(0.1f);
            }

        }
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Plays the reload clip and waits for its length minus 0.7 s. It then restores the shot clip
    /// and refills through ResetReload.
    /// </summary>
    IEnumerator IE_ReloadComplete()
    {
        Audio.clip = Reload_Clip;
        Audio.Play();
        yield return new WaitForSeconds(Audio.clip.length - 0.7f);
        Audio.clip = Shot_Clip;
        ResetReload();
    }

    /// <summary>
    /// Ends a reload: stops the Reload loop, hides the label, refills to Bullet_Count_Max, clears
    /// Reloading_YN and resets the label text to ReloadDelay.
    /// </summary>
    public void ResetReload()
    {
        ReloadTime = 0;
        StopCoroutine("Reload");
        ReloadCount.SetActive(false);
        Bullet_Count = Bullet_Count_Max;
        Reloading_YN = "N";
        Text_Reload.text = ReloadDelay.ToString();
    }


    /// <summary>
    /// Does nothing with an empty magazine or during a reload.
    /// </summary>
    public void Fire()
    {
        if (Bullet_Count > 0 && Reloading_YN.Equals("N"))
        {
            layerMask = Common.GetLayerMask("Slime_Line_Gun");

            // The spread comes from aiming at Target_Point from a muzzle point jittered by up to
            // ±0.1 on each axis. The ray itself starts at the unjittered Bullet_Point.
            float RandomX = Random.Range(-RandomAmount, RandomAmount);
            float RandomY = Random.Range(-RandomAmount, RandomAmount);
            Vector2 TargetVector = (Vector2)(Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomX, RandomY, 0)));
            TargetVector = TargetVector.normalized;
            // Casts up to ShotRange units and hits only layers in the Slime_Line_Gun mask.
            RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), TargetVector, ShotRange, layerMask);


            if (hit)
            {
                if (hit.transform.gameObject.tag.Equals("Enemy"))
                {
                    // Damage is Gun_Damage times the sniper's attack buff, e.g. 10 × 1.5 = 15. It
                    // is added to the stage total and sent as Hurt.
                    Data_Manager_Cntr.StageDamage_Sniper += Gun_Damage * SNIPERC.Buff_Attack_Amount;

                    hit.transform.gameObject.SendMessage("Hurt", Gun_Damage * SNIPERC.Buff_Attack_Amount);

                    arr.Clear();
                    arr.Add("Ani_Blood_001");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);

                    arr.Clear();
                    arr.Add("001");
                    arr.Add((Vector3)hit.point);
                    // The blood decal scale is the inverse of the target's x scale, so a target
                    // scaled 2 gets 0.5.
                    arr.Add(new Vector3(1 / hit.transform.localScale.x, 1 / hit.transform.localScale.x, 0));
                    arr.Add(transform.eulerAngles);
                    arr.Add(hit.transform.gameObject);
                    Blood_Manager.SendMessage("Make_Blood", arr);
                }

                // A shield tag runs its own branch. It sends the shield's defend message, adds
                // unbuffed Gun_Damage to the stage total and sends Hurt with the buffed amount.
                if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
                {
                    hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");

                    Data_Manager_Cntr.StageDamage_Sniper += Gun_Damage;

                    hit.transform.gameObject.transform.SendMessage("Hurt", Gun_Damage * SNIPERC.Buff_Attack_Amount);

                    arr.Clear();
                    arr.Add("Ani_DefenceByShield");
                    arr.Add((Vector3)hit.point);
                    arr.Add(new Vector3(1.5f, 1.5f, 0));
                    Ani_Manager.SendMessage("CallAni", arr);
                }

                // Objects on layer 31 get a ricochet animation at the hit point. This test does
                // not depend on the tag checks above.
                if (hit.transform.gameObject.layer == 31)
                {
                    arr.Clear();
                    arr.Add("Ani_ricochet");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);
                    
                }

                // The tracer runs from the muzzle to the hit point at z = -10.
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
                // On a miss, the tracer ends at the full ShotRange along the shot direction.
                HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + TargetVector.x * ShotRange, Bullet_Point.transform.position.y + TargetVector.y * ShotRange, -10));
                BulletLine_Manager.SendMessage("CallLine", HT);
            }

            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.1f);
            // A shake is requested for every shot, but the CameraShake_YN flag is added only when
            // the sniper's parent is tagged Party.
            if (transform.parent.tag.Equals("Party"))
            {
                HT.Add("CameraShake_YN", "Y");
            }
            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            arr.Clear();
            arr.Add("Sound_SniperShot");

            Sound_Manager.SendMessage("CallClip", arr);

            // Spawns a "Tanpi_Gun" effect at the gun through Blood_Manager, scaled by the unit's
            // localScale.x.
            arr.Clear();
            arr.Add("Tanpi_Gun");
            arr.Add(transform.position);
            arr.Add(new Vector3(0.5f, 0.5f, 0) * Sniper.transform.localScale.x);
            Blood_Manager.SendMessage("Make_Blood", arr);

            FireAnimationShowOneTime();
            Bullet_Count--;

            // Reload is started before the flag is set, because the coroutine checks for "N" on
            // its first, immediate pass.
            if (Bullet_Count == 0)
            {
                StartCoroutine("Reload");
                Reloading_YN = "Y";
            }
            StartCoroutine("WeaponBandong");
        }
    }

    /// <summary>
    /// Rotates the gun by a random 0–30 degrees for one frame. With no target, it resets to zero
    /// rotation before and after. With a target, it first calls EC_C.LookEnemy with LookingEnemy_YN
    /// briefly "Y", then undoes only the added angle. LookingEnemy_YN is "N" while the angle is
    /// applied and is set to "Y" at the end.
    /// </summary>
    IEnumerator WeaponBandong()
    {
        EC_C.LookingEnemy_YN = "N";
        BandongRandomAmount = Random.RandomRange(0f, 30f);
        if(EC_C.TargetEnemy == null)
        {            
            transform.rotation = Quaternion.Euler(0, 0, 0);
            transform.transform.Rotate(0, 0, BandongRandomAmount);
            yield return new WaitForEndOfFrame();
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            EC_C.LookingEnemy_YN = "Y";
            EC_C.LookEnemy();
            EC_C.LookingEnemy_YN = "N";

            transform.transform.Rotate(0, 0, BandongRandomAmount);
            yield return new WaitForEndOfFrame();
            transform.transform.Rotate(0, 0, -BandongRandomAmount);
        }
        EC_C.LookingEnemy_YN = "Y";
        yield return new WaitForSeconds(0);
    }

}

/*
 * Drives a gun that hangs off a gunner object. Awake looks up the scene managers and child objects
 * by name. An always-running coroutine bobs the gun around the gunner's body, and Update counts
 * time since the last shot. Fire gates on that timer and on the reload flag, then starts a shot
 * coroutine. The shot raycasts, damages whatever it hits through SendMessage, asks the manager
 * objects for lines, sounds and effects, spends one round and kicks the gun's rotation for one
 * frame. Emptying the magazine starts Reload, which counts down on screen, plays the reload sound
 * near the end and finally calls ResetReload to refill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using System.IO.Compression;

public class Gun_Cntr : MonoBehaviour {

    private GameObject Blood_Manager;         // 피  - 발자국 매니져
    private GameObject Sound_Manager;           // 사운드 매니져
    private GameObject Bullet_Manager;          // 총알 매니져
    private GameObject BulletLine_Manager;      // 총알라인 매니져
    private GameObject Ani_Manager;           // ani 매니져
    private GameObject Main_Camera;           // 메인 카메라
    private GameObject Slime_Default;         // 메인 개체
    private Bullet_Manager_Cntr BMC;
    public float ShotDelay = 0.2f;              // 총알 발사 딜레이;
    public float Bullet_Count_Max;              // 탄창 용량 - 맥스
    public float Bullet_Count;                  // 탄창 용량 - 현재
    public float Bullet_Speed;                  // 총알 속도
    public float Damge;                         // 총 데미지
    public string Reloading_YN = "N";           // 장전중인지 여부
    private int ShotRange = 2000;               // 사정거리 
    /// <summary>
    /// Filled in Awake from the "Slime_Line_Gun" entry through Common.GetLayerMask, and used as the
    /// layer filter for every shot raycast.
    /// </summary>
    private int layerMask;                   // 레이캐스트 제외할 레이어
    private GameObject Bullet_Point;            // 총알이 나갈 tip
    private GameObject Target_Point;            // 타겟 회전점
    public Sprite[] Animation_Fire;  // 발사 에니메이션
    private GameObject Animation_Fire_Start_Point; // 발사 에니메이션 시작점
    private float Animation_Fire_Time;          // 발사 에니메이션 간격
    private float Animation_Fire_Delay = 0.001f;   // 발사 에니메이션 움직임 간격
    private int Animation_Fire_Count;           // 발사 에니메이션 간격 카운터

    private GameObject ReloadCount;             // 재장전 남은 시간
    [HideInInspector]
    public float ReloadTime;                    // 재장전 시간
    public float ReloadDelay;                   // 재장전 미리 입력시간
    private Text Text_Reload;                   // 재장전 남은 시간 텍스트
    [HideInInspector]
    public string ReloadComplete_YN = "Y";      // 재장전 사운드 재생했는지 여부

    /// <summary>
    /// Scratch list reused for every SendMessage payload. It is cleared before each use, so the
    /// receiver must read it during the call and not keep it.
    /// </summary>
    private ArrayList arr = new ArrayList();

    private float RandomAmount = 0.1f;

    private GameObject Gunner;
    private AudioSource Audio;

    public Vector3 Gun_Distance;
    /// <summary>
    /// Seconds since the last accepted shot. Update adds deltaTime and Fire resets it to 0.
    /// </summary>
    [HideInInspector]
    public float ShotTime;

    /// <summary>
    /// Scratch table reused for line and camera-shake messages, cleared before each use like arr.
    /// </summary>
    private Hashtable HT = new Hashtable();
    private Gunner_Cntr Gunner_Cntr;
    /// <summary>
    /// Current vertical bob offset. It moves by WaveAmountPlus per step and reverses sign at plus
    /// or minus WaveAmountWidth.
    /// </summary>
    private float WaveAmount;
    private float WaveAmountPlus = 0.004f;
    private float WaveAmountWidth = 0.1f;
    /// <summary>
    /// Random recoil angle in degrees, from 0 to 30, picked on each shot.
    /// </summary>
    private float BandongRandomAmount;
    private string Weapon_Bandoning_YN = "N";

    private GameObject Enemy_Check;
    private Enemy_Check_Cntr EC_C;
    public GameObject Gun;
    // Use this for initialization
    void OnEnable()
    {
        // Deactivating a GameObject stops its coroutines, so the bob is restarted on every enable.
        // Starting it by name is what lets StopCoroutine by name work.
        StartCoroutine("IE_WaveAmount");
    }
    /// <summary>
    /// Needs a parent gunner with Gunner_Cntr and a "Slime_Default" child that holds "ReloadCount"
    /// (with Text) and "Enemy_Check". It also needs an AudioSource on this object and the Gun
    /// reference set in the Inspector, or a lookup below throws.
    /// </summary>
    void Awake()
    {
        Blood_Manager = GameObject.Find("Blood_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Bullet_Manager = GameObject.Find("Bullet_Manager");
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Main_Camera = GameObject.Find("Main_Camera");
        Gunner = transform.parent.gameObject;
        Gunner_Cntr = Gunner.GetComponent<Gunner_Cntr>();
        Audio = GetComponent<AudioSource>();
        BMC = GameObject.Find("Bullet_Manager").GetComponent<Bullet_Manager_Cntr>();

        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
        // Hides the muzzle-flash sprite until something turns it on.
        FireAnimationOnOff(false);

        Bullet_Point = Gun.transform.Find("Bullet_Point").gameObject;
        Target_Point = Gun.transform.Find("Target_Point").gameObject;

        Slime_Default = Gunner.transform.Find("Slime_Default").gameObject;
        ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
        Text_Reload = ReloadCount.GetComponent<Text>();
        ReloadCount.SetActive(false);

        layerMask = Common.GetLayerMask("Slime_Line_Gun");

        Enemy_Check = Slime_Default.transform.Find("Enemy_Check").gameObject;
        EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr>();
    }

    void Update()
    {
        // Runs every frame, so a shot becomes possible once ShotTime passes ShotDelay, e.g. 0.2
        // seconds after the last one.
        ShotTime += 1 * Time.deltaTime;
    }

    IEnumerator IE_WaveAmount()
    {
        while (true)
        {
            // With deltaTime 0.016 a step adds 0.004 × 0.016 × 100 = 0.0064. Going from 0 to the
            // 0.1 limit therefore takes about 16 steps.
            WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100;

            // Clamping before the flip keeps the offset inside [-0.1, 0.1] even when a long frame
            // overshoots.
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
            // The whole offset vector is multiplied by the gunner's x scale, so a negative scale
            // negates both the x and the y offset.
            Gun.transform.position = Slime_Default.transform.position + new Vector3(Gun_Distance.x, Gun_Distance.y + WaveAmount, 0) * Gunner.transform.localScale.x;
            // WaitForSeconds is checked once per frame, so a 0.005 second wait resumes on the next
            // frame in practice.
            yield return new WaitForSeconds(0.005f);
        }
    }
    public void FireAnimationOnOff(bool Flag)
    {
        // Guarded so it is safe to call before the start point is found or when the object has no
        // SpriteRenderer.
        if (Animation_Fire_Start_Point != null && Animation_Fire_Start_Point.GetComponent<SpriteRenderer>() != null)
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
        }
    }
    public void FireAnimation()
    {
        // Accumulates 0.1 × deltaTime per call. At deltaTime 0.016 that is 0.0016, already above
        // the 0.001 delay, so the frame advances on almost every call.
        Animation_Fire_Time += 0.1f * Time.deltaTime;
        if (Animation_Fire_Time > Animation_Fire_Delay)
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
            Animation_Fire_Time = 0;
            // Cycles through Animation_Fire and wraps to frame 0 after the last one. The array
            // must not be empty.
            if (Animation_Fire_Count + 1 < Animation_Fire.Length)
            {
                Animation_Fire_Count++;
            }
            else
            {
                Animation_Fire_Count = 0;
            }
        }
    }
    public void Fire()
    {
        // Both the delay and the "N" reload flag are required. A call made during a reload is
        // dropped and does not reset the timer.
        if (ShotTime > ShotDelay && Reloading_YN.Equals("N"))
        {
            EC_C.LookingEnemy_YN = "Y";

            // If the magazine is empty the coroutine does nothing, yet ShotTime is still reset
            // below.
            StartCoroutine("Shot_Level_1");
            ShotTime = 0;
        }
    }

    IEnumerator Shot_Level_1()
    {
        if (Bullet_Count > 0)
        {
            float RandomAmountX = Random.Range(-RandomAmount, RandomAmount);
            float RandomAmountY = Random.Range(-RandomAmount, RandomAmount);
            // Aims at a spot 0.2 below Target_Point. The origin used for the direction is jittered
            // by up to ±0.1 on each axis, which spreads the shots.
            Vector2 RayDirection = (Target_Point.transform.position + new Vector3(0, -0.2f, 0) - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0))).normalized;


            // The ray starts at the unjittered Bullet_Point. Only the direction carries the
            // jitter.
            RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);
            if (hit)
            {

                // The Enemy, Enemy_Shield and layer 31 checks are independent, so one hit can
                // trigger more than one of them.
                if (hit.transform.gameObject.tag.Equals("Enemy"))
                {
                    if (transform.parent.tag.Equals("Party"))
                    {
                        // Damage is Damge × Buff_Attack_Amount, e.g. 10 × 1.5 = 15. Only a "Party"
                        // gunner adds it to the stage total and uses Hurt; other gunners send
                        // HurtWithoutCombo.
                        Data_Manager_Cntr.StageDamage_Gunner += Damge * Gunner_Cntr.Buff_Attack_Amount;
                        hit.transform.gameObject.SendMessage("Hurt", Damge * Gunner_Cntr.Buff_Attack_Amount);
                    }
                    else
                    {
                        hit.transform.gameObject.SendMessage("HurtWithoutCombo", Damge * Gunner_Cntr.Buff_Attack_Amount);

                    }

                    arr.Clear();
                    arr.Add("Ani_Blood_001");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);

                    //움직이는 개체일때

                    arr.Clear();
                    arr.Add("001");
                    arr.Add((Vector3)hit.point);
                    // The blood scale is divided by the target's x scale, e.g. 0.5 / 2 = 0.25 for
                    // a target scaled by 2. The target object is passed along as the last item.
                    arr.Add(new Vector3(0.5f / hit.transform.localScale.x, 0.5f / hit.transform.localScale.x, 0));
                    arr.Add(transform.eulerAngles);
                    arr.Add(hit.transform.gameObject);
                    Blood_Manager.SendMessage("Make_Blood", arr);
                }

                if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
                {
                    hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                    // Shield hits send Hurt with triple damage, e.g. 10 × 1 × 3 = 30.
                    hit.transform.gameObject.transform.SendMessage("Hurt", Damge * Gunner_Cntr.Buff_Attack_Amount * 3);

                    arr.Clear();
                    arr.Add("Ani_DefenceByShield");
                    arr.Add((Vector3)hit.point);
                    arr.Add(new Vector3(1.5f, 1.5f, 0));
                    Ani_Manager.SendMessage("CallAni", arr);
                }

                if (hit.transform.gameObject.layer.Equals(31))
                {
                    arr.Clear();
                    arr.Add("Ani_ricochet");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);
                }

                HT.Clear();
                HT.Add("Type", "Gunner_Gun_Line");
                // Line ends are placed at z = -10. On a hit the line stops at the hit point.
                HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));

                BulletLine_Manager.SendMessage("CallLine", HT);
            }
            else
            {
                HT.Clear();
                HT.Add("Type", "Gunner_Gun_Line");
                HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                // On a miss the line runs the full ShotRange along the ray, e.g. 2000 units from
                // the muzzle.
                HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + RayDirection.x * ShotRange, Bullet_Point.transform.position.y + RayDirection.y * ShotRange, -10));

                BulletLine_Manager.SendMessage("CallLine", HT);
            }

            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.05f);
            if (transform.parent.tag.Equals("Party"))
            {
                // The flag is present only for "Party" gunners. Other gunners send the same time
                // and power without it.
                HT.Add("CameraShake_YN", "Y");
            }

            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            arr.Clear();
            arr.Add("Sound_Gun");
            Sound_Manager.SendMessage("CallClip", arr);

            arr.Clear();
            arr.Add("Tanpi_Gun");
            arr.Add(transform.position);
            arr.Add(new Vector3(.5f, .5f, 0));
            Blood_Manager.SendMessage("Make_Blood", arr);

            arr.Clear();
            arr.Add("Ani_Uzi");
            arr.Add(Animation_Fire_Start_Point.transform.position);
            arr.Add(new Vector3(1, 1, 0));
            arr.Add((Vector3)transform.eulerAngles);
            Ani_Manager.SendMessage("CallAni", arr);

            //재장전
            Bullet_Count--;
            // Bullet_Count is a float compared exactly to 0, so this works when counts hold whole
            // numbers. StartCoroutine runs Reload up to its first yield before the flag below
            // becomes "Y", so Reload still sees "N" and loads ReloadDelay.
            if (Bullet_Count.Equals(0))
            {
                StartCoroutine("Reload");
                Reloading_YN = "Y";
            }
            
            EC_C.LookingEnemy_YN = "N";

            // The recoil is applied for one frame only and is undone after WaitForEndOfFrame.
            BandongRandomAmount = Random.RandomRange(0f, 30f);
            if (EC_C.TargetEnemy == null)
            {
                // With no target the gun is zeroed, tilted by the recoil, then zeroed again after
                // the frame.
                transform.rotation = Quaternion.Euler(0, 0, 0);
                transform.transform.Rotate(0, 0, BandongRandomAmount);

                yield return new WaitForEndOfFrame();

                transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            else
            {
                // The flag is briefly "Y" so LookEnemy can re-aim, and it is held at "N" while the
                // kicked rotation is on screen.
                EC_C.LookingEnemy_YN = "Y";
                EC_C.LookEnemy();
                EC_C.LookingEnemy_YN = "N";

                transform.transform.Rotate(0, 0, BandongRandomAmount);

                yield return new WaitForEndOfFrame();
                // Subtracting the same angle restores the aimed rotation, not zero.
                transform.transform.Rotate(0, 0, -BandongRandomAmount);
            }
            // Restores the "Y" state that Fire set before the shot.
            EC_C.LookingEnemy_YN = "Y";

            yield return new WaitForSeconds(0f);
        }
    }

    /// <summary>
    /// Same steps as Shot_Level_1, except that the recoil angle is picked before LookingEnemy_YN is
    /// set to "N".
    /// </summary>
    IEnumerator PowerShot()
    {
        if (Bullet_Count > 0)
        {
            float RandomAmountX = Random.Range(-RandomAmount, RandomAmount);
            float RandomAmountY = Random.Range(-RandomAmount, RandomAmount);
            Vector2 RayDirection = (Target_Point.transform.position + new Vector3(0, -0.2f, 0) - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0))).normalized;


            RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);
            if (hit)
            {

                if (hit.transform.gameObject.tag.Equals("Enemy"))
                {
                    if (transform.parent.tag.Equals("Party"))
                    {
                        // Uses the same damage formula and the same Party/non-Party split as a
                        // normal shot.
                        Data_Manager_Cntr.StageDamage_Gunner += Damge * Gunner_Cntr.Buff_Attack_Amount;
                        hit.transform.gameObject.SendMessage("Hurt", Damge * Gunner_Cntr.Buff_Attack_Amount);

                    }
                    else
                    {
                        hit.transform.gameObject.SendMessage("HurtWithoutCombo", Damge * Gunner_Cntr.Buff_Attack_Amount);

                    }

                    arr.Clear();
                    arr.Add("Ani_Blood_001");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);

                    //움직이는 개체일때

                    arr.Clear();
                    arr.Add("001");
                    arr.Add((Vector3)hit.point);
                    arr.Add(new Vector3(0.5f / hit.transform.localScale.x, 0.5f / hit.transform.localScale.x, 0));
                    arr.Add(transform.eulerAngles);
                    arr.Add(hit.transform.gameObject);
                    Blood_Manager.SendMessage("Make_Blood", arr);
                }

                if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
                {
                    hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");

                    // Shield hits take triple damage here too.
                    hit.transform.gameObject.transform.SendMessage("Hurt", Damge * Gunner_Cntr.Buff_Attack_Amount * 3);

                    arr.Clear();
                    arr.Add("Ani_DefenceByShield");
                    arr.Add((Vector3)hit.point);
                    arr.Add(new Vector3(1.5f, 1.5f, 0));
                    Ani_Manager.SendMessage("CallAni", arr);
                }

                if (hit.transform.gameObject.layer.Equals(31))
                {
                    arr.Clear();
                    arr.Add("Ani_ricochet");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);
                }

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
                HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + RayDirection.x * ShotRange, Bullet_Point.transform.position.y + RayDirection.y * ShotRange, -10));

                BulletLine_Manager.SendMessage("CallLine", HT);
            }

            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.05f);
            if (transform.parent.tag.Equals("Party"))
            {
                HT.Add("CameraShake_YN", "Y");
            }

            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            arr.Clear();
            arr.Add("Sound_Gun");
            Sound_Manager.SendMessage("CallClip", arr);

            arr.Clear();
            arr.Add("Tanpi_Gun");
            arr.Add(transform.position);
            arr.Add(new Vector3(.5f, .5f, 0));
            Blood_Manager.SendMessage("Make_Blood", arr);

            arr.Clear();
            arr.Add("Ani_Uzi");
            arr.Add(Animation_Fire_Start_Point.transform.position);
            arr.Add(new Vector3(1, 1, 0));
            arr.Add(transform.eulerAngles);
            Ani_Manager.SendMessage("CallAni", arr);

            // 재장전
            Bullet_Count--;
            // Same exact float test as in Shot_Level_1, and the same ordering of StartCoroutine
            // before the flag.
            if (Bullet_Count.Equals(0))
            {
                StartCoroutine("Reload");
                Reloading_YN = "Y";
            }

            BandongRandomAmount = Random.RandomRange(0f, 30f);
            EC_C.LookingEnemy_YN = "N";
            if (EC_C.TargetEnemy == null)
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

            yield return new WaitForSeconds(0f);
        }
    }

    IEnumerator Reload()
    {
        // Does nothing unless the magazine is exactly empty.
        if (Bullet_Count.Equals(0))
        {
            // ReloadTime is loaded only when it is not already counting and no reload is flagged.
            // A restart during a reload keeps the remaining time.
            if (ReloadTime <= 0 && Reloading_YN.Equals("N"))
            {
                ReloadTime = ReloadDelay;
            }
            // Lets the completion sound fire once for this reload.
            ReloadComplete_YN = "N";

            ReloadCount.SetActive(true);
            // Never exits by itself. Only StopCoroutine("Reload") in ResetReload ends it.
            while (true)
            {
                if (ReloadTime >= 0)
                {
                    // Counts down 0.1 per 0.1-second wait and clamps at 0. After reaching 0 it
                    // keeps clamping there until the loop is stopped.
                    ReloadTime = ReloadTime - 0.1f;
                    if (ReloadTime <= 0)
                    {
                        ReloadTime = 0;
                    }
                    Text_Reload.text = ReloadTime.ToString();
                    // Rounds the shown value to one decimal through a string round trip, e.g.
                    // 1.4999999 becomes 15 and then 1.5.
                    Text_Reload.text = ((Mathf.Round(float.Parse(Text_Reload.text) * 10)) / 10).ToString();

                    // The sound starts once ReloadTime falls to the clip length minus 0.5. With a
                    // delay of 2 and a 1-second clip it starts at about 0.5 remaining, and
                    // IE_ReloadComplete refills 0.5 seconds later, near the 2-second mark.
                    if (ReloadTime <= (Audio.clip.length - 0.5f) && ReloadComplete_YN.Equals("N"))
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
        // Waits the same clip length minus 0.5 that Reload used as its trigger point, then
        // refills.
        yield return new WaitForSeconds(Audio.clip.length - 0.5f);

        ResetReload();
    }

    /// <summary>
    /// Public so other code can finish or cancel a reload at once. It stops the countdown, hides
    /// the text, refills to Bullet_Count_Max and reopens Fire.
    /// </summary>
    public void ResetReload()
    {
        ReloadTime = 0;
        StopCoroutine("Reload");
        ReloadCount.SetActive(false);
        Bullet_Count = Bullet_Count_Max;
        Reloading_YN = "N";
        // Pre-fills the text with the full delay, so it shows that value the next time it appears.
        Text_Reload.text = ReloadDelay.ToString();
    }
}

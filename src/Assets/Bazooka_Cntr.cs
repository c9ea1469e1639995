/*
 * Drives a bazooka carried by the parent character. It keeps the gun bobbing beside the
 * Slime_Default child. Fire, gated by ShotTime against ShotDelay and by Reloading_YN, starts
 * Shot_Level_1. Each shot builds payloads in the shared arr and HT collections and sends them by
 * SendMessage to Ani_Manager, Main_Camera and Missile_Manager, then briefly kicks the gun's
 * rotation. When the magazine empties, Reload counts ReloadTime down on the ReloadCount text,
 * IE_ReloadComplete plays the audio clip, and ResetReload refills Bullet_Count and clears the
 * reloading flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using DG.Tweening;

public class Bazooka_Cntr : MonoBehaviour
{
  GameObject Main_Camera;
  [HideInInspector] GameObject AirStriker;
  [HideInInspector] GameObject Sound_Manager;
  [HideInInspector] GameObject Missile_Manager;
  [HideInInspector] GameObject Ani_Manager;

  [HideInInspector] public string Reloading_YN = "N";

  [HideInInspector] Bullet_Manager_Cntr BMC;
  [HideInInspector] AirStriker_Cntr ARSTC;

  [HideInInspector] public GameObject Gun;
  [HideInInspector] public GameObject Slime_Default;
  /// <summary>
  /// Reused for every payload and cleared before each build, so nothing from the previous request
  /// stays in it.
  /// </summary>
  [HideInInspector] ArrayList arr = new ArrayList();
  Hashtable HT = new Hashtable();

  [HideInInspector] AudioSource Audio;

  public float ShotDelay = 0.2f;
  [HideInInspector] public float ShotTime;

  [HideInInspector] GameObject Bullet_Point;
  [HideInInspector] GameObject Animation_Fire_Start_Point;
  float TempAngle;

  public Vector3 Gun_Distance;

  public float Bullet_Count_Max;
  public float Bullet_Count;

  public float Bullet_Speed;
  public Vector3 Bullet_Scale;
  public float Damge;
  public float KnockBackPower;


  //RELOAD---------
  [HideInInspector] public string ReloadComplete_YN = "Y";
  GameObject ReloadCount;
  public float ReloadDelay;
  [HideInInspector] public float ReloadTime;

  Text Text_Reload;
  //---------------

  float WaveAmount;
  /// <summary>
  /// WaveAmount moves by 0.4 × deltaTime per tick and reverses direction at ±WaveAmountWidth, so
  /// the bob stays between -0.1 and +0.1.
  /// </summary>
  float WaveAmountPlus = 0.004f;
  float WaveAmountWidth = 0.1f;
  float BandongRandomAmount;

  GameObject Enemy_Check;
  Enemy_Check_Cntr EC_C;

  private void Awake()
  {
    Main_Camera = GameObject.Find("Main_Camera");

    Sound_Manager = GameObject.Find("Sound_Manager");
    Missile_Manager = GameObject.Find("Missile_Manager");
    Ani_Manager = GameObject.Find("Ani_Manager");

    Slime_Default = transform.parent.Find("Slime_Default").gameObject;

    AirStriker = this.transform.parent.gameObject;
    Gun = this.gameObject;

    ARSTC = AirStriker.GetComponent<AirStriker_Cntr>();

    Audio = GetComponent<AudioSource>();

    BMC = GameObject.Find("Bullet_Manager").GetComponent<Bullet_Manager_Cntr>();
    Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
    Bullet_Point = Gun.transform.Find("Bullet_Point").gameObject;
    ReloadCount = Slime_Default.transform.Find("ReloadCount").gameObject;
    Text_Reload = ReloadCount.GetComponent<Text>();
    ReloadCount.SetActive(false);

    Enemy_Check = Slime_Default.transform.Find("Enemy_Check").gameObject;
    EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr>();
  }

  private void OnEnable()
  {
    StartCoroutine("IE_WaveAmount");
  }

  private void Update()
  {
    // Counts the seconds since the last shot. Fire sets it back to zero.
    ShotTime = ShotTime + 1 * Time.deltaTime;
  }

  IEnumerator IE_WaveAmount()
  {
    while (true)
    {
      WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100;
      if (WaveAmount > WaveAmountWidth)
      {
        WaveAmount = WaveAmountWidth;
        // Flipping the sign at each limit makes the offset bounce back and forth instead of
        // sticking at the bound.
        WaveAmountPlus = WaveAmountPlus * -1;
      }
      else if (WaveAmount < -1 * WaveAmountWidth)
      {
        WaveAmount = -1 * WaveAmountWidth;
        WaveAmountPlus = WaveAmountPlus * -1;
      }

      // The offset is multiplied by the parent's localScale.x, so it grows with the character, and
      // a negative scale mirrors both components.
      Gun.transform.position = Slime_Default.transform.position + new Vector3(Gun_Distance.x, Gun_Distance.y + WaveAmount, 0f) * AirStriker.transform.localScale.x;

      yield return new WaitForSeconds(0.005f);
    }
  }

  public void Fire()
  {
    // With ShotDelay 0.2, at most one shot starts every 0.2 s. ShotTime is reset only when a shot
    // actually starts.
    if (ShotTime > ShotDelay)
    {
      if (Reloading_YN.Equals("N"))
      {
        StartCoroutine("Shot_Level_1");

        ShotTime = 0f;
      }
    }
  }

  IEnumerator Shot_Level_1()
  {
    // If no bullets are left, the launch is skipped, but the recoil kick below still runs.
    if (Bullet_Count > 0)
    {
      arr.Clear();
      arr.Add("Ani_launcher");
      arr.Add(Animation_Fire_Start_Point.transform.position);

      float LauncherSizeRandom = 1.5f;

      // The launch effect is 1.5 times the parent's scale on x and y.
      arr.Add(new Vector3(LauncherSizeRandom * transform.parent.localScale.x, LauncherSizeRandom * transform.parent.localScale.x, 0f));
      arr.Add(transform.rotation.eulerAngles);

      Ani_Manager.SendMessage("CallAni", arr);

      HT.Clear();
      HT.Add("time", 0.05f);
      HT.Add("power", 0.2f);

      if (transform.parent.tag.Equals("Party"))
      {
        HT.Add("CameraShake_YN", "Y");
      }

      Main_Camera.SendMessage("ShakeCameraAmount", HT);

      arr.Clear();
      arr.Add("SlimeMissile_Bazooka");
      arr.Add(new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
      arr.Add(Damge * ARSTC.Buff_Attack_Amount);
      // With θ = 90° × z / GunLimitAngleUp, this equals speed·cos θ and the next line equals
      // speed·sin θ. For example, z = 0 gives (speed, 0), and z = GunLimitAngleUp gives (0,
      // speed).
      arr.Add(Bullet_Speed * Mathf.Sin((90f * Mathf.Deg2Rad) + ((90f * Mathf.Deg2Rad) * (Gun.transform.eulerAngles.z / ARSTC.GunLimitAngleUp))));
      arr.Add(Bullet_Speed * Mathf.Cos((270f * Mathf.Deg2Rad) + ((90f * Mathf.Deg2Rad) * (Gun.transform.eulerAngles.z / ARSTC.GunLimitAngleUp))));
      arr.Add(Bullet_Scale * transform.parent.localScale.x);
      arr.Add(transform.eulerAngles);
      arr.Add(KnockBackPower);
      arr.Add("Y");

      // Party shooters use a different missile name and add an extra "Y", so their payload has 11
      // items instead of 10.
      if (transform.parent.tag.Equals("Party"))
      {
        arr.Add("SlimeMissile_Bazooka");
      }
      else
      {
        arr.Add("SlimeMissile_Bazooka_NPC");
      }
      
      if (transform.parent.tag.Equals("Party"))
      {
        arr.Add("Y");
      }

      Missile_Manager.SendMessage("CallMissile", arr);

      Bullet_Count = Bullet_Count - 1;

      if (Bullet_Count == 0)
      {
        // Reload starts before Reloading_YN becomes "Y". Its first synchronous step still sees "N"
        // and loads ReloadTime from ReloadDelay.
        StartCoroutine("Reload");

        Reloading_YN = "Y";
      }
    }

    EC_C.LookingEnemy_YN = "N";

    // Random recoil of 0–30 degrees, applied for one frame only.
    BandongRandomAmount = Random.RandomRange(0f, 30f);

    if (EC_C.TargetEnemy == null)
    {
      // With no target, the gun is levelled, tilted by the kick for one frame, then levelled
      // again.
      transform.rotation = Quaternion.Euler(0f, 0f, 0f);
      transform.transform.Rotate(0f, 0f, BandongRandomAmount);
      yield return new WaitForEndOfFrame();
      transform.rotation = Quaternion.Euler(0f, 0f, 0f);
    }
    else
    {
      // LookingEnemy_YN is "Y" only around the LookEnemy call. The kick is then added and removed
      // after one frame.
      EC_C.LookingEnemy_YN = "Y";
      EC_C.LookEnemy();
      EC_C.LookingEnemy_YN = "N";

      transform.transform.Rotate(0f, 0f, BandongRandomAmount);
      yield return new WaitForEndOfFrame();
      transform.transform.Rotate(0f, 0f, -BandongRandomAmount);
    }

    EC_C.LookingEnemy_YN = "Y";

    yield return new WaitForSeconds(0.0f);
  }

  IEnumerator Reload()
  {
    if (Bullet_Count.Equals(0))
    {
      if (ReloadTime <= 0)
      {
        if (Reloading_YN.Equals("N"))
        {
          ReloadTime = ReloadDelay;
        }
      }

      ReloadComplete_YN = "N";
      ReloadCount.SetActive(true);
      // This loop never ends on its own. ResetReload stops it through StopCoroutine("Reload").
      while (true)
      {
        if (ReloadTime >= 0)
        {
          // Each pass lowers ReloadTime by 0.1 and clamps it at 0. The text is then rounded to one
          // decimal, so 1.3000001 shows as "1.3".
          ReloadTime = ReloadTime - 0.1f;

          if (ReloadTime <= 0)
          {
            ReloadTime = 0;
          }

          Text_Reload.text = ReloadTime.ToString();
          Text_Reload.text = ((Mathf.Round(float.Parse(Text_Reload.text) * 10)) / 10).ToString();

          // Completion is triggered once the remaining time drops to the clip length minus 0.7 s.
          // For example, with a 1.5 s clip, it triggers at 0.8 s left. ReloadComplete_YN keeps
          // this from starting twice.
          if (ReloadTime <= Audio.clip.length - 0.7f)
          {
            if (ReloadComplete_YN.Equals("N"))
            {
              ReloadComplete_YN = "Y";
              StartCoroutine("IE_ReloadComplete");
            }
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

    // Waits exactly as long as the time that was left at the trigger, so the reset lands as the
    // countdown reaches about zero.
    yield return new WaitForSeconds(Audio.clip.length - 0.7f);

    ResetReload();
  }

  /// <summary>
  /// Stops the countdown, hides the counter, refills the magazine and reopens Fire. The text shows
  /// the full ReloadDelay again.
  /// </summary>
  public void ResetReload()
  {
    ReloadTime = 0f;
    StopCoroutine("Reload");
    ReloadCount.SetActive(false);
    Bullet_Count = Bullet_Count_Max;
    Reloading_YN = "N";
    Text_Reload.text = ReloadDelay.ToString();
  }
}

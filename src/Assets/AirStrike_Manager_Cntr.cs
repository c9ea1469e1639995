/*
 * Tracks four player support charges (missile, arrow, bullet, dragon), shows them on their UI
 * panels, and runs each support strike and four enemy strikes once it is called. getCharge adds to
 * one charge chosen at random, marks a charge ready once it reaches its threshold, starts a
 * looping title blink and saves the values. AirStrikeGo starts a strike coroutine when its ready
 * or busy flag allows. Each strike coroutine fires a fixed or charge-based number of shots through
 * the manager objects by SendMessage. When it ends it clears its flag and, for player strikes,
 * calls getCharge(0) to refresh the UI. Every call reuses the shared arr list or the HT table,
 * clearing it before each build.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;


public class AirStrike_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Manager objects found by name in Awake; all strike effects, sounds, missiles, lines and
    /// blood go through SendMessage calls to these objects.
    /// </summary>
    GameObject Stage_Manager;
    GameObject Sound_Manager;
    GameObject Ani_Manager;
    GameObject Missile_Manager;
    GameObject BulletLine_Manager;
    GameObject Blood_Manager;
    Stage_Cntr STC;

    /// <summary>
    /// The camera is used for portal placement, zoom and shake, and its Camera_Cntr gives the slime
    /// position for the arrow portal.
    /// </summary>
    GameObject Main_Camera;
    GameObject AirStrike;
    GameObject AirStrike_Arrow;
    GameObject AirStrike_Bullet;
    GameObject AirStrike_Dragon;

    Text Text_Charge;
    Text Text_Charge_Arrow;
    Text Text_Charge_Bullet;
    Text Text_Charge_Dragon;
    Text Text_Charge_Title;
    Text Text_Charge_Title_Arrow;
    Text Text_Charge_Title_Bullet;
    Text Text_Charge_Title_Dragon;
    Text Text_Title;

    Common Common;
    Slider Chargebar;
    Slider Chargebar_Arrow;
    Slider Chargebar_Bullet;
    Slider Chargebar_Dragon;

    /// <summary>
    /// Upper caps for each charge, used for clamping in getCharge and as the divisor for the bars.
    /// They must stay non-zero or the bar update in IE_ChargeCount divides by zero.
    /// </summary>
    public int Missile_Count = 100;
    public int Missile_Count_Arrow = 100;
    public int Missile_Count_Bullet = 1000;
    public int Missile_Count_Dragon = 100;


    /// <summary>
    /// Ready flags hold "N" (not ready), "Y" (ready to fire) or "1" (missile, arrow or bullet
    /// strike running). Because "1" is neither value getCharge tests for, a running strike is not
    /// re-armed or reset to "Y".
    /// </summary>
    [HideInInspector]
    public string AirStrike_Ready_YN = "N";
    [HideInInspector]
    public string AirStrike_Arrow_Ready_YN = "N";
    [HideInInspector]
    public string AirStrike_Bullet_Ready_YN = "N";
    [HideInInspector]
    public string AirStrike_Dragon_Ready_YN = "N";
    /// <summary>
    /// Thresholds at which a charge becomes ready. They are lower than the caps, so a strike can
    /// fire with a partly filled bar.
    /// </summary>
    int Target_Charge = 10;
    int Target_Charge_Arrow = 10;
    int Target_Charge_Bullet = 100;
    int Target_Charge_Dragon = 100;

    /// <summary>
    /// Portal instances are looked up by name right after each CallAni. The strike coroutines then
    /// use them as spawn origins and hand them back through UncallAni.
    /// </summary>
    GameObject Ani_BluePortal_Strike;
    GameObject Ani_WhitePortal_Strike;
    GameObject Ani_YellowPortal_Strike;
    public GameObject Ani_RedPortal_Strike;

    int current_Misile_Count;
    int current_Misile_Count_Arrow;
    int current_Misile_Count_Bullet;

    /// <summary>
    /// Charge values are loaded from and saved to ObscuredPrefs. Player strikes spend them one shot
    /// at a time.
    /// </summary>
    [HideInInspector]
    public int Current_Charge;
    [HideInInspector]
    public int Current_Charge_Arrow;
    [HideInInspector]
    public int Current_Charge_Bullet;
    [HideInInspector]
    public int Current_Charge_Dragon;


    /// <summary>
    /// Remaining shot counts for the enemy strikes, reset at the start of each one. The yellow
    /// bullet strike reuses Enemy_Arrow_Count.
    /// </summary>
    int Enemy_Missile_Count;
    int Enemy_Arrow_Count;
    int Enemy_Bullet_Count;

    /// <summary>
    /// Shared argument list for every SendMessage call. Each clear, fill and send sequence runs
    /// with no yield in between, so coroutines do not mix their arguments.
    /// </summary>
    ArrayList arr = new ArrayList();
    /// <summary>
    /// HT carries bullet line and short shake arguments. HT_Dragon carries only the long dragon
    /// shake.
    /// </summary>
    Hashtable HT = new Hashtable();
    Hashtable HT_Dragon = new Hashtable();

    /// <summary>
    /// Raycast settings for the gun strikes: a layer mask set per strike, a maximum ray length, and
    /// a spread in world units for the aim offset.
    /// </summary>
    int layerMask;
    int ShotRange = 2000;
    float RandomAmount = 4;
    GameObject Bullet_Point;
    GameObject Target_Point;
    GameObject Dragon;
    GameObject Ani_Fire;

    /// <summary>
    /// The dragon's starting height, taken in Awake, so every dragon run enters at the same Y.
    /// </summary>
    float Origon_Dragon_Position_Y;
    GameObject MedalCollectPosition;

    /// <summary>
    /// Only one enemy strike may run at a time. Each enemy branch in AirStrikeGo sets this to "Y",
    /// and the coroutine sets it back to "N" when it finishes.
    /// </summary>
    [HideInInspector]
    public string Enemy_Strike_Doing_YN = "N";

    [HideInInspector]
    public string Dragon_Doing_YN = "N";


    /// <summary>
    /// Looks up every scene object by name. If any named object is missing, the chained
    /// transform.Find or GetComponent calls throw, so the scene must contain all of them.
    /// </summary>
    private void Awake()
    {
        Blood_Manager = GameObject.Find("Blood_Manager");
        Stage_Manager = GameObject.Find("Stage_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
         Missile_Manager = GameObject.Find("Missile_Manager");
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");
        Main_Camera = GameObject.Find("Main_Camera");

        STC = Stage_Manager.GetComponent<Stage_Cntr>();


        AirStrike = GameObject.Find("AirStrike");
        Text_Charge = AirStrike.transform.Find("Text_Charge").GetComponent<Text>();
        Text_Charge_Title = AirStrike.transform.Find("Text_Charge_Title").GetComponent<Text>();
        Chargebar = AirStrike.transform.Find("Chargebar").GetComponent<Slider>();

        AirStrike_Arrow = GameObject.Find("AirStrike_Arrow");
        Text_Charge_Arrow = AirStrike_Arrow.transform.Find("Text_Charge").GetComponent<Text>();
        Text_Charge_Title_Arrow = AirStrike_Arrow.transform.Find("Text_Charge_Title").GetComponent<Text>();
        Chargebar_Arrow = AirStrike_Arrow.transform.Find("Chargebar").GetComponent<Slider>();

        AirStrike_Bullet = GameObject.Find("AirStrike_Bullet");
        Text_Charge_Bullet = AirStrike_Bullet.transform.Find("Text_Charge").GetComponent<Text>();
        Text_Charge_Title_Bullet = AirStrike_Bullet.transform.Find("Text_Charge_Title").GetComponent<Text>();
        Chargebar_Bullet = AirStrike_Bullet.transform.Find("Chargebar").GetComponent<Slider>();

        Dragon = GameObject.Find("Dragon");
        Ani_Fire = Dragon.transform.Find("Ani_Fire").gameObject;
        // The Y is captured before Start hides the dragon, while the scene position is still the
        // authored one.
        Origon_Dragon_Position_Y = Dragon.transform.position.y;


        AirStrike_Dragon = GameObject.Find("AirStrike_Dragon");
        Text_Charge_Dragon = AirStrike_Dragon.transform.Find("Text_Charge").GetComponent<Text>();
        Text_Charge_Title_Dragon = AirStrike_Dragon.transform.Find("Text_Charge_Title").GetComponent<Text>();
        Chargebar_Dragon = AirStrike_Dragon.transform.Find("Chargebar").GetComponent<Slider>();

        MedalCollectPosition = GameObject.Find("MedalCollectPosition"); 
    }



    // Use this for initialization
    void Start()
    {
        // The refresh loop waits 0.2 s before its first update, so the charges loaded on the next
        // lines are already in place when it first draws.
        StartCoroutine("IE_ChargeCount");
        Current_Charge = ObscuredPrefs.GetInt("Current_Charge");
        Current_Charge_Arrow = ObscuredPrefs.GetInt("Current_Charge_Arrow");
        Current_Charge_Bullet = ObscuredPrefs.GetInt("Current_Charge_Bullet");
        Current_Charge_Dragon = ObscuredPrefs.GetInt("Current_Charge_Dragon");
        Text_Charge_Title.text = "미사일 지원";
        Text_Charge_Title_Arrow.text = "화살 지원";
        Text_Charge_Title_Bullet.text = "총알 지원";
        Text_Charge_Title_Dragon.text = "드래곤 지원";
        // Adding 0 to a random charge changes nothing. The call runs the threshold checks on the
        // loaded values, setting ready flags, blink and icons, and saves them again.
        getCharge(0);
        Dragon.SetActive(false);
        Ani_Fire.SetActive(false);

        // In Auto play type all four support panels are hidden, so the player cannot trigger
        // strikes from them.
        if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
        {
            AirStrike_Dragon.SetActive(false);
            AirStrike.SetActive(false);
            AirStrike_Arrow.SetActive(false);
            AirStrike_Bullet.SetActive(false);

        }
    }

    /// <summary>
    /// Redraws the four charge texts and bars every 0.2 s for the whole life of the component. Bar
    /// values use integer percent: 37 of 100 gives 37, and 250 of 1000 gives 250*100/1000 = 25.
    /// </summary>
    public IEnumerator IE_ChargeCount()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.2f);
            Text_Charge.text = Current_Charge + " / " + Missile_Count.ToString();
            Chargebar.value = Current_Charge * 100 / Missile_Count;

            Text_Charge_Arrow.text = Current_Charge_Arrow + " / " + Missile_Count_Arrow.ToString();
            Chargebar_Arrow.value = Current_Charge_Arrow * 100 / Missile_Count_Arrow;

            Text_Charge_Bullet.text = Current_Charge_Bullet + " / " + Missile_Count_Bullet.ToString();
            Chargebar_Bullet.value = Current_Charge_Bullet * 100 / Missile_Count_Bullet;

            Text_Charge_Dragon.text = Current_Charge_Dragon + " / " + Missile_Count_Dragon.ToString();
            Chargebar_Dragon.value = Current_Charge_Dragon * 100 / Missile_Count_Dragon;
        }
    }



    /// <summary>
    /// Random.Range(0, 4) with ints returns 0 to 3, so one of the four charges gets the amount. The
    /// bullet charge gets triple and the dragon charge double, so getCharge(5) landing on case 2
    /// adds 15. Each charge is then checked against its threshold: at or above it, the charge is
    /// clamped to its cap and, if its flag is "N", marked ready. Below it, the blink tween is
    /// killed by id and the plain title is restored.
    /// </summary>
    public void getCharge(int Amount)
    {
        int Get_Amount = Amount;
        switch (Random.Range(0, 4))
        {
            case 0:
                Current_Charge = Current_Charge + Get_Amount;
                break;

            case 1:
                Current_Charge_Arrow = Current_Charge_Arrow + Get_Amount;
                break;

            case 2:
                Current_Charge_Bullet = Current_Charge_Bullet + Get_Amount * 3;
                break;

            case 3:
                Current_Charge_Dragon = Current_Charge_Dragon + Get_Amount * 2;
                break;
        }

        // Clamping only happens here, so a charge above its cap is only trimmed once it is also
        // past its threshold. With a cap of 100, a value of 120 becomes 100.
        if (Current_Charge >= Target_Charge)
        {
            if (Current_Charge > Missile_Count)
            {
                Current_Charge = Missile_Count;
            }
            // Checking for "N" keeps repeated calls from stacking extra blink sequences on the
            // same title.
            if (AirStrike_Ready_YN.Equals("N"))
            {
                AirStrike_Ready_YN = "Y";
                Text_Charge_Title.text = "미사일 지원 소환 가능";
                AirStrikeAlpha();
                AirStrike.transform.Find("Image_Tan").gameObject.SetActive(true);
            }
        }
        else
        {
            // Killing by id stops the self-restarting blink started by AirStrikeAlpha. The
            // zero-length fade then resets the title alpha to full.
            DOTween.Kill("Ready");
            Text_Charge_Title.color = new Color32(255, 255, 255, 1);
            Text_Charge_Title.text = "미사일 지원";
            Text_Charge_Title.DOFade(1, 0);
            AirStrike.transform.Find("Image_Tan").gameObject.SetActive(false);
        }

        if (Current_Charge_Arrow >= Target_Charge_Arrow)
        {
            if (Current_Charge_Arrow > Missile_Count_Arrow)
            {
                Current_Charge_Arrow = Missile_Count_Arrow;
            }
            if (AirStrike_Arrow_Ready_YN.Equals("N"))
            {
                AirStrike_Arrow_Ready_YN = "Y";
                Text_Charge_Title_Arrow.color = new Color32(255, 255, 0, 1);
                Text_Charge_Title_Arrow.text = "화살 지원 소환 가능";
                AirStrikeAlpha_Arrow();
                AirStrike_Arrow.transform.Find("Image_Tan").gameObject.SetActive(true);
            }
        }
        else
        {
            DOTween.Kill("Ready_Arrow");
            Text_Charge_Title_Arrow.color = new Color32(255, 255, 255, 1);
            Text_Charge_Title_Arrow.text = "화살 지원";
            Text_Charge_Title_Arrow.DOFade(1, 0);
            AirStrike_Arrow.transform.Find("Image_Tan").gameObject.SetActive(false);
        }

        if (Current_Charge_Bullet >= Target_Charge_Bullet)
        {
            if (Current_Charge_Bullet > Missile_Count_Bullet)
            {
                Current_Charge_Bullet = Missile_Count_Bullet;
            }
            if (AirStrike_Bullet_Ready_YN.Equals("N"))
            {
                AirStrike_Bullet_Ready_YN = "Y";
                Text_Charge_Title_Bullet.color = new Color32(255, 255, 0, 1);
                Text_Charge_Title_Bullet.text = "총알 지원 소환 가능";
                AirStrikeAlpha_Bullet();
                AirStrike_Bullet.transform.Find("Image_Tan").gameObject.SetActive(true);
            }
        }
        else
        {
            DOTween.Kill("Ready_Bullet");
            Text_Charge_Title_Bullet.color = new Color32(255, 255, 255, 1);
            Text_Charge_Title_Bullet.text = "총알 지원";
            Text_Charge_Title_Bullet.DOFade(1, 0);
            AirStrike_Bullet.transform.Find("Image_Tan").gameObject.SetActive(false);
        }

        if (Current_Charge_Dragon >= Target_Charge_Dragon)
        {
            if (Current_Charge_Dragon > Missile_Count_Dragon)
            {
                Current_Charge_Dragon = Missile_Count_Dragon;
            }
            if (AirStrike_Dragon_Ready_YN.Equals("N"))
            {
                AirStrike_Dragon_Ready_YN = "Y";
                Text_Charge_Title_Dragon.color = new Color32(255, 255, 0, 1);
                Text_Charge_Title_Dragon.text = "드래곤 지원 소환 가능";
                AirStrikeAlpha_Dragon();
                AirStrike_Dragon.transform.Find("Image_Tan").gameObject.SetActive(true);
            }
        }
        else
        {
            DOTween.Kill("Ready_Dragon");
            Text_Charge_Title_Dragon.color = new Color32(255, 255, 255, 1);
            Text_Charge_Title_Dragon.text = "드래곤 지원";
            Text_Charge_Title_Dragon.DOFade(1, 0);
            AirStrike_Dragon.transform.Find("Image_Tan").gameObject.SetActive(false);
        }


        // While a tutorial runs the charges are changed only in memory. Outside it, every call
        // writes all four values back to ObscuredPrefs.
        if (ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y"))
        {

        }
        else
        {
            ObscuredPrefs.SetInt("Current_Charge", Current_Charge);
            ObscuredPrefs.SetInt("Current_Charge_Arrow", Current_Charge_Arrow);
            ObscuredPrefs.SetInt("Current_Charge_Bullet", Current_Charge_Bullet);
            ObscuredPrefs.SetInt("Current_Charge_Dragon", Current_Charge_Dragon);
        }
    }




    /// <summary>
    /// Builds a 1.2 s sequence of six 0.2 s fades between 0.3 and full alpha, tagged with an id.
    /// OnComplete calls the same method again, so it loops until DOTween.Kill with that id stops
    /// it. The three methods below do the same for the other titles.
    /// </summary>
    public void AirStrikeAlpha()
    {
        Sequence seq = DOTween.Sequence().OnComplete(AirStrikeAlpha);
        seq.id = "Ready";
        seq.Append(Text_Charge_Title.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title.DOFade(1f, 0.2f).SetEase(Ease.Flash));
    }

    public void AirStrikeAlpha_Arrow()
    {
        Sequence seq = DOTween.Sequence().OnComplete(AirStrikeAlpha_Arrow);
        seq.id = "Ready_Arrow";
        seq.Append(Text_Charge_Title_Arrow.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Arrow.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Arrow.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Arrow.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Arrow.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Arrow.DOFade(1f, 0.2f).SetEase(Ease.Flash));
    }

    public void AirStrikeAlpha_Bullet()
    {
        Sequence seq = DOTween.Sequence().OnComplete(AirStrikeAlpha_Bullet);
        seq.id = "Ready_Bullet";
        seq.Append(Text_Charge_Title_Bullet.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Bullet.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Bullet.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Bullet.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Bullet.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Bullet.DOFade(1f, 0.2f).SetEase(Ease.Flash));
    }

    public void AirStrikeAlpha_Dragon()
    {
        Sequence seq = DOTween.Sequence().OnComplete(AirStrikeAlpha_Dragon);
        seq.id = "Ready_Dragon";
        seq.Append(Text_Charge_Title_Dragon.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Dragon.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Dragon.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Dragon.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Dragon.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
        seq.Append(Text_Charge_Title_Dragon.DOFade(1f, 0.2f).SetEase(Ease.Flash));
    }


    /// <summary>
    /// Nothing fires while STC reports a guide in progress. Player types need their flag at "Y".
    /// The missile, arrow and bullet strikes set it to "1" so they cannot start twice, and their
    /// coroutines set it back to "N" at the end. Enemy types need Enemy_Strike_Doing_YN to be "N".
    /// </summary>
    public void AirStrikeGo(string Type)
    {

        if (STC.Guide_Doing_YN.Equals("N"))
        {
            switch (Type)
            {
                case "Dragon":
                    if (AirStrike_Dragon_Ready_YN.Equals("Y"))
                    {
                        // The dragon strike spends its whole charge at once and goes straight back
                        // to "N". Its in-progress state lives in Dragon_Doing_YN instead.
                        Current_Charge_Dragon = 0;
                        AirStrike_Dragon_Ready_YN = "N";

                        if (ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y"))
                        {
                            ObscuredPrefs.SetInt("Current_Charge_Dragon", 0);
                        }


                        Dragon_Doing_YN = "Y";
                        StartCoroutine("IE_DragonStrikeDoing");
                    }
                    break;



                case "Missile":
                    if (AirStrike_Ready_YN.Equals("Y"))
                    {
                        AirStrike_Ready_YN = "1";
                        DOTween.Kill("Ready");
                        Text_Charge_Title.text = "지원용 미사일";
                        Text_Charge_Title.DOFade(1, 0).SetEase(Ease.Flash);
                        arr.Clear();
                        arr.Add("Sound_AirStrike");
                        Sound_Manager.SendMessage("CallClip", arr);

                        arr.Clear();
                        arr.Add("Ani_BluePortal_Strike");
                        // The portal opens 15 units left of and 6 units above the camera.
                        arr.Add(new Vector3(Main_Camera.transform.position.x - 15, Main_Camera.transform.position.y + 6, 0));
                        arr.Add(new Vector3(1f, 1f, 1f));
                        arr.Add(new Vector3(-296.5f, -66f, 3.9f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        // SendMessage runs CallAni right away, so the portal object exists and can
                        // be found by name on the next line. The coroutine then spawns from its
                        // position.
                        Ani_BluePortal_Strike = GameObject.Find("Ani_BluePortal_Strike");
                        StartCoroutine("IE_AirStrikeDoing");

                    }

                    break;

                case "Arrow":
                    if (AirStrike_Arrow_Ready_YN.Equals("Y"))
                    {
                        AirStrike_Arrow_Ready_YN = "1";
                        DOTween.Kill("Ready_Arrow");
                        Text_Charge_Title_Arrow.text = "지원용 화살";
                        Text_Charge_Title_Arrow.DOFade(1, 0).SetEase(Ease.Flash);
                        arr.Clear();
                        arr.Add("Sound_GoGoGo");
                        Sound_Manager.SendMessage("CallClip", arr);

                        arr.Clear();
                        arr.Add("Ani_WhitePortal_Strike");
                        // The arrow portal is placed relative to the slime's Slime_Default child,
                        // 3 left and 1 up, not relative to the camera.
                        arr.Add(Main_Camera.GetComponent<Camera_Cntr>().Camera_Slime.transform.Find("Slime_Default").transform.position + new Vector3(-3f, 1f, 0));
                        arr.Add(new Vector3(1f, 1f, 1f));
                        arr.Add(new Vector3(-270f, -66f, 3.9f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        Ani_WhitePortal_Strike = GameObject.Find("Ani_WhitePortal_Strike");
                        StartCoroutine("IE_AirStrikeDoing_Arrow");
                    }
                    break;

                case "Bullet":
                    if (AirStrike_Bullet_Ready_YN.Equals("Y"))
                    {
                        AirStrike_Bullet_Ready_YN = "1";
                        DOTween.Kill("Ready_Bullet");
                        Text_Charge_Title_Bullet.text = "지원용 총알";
                        Text_Charge_Title_Bullet.DOFade(1, 0).SetEase(Ease.Flash);
                        arr.Clear();
                        arr.Add("Sound_LetsDo");
                        Sound_Manager.SendMessage("CallClip", arr);

                        arr.Clear();
                        arr.Add("Ani_YellowPortal_Strike");
                        arr.Add(new Vector3(Main_Camera.transform.position.x - 15, Main_Camera.transform.position.y + 6, 0));
                        arr.Add(new Vector3(1f, 1f, 1f));
                        arr.Add(new Vector3(-296.5f, -66f, 3.9f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        Ani_YellowPortal_Strike = GameObject.Find("Ani_YellowPortal_Strike");
                        StartCoroutine("IE_AirStrikeDoing_Bullet");
                    }
                    break;

                case "Enemy_Missile":
                    if (Enemy_Strike_Doing_YN.Equals("N"))
                    {
                        Enemy_Strike_Doing_YN = "Y";
                        arr.Clear();
                        arr.Add("Sound_RunAway_1");
                        Sound_Manager.SendMessage("CallClip", arr);
                        arr.Clear();
                        arr.Add("Ani_RedPortal_Strike");
                        // Enemy portals open 10 units right of the camera and 6 above it. All four
                        // enemy branches share one portal name and one spawn layout, and differ
                        // only in sound and coroutine.
                        arr.Add(new Vector3(Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y + 6, 0));
                        arr.Add(new Vector3(1f, 1f, 1f));
                        arr.Add(new Vector3(-424.9f, -50f, -8f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        Ani_RedPortal_Strike = GameObject.Find("Ani_RedPortal_Strike");
                        StartCoroutine("IE_Enemy_AirStrikeDoing");
                    }
                    break;


                case "Enemy_Bullet":
                    if (Enemy_Strike_Doing_YN.Equals("N"))
                    {
                        Enemy_Strike_Doing_YN = "Y";
                        arr.Clear();
                        arr.Add("Sound_RunAway_2");
                        Sound_Manager.SendMessage("CallClip", arr);
                        arr.Clear();
                        arr.Add("Ani_RedPortal_Strike");
                        arr.Add(new Vector3(Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y + 6, 0));
                        arr.Add(new Vector3(1f, 1f, 1f));
                        arr.Add(new Vector3(-424.9f, -50f, -8f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        Ani_RedPortal_Strike = GameObject.Find("Ani_RedPortal_Strike");
                        StartCoroutine("IE_Enemy_AirStrikeDoing_Bullet");
                    }
                    break;



                case "Enemy_Arrow":
                    if (Enemy_Strike_Doing_YN.Equals("N"))
                    {
                        Enemy_Strike_Doing_YN = "Y";
                        arr.Clear();
                        arr.Add("Sound_RunAway_3");
                        Sound_Manager.SendMessage("CallClip", arr);
                        arr.Clear();
                        arr.Add("Ani_RedPortal_Strike");
                        arr.Add(new Vector3(Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y + 6, 0));
                        arr.Add(new Vector3(1f, 1f, 1f));
                        arr.Add(new Vector3(-424.9f, -50f, -8f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        Ani_RedPortal_Strike = GameObject.Find("Ani_RedPortal_Strike");
                        StartCoroutine("IE_Enemy_AirStrikeDoing_Arrow");
                    }
                    break;


                case "Enemy_Yellow_Bullet":
                    if (Enemy_Strike_Doing_YN.Equals("N"))
                    {
                        Enemy_Strike_Doing_YN = "Y";
                        arr.Clear();
                        arr.Add("Sound_RunAway_1");
                        Sound_Manager.SendMessage("CallClip", arr);
                        arr.Clear();
                        arr.Add("Ani_RedPortal_Strike");
                        arr.Add(new Vector3(Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y + 6, 0));
                        arr.Add(new Vector3(1f, 1f, 1f));
                        arr.Add(new Vector3(-424.9f, -50f, -8f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        Ani_RedPortal_Strike = GameObject.Find("Ani_RedPortal_Strike");
                        StartCoroutine("IE_Enemy_AirStrikeDoing_YellowBullet");
                    }
                    break;



            }
        }
    }


    /// <summary>
    /// Runs a timed dragon pass of about 9.5 s. It enters from 25 left of MedalCollectPosition,
    /// breathes fire, and deals damage from about 5.0 s to 7.5 s, then leaves. Each DOMove target
    /// is relative to the dragon's position at that moment, and every wait is at least as long as
    /// the move before it, so each offset starts from where the previous move ended.
    /// </summary>
    public IEnumerator IE_DragonStrikeDoing()
    {
        Main_Camera.SendMessage("ZoomOriginal");

        Dragon.transform.position = new Vector3(MedalCollectPosition.transform.position.x - 25, Origon_Dragon_Position_Y, 0);
        Dragon.SetActive(true);

        HT_Dragon.Clear();
        HT_Dragon.Add("time", 8f);
        HT_Dragon.Add("power", 0.2f);
        HT_Dragon.Add("CameraShake_YN", "Y");
        // The shake lasts 8 s, covering most of the pass.
        Main_Camera.SendMessage("Shake_Long", HT_Dragon);
        
        
        arr.Clear();
        arr.Add("Sound_DragonWalk");
        Sound_Manager.SendMessage("CallClip", arr);
        Dragon.transform.DOMove(Dragon.transform.position + new Vector3(25, 0, 0), 3).SetEase(Ease.InOutExpo);
        yield return new WaitForSeconds(1.5f);
        arr.Clear();
        arr.Add("Sound_DragonCry");
        Sound_Manager.SendMessage("CallClip", arr);
        yield return new WaitForSeconds(1.5f);
        Dragon.transform.DOMove(Dragon.transform.position + new Vector3(-30, 0, 0), 1).SetEase(Ease.InOutExpo);
        yield return new WaitForSeconds(1);
        Ani_Fire.SetActive(true);
        arr.Clear();
        arr.Add("Sound_DragonBreath");
        Sound_Manager.SendMessage("CallClip", arr);
        yield return new WaitForSeconds(0.5f);
        Dragon.transform.DOMove(Dragon.transform.position + new Vector3(25, 5, 0), 1).SetEase(Ease.InOutExpo);
        yield return new WaitForSeconds(0.5f);
        // Damage is a separate looping coroutine started by name, so it can be stopped by name two
        // seconds later.
        StartCoroutine("IE_DragonDamage");
        yield return new WaitForSeconds(0.5f);
        Dragon.transform.DOMove(Dragon.transform.position + new Vector3(-30, 0, 0), 2).SetEase(Ease.InOutExpo);

        yield return new WaitForSeconds(2f);
        StopCoroutine("IE_DragonDamage");
        Ani_Fire.SetActive(false);
        Dragon.transform.DOMove(Dragon.transform.position + new Vector3(-30, -30, 0), 2).SetEase(Ease.InOutExpo);

        yield return new WaitForSeconds(2f);
        Dragon.SetActive(false);
        // Clearing the flag and calling getCharge(0) hides the dragon panel's ready state. The
        // charge was already zeroed in AirStrikeGo.
        Dragon_Doing_YN = "N";
        getCharge(0);
    }

    /// <summary>
    /// Every 0.1 s, sends Hurt with Level*3 to every object tagged Enemy, so Level 10 deals 30 per
    /// tick. Between the start and stop in IE_DragonStrikeDoing this gives about 25 ticks. The hurt
    /// sound plays only when at least one enemy exists.
    /// </summary>
    public IEnumerator IE_DragonDamage()
    {
        while (true)
        {
            GameObject[] Enemys = GameObject.FindGameObjectsWithTag("Enemy");
            if (Enemys.Length > 0)
            {
                arr.Clear();
                arr.Add("Sound_SwordHurt");
                Sound_Manager.SendMessage("CallClip", arr);
            }
            for (int j = 0; j < Enemys.Length; j++)
            {
                Enemys[j].SendMessage("Hurt", ObscuredPrefs.GetInt("Level") * 3);
            }
            
            yield return new WaitForSeconds(0.1f);
        }
    } 






    /// <summary>
    /// Waits 1 s for the portal, then fires one missile every 0.1 s, each costing one charge. The
    /// charge is decremented before firing, so a charge of 10 fires exactly 10 missiles: the tenth
    /// brings it to 0 and ends the loop. The cap of 100 gives at most about 10 s.
    /// </summary>
    public IEnumerator IE_AirStrikeDoing()
    {
        yield return new WaitForSeconds(1);

        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            Current_Charge = Current_Charge - 1;
            // One random value drives both offsets, so spawn points lie on a slanted line. A value
            // of 1 gives (+1.1, +1) and -2 gives (-0.1, -2) from the portal.
            float RandomPosition = Random.Range(-2f, 2f);
            arr.Clear();
            arr.Add("SlimeMissile_Bazooka");
            arr.Add(Ani_BluePortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f + 0.7f, RandomPosition, 0));
            // Damage scales with the saved Level: Level 10 gives 45 per missile.
            arr.Add(ObscuredPrefs.GetInt("Level") * 4.5f);
            arr.Add(0f);
            arr.Add(0f);
            arr.Add(new Vector3(1f, 1f, 1f));
            arr.Add(new Vector3(0f, 0f, Random.Range(0f, -50f)));
            arr.Add(2f);
            arr.Add("Y");
            arr.Add("SlimeMissile_Strike");
            arr.Add("Y");
            Missile_Manager.SendMessage("CallMissile", arr);

            if (Current_Charge <= 0)
            {
                Current_Charge = 0;
                // The portal shrinks and unrotates over 1 s before being handed back, and the flag
                // is reset only after that. This blocks a new missile strike during the close.
                Ani_BluePortal_Strike.transform.DOScale(0, 1);
                Ani_BluePortal_Strike.transform.DORotate(Vector3.zero, 1);
                yield return new WaitForSeconds(1);
                arr.Clear();
                arr.Add("Ani_BluePortal_Strike");
                arr.Add(Ani_BluePortal_Strike);
                Ani_Manager.SendMessage("UncallAni", arr);
                AirStrike_Ready_YN = "N";
                getCharge(0);
                yield break;

            }

        }

    }

    /// <summary>
    /// A fixed 50 missiles at 0.1 s spacing, about 5 s. Damage grows with the selected stage: stage
    /// 5 gives 5*0.4+1 = 3.
    /// </summary>
    public IEnumerator IE_Enemy_AirStrikeDoing()
    {
        yield return new WaitForSeconds(1);
        Enemy_Missile_Count = 50;
        float Damage = ObscuredPrefs.GetInt("Selected_Stage") * 0.4f + 1;

        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            Enemy_Missile_Count = Enemy_Missile_Count - 1;
            float RandomPosition = Random.Range(-1.5f, 1.5f);
            arr.Clear();
            arr.Add("EnemyMissle_Bot_Bazooka");
            arr.Add(Ani_RedPortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f, RandomPosition, 0));
            arr.Add(Damage);
            arr.Add(0f);
            arr.Add(0f);
            arr.Add(new Vector3(1f, 1f, 1f));
            // Z rotations between 180 and 230 point these missiles back toward the left side,
            // opposite the player missiles.
            arr.Add(new Vector3(0f, 0f, Random.Range(180f, 230f)));
            arr.Add(5f);
            arr.Add("Y");
            arr.Add("EnemyMissle_Bot_Bazooka");
            arr.Add("Y");
            Missile_Manager.SendMessage("CallMissile", arr);

            if (Enemy_Missile_Count <= 0)
            {
                Enemy_Missile_Count = 0;
                Ani_RedPortal_Strike.transform.DOScale(0, 1);
                Ani_RedPortal_Strike.transform.DORotate(Vector3.zero, 1);
                yield return new WaitForSeconds(1);
                arr.Clear();
                arr.Add("Ani_RedPortal_Strike");
                arr.Add(Ani_RedPortal_Strike);
                Ani_Manager.SendMessage("UncallAni", arr);
                Enemy_Strike_Doing_YN = "N";
                yield break;

            }

        }

    }


    /// <summary>
    /// Fires one arrow every 0.05 s, each costing one charge, at Level*1.5 damage. Arrows spawn
    /// only with vertical scatter of up to one unit. A full charge of 100 lasts about 5 s.
    /// </summary>
    public IEnumerator IE_AirStrikeDoing_Arrow()
    {
        yield return new WaitForSeconds(1);


        while (true)
        {
            yield return new WaitForSeconds(0.05f);
            Current_Charge_Arrow = Current_Charge_Arrow - 1;
            arr.Clear();
            arr.Add("SlimeMissile_RedBow");
            arr.Add(Ani_WhitePortal_Strike.transform.position + new Vector3(0, Random.Range(-1f, 1f), 0));
            arr.Add(ObscuredPrefs.GetInt("Level") * 1.5f);
            arr.Add(0f);
            arr.Add(0f);
            arr.Add(new Vector3(0.35f, 0.35f, 0.35f));
            arr.Add(new Vector3(0f, 0f, 0f));
            arr.Add(0f);
            arr.Add("Y");
            arr.Add("SlimeMissile_RedBow_Strike");
            Missile_Manager.SendMessage("CallMissile", arr);

            if (Current_Charge_Arrow <= 0)
            {
                Current_Charge_Arrow = 0;
                Ani_WhitePortal_Strike.transform.DOScale(0, 1);
                Ani_WhitePortal_Strike.transform.DORotate(Vector3.zero, 1);
                yield return new WaitForSeconds(1);
                arr.Clear();
                arr.Add("Ani_WhitePortal_Strike");
                arr.Add(Ani_WhitePortal_Strike);
                Ani_Manager.SendMessage("UncallAni", arr);
                AirStrike_Arrow_Ready_YN = "N";
                getCharge(0);
                yield break;

            }

        }

    }


    /// <summary>
    /// Fires 200 arrows in volleys of 3 per 0.05 s tick, with one bow sound per volley. The count
    /// is checked inside the volley loop, so the strike stops on exactly the 200th arrow: 66 full
    /// volleys plus 2 arrows.
    /// </summary>
    public IEnumerator IE_Enemy_AirStrikeDoing_Arrow()
    {
        yield return new WaitForSeconds(1);
        Enemy_Arrow_Count = 200;
        // Stage 10 gives 10*0.1+1 = 2 damage per arrow.
        float Damage = ObscuredPrefs.GetInt("Selected_Stage") * 0.1f + 1;

        while (true)
        {
            yield return new WaitForSeconds(0.05f);
            arr.Clear();
            arr.Add("Sound_Bow");
            Sound_Manager.SendMessage("CallClip", arr);
            for (int i = 0; i < 3; i++)
            {
                Enemy_Arrow_Count = Enemy_Arrow_Count - 1;
                float RandomPosition = Random.Range(-1.5f, 1.5f);
                arr.Clear();
                arr.Add("EnemyMissle_Bot_Bow");
                arr.Add(Ani_RedPortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f, RandomPosition, 0));
                arr.Add(Damage);
                arr.Add(0f);
                arr.Add(0f);
                arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
                arr.Add(new Vector3(0f, 0f, Random.Range(180f, 250f)));
                arr.Add(0f);
                arr.Add("N");
                arr.Add("EnemyMissle_Bot_Bow");
                Missile_Manager.SendMessage("CallMissile", arr);

                if (Enemy_Arrow_Count <= 0)
                {
                    Enemy_Arrow_Count = 0;
                    Ani_RedPortal_Strike.transform.DOScale(0, 1);
                    Ani_RedPortal_Strike.transform.DORotate(Vector3.zero, 1);
                    yield return new WaitForSeconds(1);
                    arr.Clear();
                    arr.Add("Ani_RedPortal_Strike");
                    arr.Add(Ani_RedPortal_Strike);
                    Ani_Manager.SendMessage("UncallAni", arr);
                    Enemy_Strike_Doing_YN = "N";
                    yield break;
                }
            }
        }
    }



    /// <summary>
    /// Fires 50 gun shots, one per 0.05 s, about 2.5 s. It reuses Enemy_Arrow_Count as its counter,
    /// which works because only one enemy strike runs at a time.
    /// </summary>
    public IEnumerator IE_Enemy_AirStrikeDoing_YellowBullet()
    {
        yield return new WaitForSeconds(1);
        Enemy_Arrow_Count = 50;
        float Damage = ObscuredPrefs.GetInt("Selected_Stage") * 0.2f + 1;

        while (true)
        {
            yield return new WaitForSeconds(0.05f);

            Enemy_Arrow_Count = Enemy_Arrow_Count - 1;
            float RandomPosition = Random.Range(-1.5f, 1.5f);
            arr.Clear();
            arr.Add("EnemyMissle_Bot_Gun");
            // The Y offset is negated, so this spawn line slopes the opposite way to the other
            // enemy strikes.
            arr.Add(Ani_RedPortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f, -RandomPosition, 0));
            arr.Add(Damage);
            arr.Add(0f);
            arr.Add(0f);
            arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
            arr.Add(new Vector3(0f, 0f, Random.Range(180f, 250f)));
            arr.Add(0f);
            arr.Add("N");
            arr.Add("EnemyMissle_Bot_Gun");
            Missile_Manager.SendMessage("CallMissile", arr);

            if (Enemy_Arrow_Count <= 0)
            {
                Enemy_Arrow_Count = 0;
                Ani_RedPortal_Strike.transform.DOScale(0, 1);
                Ani_RedPortal_Strike.transform.DORotate(Vector3.zero, 1);
                yield return new WaitForSeconds(1);
                arr.Clear();
                arr.Add("Ani_RedPortal_Strike");
                arr.Add(Ani_RedPortal_Strike);
                Ani_Manager.SendMessage("UncallAni", arr);
                Enemy_Strike_Doing_YN = "N";
                yield break;
            }
        }
    }




    /// <summary>
    /// Hitscan strike: each 0.05 s tick casts 5 rays, each costing one charge, then shakes the
    /// camera and plays one gun sound. The charge is checked only after the 5 rays, so it can go
    /// below zero before being clamped. A charge of 102 runs 21 ticks, 105 shots, reaching -3 and
    /// then 0. A full 1000 lasts 200 ticks.
    /// </summary>
    public IEnumerator IE_AirStrikeDoing_Bullet()
    {
        yield return new WaitForSeconds(1);

        // These locals are found on the spawned yellow portal, so the aim follows that instance's
        // child points.
        GameObject Bullet_Point = Ani_YellowPortal_Strike.transform.Find("Bullet_Point").gameObject;
        GameObject Target_Point = Ani_YellowPortal_Strike.transform.Find("Target_Point").gameObject;
        layerMask = Common.GetLayerMask("Slime_Line_Gun");
        while (true)
        {
            yield return new WaitForSeconds(0.05f);
            for (int i = 0; i < 5; i++)
            {
                Current_Charge_Bullet = Current_Charge_Bullet - 1;
                float RandomPosition = Random.Range(-0.5f, 0.5f);
                float Randomx = Random.Range(-RandomAmount, RandomAmount);
                float Randomy = Random.Range(-RandomAmount, RandomAmount);

                // Aim goes toward Target_Point from a Bullet_Point jittered up to RandomAmount on
                // each axis, which spreads the shots into a cone. The ray origin gets a separate
                // small jitter of up to ±0.5 on both axes.
                Vector2 dir = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(Randomx, Randomy, 0))).normalized;
                RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x + RandomPosition, Bullet_Point.transform.position.y + RandomPosition), dir, ShotRange, layerMask);

                if (hit)
                {
                    // The tag and layer checks are independent ifs, so one collider can trigger
                    // more than one of these reactions.
                    if (hit.transform.gameObject.tag.Equals("Enemy"))
                    {
                        hit.transform.gameObject.SendMessage("Hurt", ObscuredPrefs.GetInt("Level") * 1f);
                        arr.Clear();
                        arr.Add("Ani_Blood_001");
                        arr.Add((Vector3)hit.point);
                        Ani_Manager.SendMessage("CallAni", arr);
                        arr.Clear();
                        arr.Add("001");
                        arr.Add((Vector3)hit.point);
                        // The blood scale is divided by the target's X scale so the mark keeps its
                        // size: a target with localScale.x 2 gets 0.25.
                        arr.Add(new Vector3(0.5f / hit.transform.localScale.x, 0.5f / hit.transform.localScale.x, 0));
                        arr.Add(this.transform.eulerAngles);
                        arr.Add(hit.transform.gameObject);
                        Blood_Manager.SendMessage("Make_Blood", arr);
                    }
                    if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
                    {
                        hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                        hit.transform.gameObject.transform.SendMessage("Hurt", ObscuredPrefs.GetInt("Level") * 1.5f);
                        arr.Clear();
                        arr.Add("Ani_DefenceByShield");
                        arr.Add((Vector3)hit.point);
                        arr.Add(new Vector3(1.5f, 1.5f, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                    }
                    // Layer 31 hits only show a ricochet effect, with no Hurt message.
                    if (hit.transform.gameObject.layer == 31)
                    {
                        arr.Clear();
                        arr.Add("Ani_ricochet");
                        arr.Add((Vector3)hit.point);
                        Ani_Manager.SendMessage("CallAni", arr);
                    }
                    HT.Clear();
                    HT.Add("Type", "Gunner_Gun_Line");
                    // The drawn line starts at the muzzle with X jitter scaled by 0.4, while the
                    // ray started at the full jitter. It ends at the hit point, at Z -10.
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x + RandomPosition * 0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
                    HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }
                else
                {
                    // On a miss, the line is drawn out to the full ShotRange along the aim
                    // direction.
                    HT.Clear();
                    HT.Add("Type", "Gunner_Gun_Line");
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x + RandomPosition * 0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
                    HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + dir.x * ShotRange, Bullet_Point.transform.position.y + dir.y * ShotRange, -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }
            }


            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.05f);
            HT.Add("CameraShake_YN", "Y");
            Main_Camera.SendMessage("ShakeCameraAmount", HT);

            arr.Clear();
            arr.Add("Sound_Gun");
            Sound_Manager.SendMessage("CallClip", arr);

            if (Current_Charge_Bullet <= 0)
            {
                Current_Charge_Bullet = 0;
                Ani_YellowPortal_Strike.transform.DOScale(0, 1);
                Ani_YellowPortal_Strike.transform.DORotate(Vector3.zero, 1);
                yield return new WaitForSeconds(1);
                arr.Clear();
                arr.Add("Ani_YellowPortal_Strike");
                arr.Add(Ani_YellowPortal_Strike);
                Ani_Manager.SendMessage("UncallAni", arr);
                AirStrike_Bullet_Ready_YN = "N";
                getCharge(0);
                yield break;

            }

        }

    }


    /// <summary>
    /// Enemy hitscan strike: 400 shots in groups of 4 per 0.05 s tick, so 100 ticks. Damage is
    /// stage*0.05+1, so stage 20 gives 2. It uses the Enemy_Line_Gun mask and the red portal's own
    /// aim points, with a wider ±1 origin jitter and no camera shake.
    /// </summary>
    public IEnumerator IE_Enemy_AirStrikeDoing_Bullet()
    {
        yield return new WaitForSeconds(1);
        Enemy_Bullet_Count = 400;
        float Damage = ObscuredPrefs.GetInt("Selected_Stage") * 0.05f + 1;
        GameObject Bullet_Point = Ani_RedPortal_Strike.transform.Find("Bullet_Point").gameObject;
        GameObject Target_Point = Ani_RedPortal_Strike.transform.Find("Target_Point").gameObject;
        layerMask = Common.GetLayerMask("Enemy_Line_Gun");
        while (true)
        {
            yield return new WaitForSeconds(0.05f);

            for (int i = 0; i < 4; i++)
            {
                Enemy_Bullet_Count--;
                float RandomPosition = Random.Range(-1f, 1f);
                float Randomx = Random.Range(-RandomAmount, RandomAmount);
                float Randomy = Random.Range(-RandomAmount, RandomAmount);

                Vector2 dir = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(Randomx, Randomy, 0))).normalized;
                RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x + RandomPosition, Bullet_Point.transform.position.y + RandomPosition), dir, ShotRange, layerMask);

                if (hit)
                {
                    // Hurt and the blood scale go to the hit collider's parent, so a Slime_Default
                    // collider must have a parent that handles Hurt.
                    if (hit.transform.gameObject.tag.Equals("Slime_Default"))
                    {
                        hit.transform.parent.gameObject.SendMessage("Hurt", Damage);
                        arr.Clear();
                        arr.Add("001");
                        arr.Add((Vector3)hit.point);
                        arr.Add(new Vector3(0.5f / hit.transform.parent.localScale.x, 0.5f / hit.transform.parent.localScale.x, 0));
                        arr.Add(this.transform.eulerAngles);
                        arr.Add(hit.transform.gameObject);
                        Blood_Manager.SendMessage("Make_Blood", arr);
                    }


                    // Both shield tags receive Defend_Enemy_Bullet and Hurt. Only the effect
                    // differs: a shield animation at 1.5 scale or a sword block at 1.
                    if (hit.transform.gameObject.tag.Equals("Shield") || hit.transform.gameObject.tag.Equals("Sword_Shield"))
                    {
                        hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                        hit.transform.gameObject.transform.SendMessage("Hurt", Damage);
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



                    if (hit.transform.gameObject.layer.Equals(31) || hit.transform.gameObject.layer.Equals(28))
                    {
                        arr.Clear();
                        arr.Add("Ani_ricochet");
                        arr.Add((Vector3)hit.point);
                        Ani_Manager.SendMessage("CallAni", arr);
                    }
                    HT.Clear();
                    HT.Add("Type", "Enemy_Gun_Line");
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x + RandomPosition * -0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
                    HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }
                else
                {
                    HT.Clear();
                    HT.Add("Type", "Enemy_Gun_Line");
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x + RandomPosition * -0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
                    HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + dir.x * ShotRange, Bullet_Point.transform.position.y + dir.y * ShotRange, -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }
            }


            arr.Clear();
            arr.Add("Sound_Gun");
            Sound_Manager.SendMessage("CallClip", arr);


            if (Enemy_Bullet_Count <= 0)
            {
                Enemy_Bullet_Count = 0;
                Ani_RedPortal_Strike.transform.DOScale(0, 1);
                Ani_RedPortal_Strike.transform.DORotate(Vector3.zero, 1);
                yield return new WaitForSeconds(1);
                arr.Clear();
                arr.Add("Ani_RedPortal_Strike");
                arr.Add(Ani_RedPortal_Strike);
                Ani_Manager.SendMessage("UncallAni", arr);
                Enemy_Strike_Doing_YN = "N";
                yield break;

            }

        }

    }
}

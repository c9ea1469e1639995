/*
 * Routes player input to a party of slime characters in a Unity scene. It tracks which slime is
 * under control, moves and jumps it, and spends a regenerating stamina bar on double-tap dashes.
 * It also steers a sniper aiming marker and forwards each class's skill commands to that slime's
 * root object. Scene objects are looked up by name in Awake and again lazily later, and nearly all
 * effects on slimes, the camera, sound, effects and the stage go through Unity SendMessage with
 * string method names and string arguments. Now_Selected_Slime is the shared state most methods
 * act on; it is the "Slime_Default" child of a root named "Slime_<Class>", and the root's name is
 * what identifies the class. Two coroutines started in Start keep the stamina bar filling and the
 * cursor following the selection, while Update ages the timers that MoveChange and Aiming_Move
 * read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;


/// <summary>
/// Holds cached references to the camera, managers, stamina UI and every slime root, plus the
/// timers and direction strings that link input calls across frames. Its public methods take string
/// commands such as "right", "Start", "Top" or a class name and pass them on; none of them return a
/// value, so their results show only as changes to these fields or as messages received by other
/// objects.
/// </summary>
public class Party_Cntr : MonoBehaviour
{
#region VARIABLE

    /// <summary> 메인 카메라 </summary>
    public GameObject Main_Camera;
    /// <summary> 이펙트 메니저 </summary>
    public GameObject Ani_Manager;
    /// <summary> 사운드 메니저 </summary>
    public GameObject Sound_Manager;
    /// <summary> 파티 관리자 </summary>
    public GameObject Party;
    /// <summary> 현재 선택된 슬라임 </summary>
    public GameObject Now_Selected_Slime;
    /// <summary> 파티의 슬라임들의 움직임 속도 </summary>
    public float Party_Move_Speed;
    /// <summary> 조준대 이동 속도 </summary>
    public float Aiming_Move_Speed;
    /// <summary> 스테이지 매니저 </summary>
    private GameObject Stage_Manager;
    /// <summary> 조준대 </summary>
    private GameObject aiming;
    /// <summary> 대포 사거리 </summary>
    private GameObject Range_Max;
    /// <summary> 스테이지 컨트롤러 </summary>
    private Stage_Cntr STC;
    /// <summary> 조준대 렌더러 </summary>
    private SpriteRenderer aiming_SpriteRenderer;

    /// <summary> 디펜더 </summary>
    private GameObject Slime_Defender;
    /// <summary> 거너 </summary>
    private GameObject Slime_Gunner;
    /// <summary> 스나이퍼 </summary>
    private GameObject Slime_Sniper;
    /// <summary> 터렛더 </summary>
    private GameObject Slime_Turreter;
    /// <summary> 밤커 </summary>
    private GameObject Slime_Bomber;
    /// <summary> 소드만 </summary>
    private GameObject Slime_Sworder;
    /// <summary> 샷거너 </summary>
    private GameObject Slime_Shotgunner;
    /// <summary> 에어스트라이커 </summary>
    private GameObject Slime_AirStriker;
    /// <summary> 아처 </summary>
    private GameObject Slime_Archer;
    /// <summary> 레드아처 </summary>
    private GameObject Slime_RedArcher;
    /// <summary> 빅소더 </summary>
    private GameObject Slime_BigSworder;
    /// <summary> 건소더 </summary>
    private GameObject Slime_GunSworder;
    /// <summary> 시클러 </summary>
    private GameObject Slime_Sickler;
    /// <summary> 액서 </summary>
    private GameObject Slime_Axer;
    /// <summary> 위자드 </summary>
    private GameObject Slime_Wizard;
    /// <summary> 아이서 </summary>
    private GameObject Slime_Icer;
    /// <summary> 닌자 </summary>
    private GameObject Slime_Ninja;
    /// <summary> 헌터 </summary>
    private GameObject Slime_Hunter;
    /// <summary> 버퍼 </summary>
    private GameObject Slime_Buffer;
    /// <summary> 스나이퍼건 </summary>
    private GameObject Snipergun;
    /// <summary> 현재 선택 커서 </summary>
    private GameObject Cursor;
    /// <summary> 왼쪽탭 체크 변수 </summary>
    private float moveLeftTime;
    /// <summary> 오른쪽탭 체크 변수 </summary>
    private float moveRightTime;
    /// <summary> 스태미나 </summary>
    private GameObject Stamina;
    /// <summary> 스태미나바 </summary>
    private Slider Staminabar;
    /// <summary> 스태미나텍스트 </summary>
    private Text Text_Stamina_Charge;
    /// <summary> 조준대 이동 방향 </summary>
    public string Aiming_Moving_Direction = "none";
    /// <summary> 슬라임 이동 방향 </summary>
    public string Slime_Moving_Direction = "none";
    /// <summary> 에이밍 슬라임 교체 시간 </summary>
    private float AimingSlimeChangeTime;
    /// <summary> 에이밍 슬라임 교체 딜레이 </summary>
    private float AimingSlimeChangeDelay = 0.01f;
    /// <summary>
    /// Shared argument list for SendMessage calls to the sound and effect managers from TagSlime,
    /// MoveChange and Jump. Each use clears it first and then adds items in the order the receiver
    /// expects: a clip name alone for CallClip, or an effect name, a world position and a scale for
    /// CallAni. Because one instance is reused, each new message's items replace the previous ones
    /// rather than being appended after them.
    /// </summary>
    private ArrayList arr = new ArrayList();


    #endregion


    /// <summary>
    /// Caches scene objects by name before any Start runs. GameObject.Find only returns active
    /// objects, so anything inactive or absent now is stored as null; the slime roots tolerate that
    /// because FIndSlimes and the per-class methods look them up again. Stamina and Stage_Manager
    /// are dereferenced at once, so the scene must hold active objects with those names, with
    /// Text_Charge and Staminabar children and a Stage_Cntr component. The public manager fields
    /// are overwritten here, so values set on them in the Inspector do not survive.
    /// </summary>
    void Awake()
    {
        Main_Camera = GameObject.Find("Main_Camera");
        Stamina = GameObject.Find("Stamina");
        Text_Stamina_Charge = Stamina.transform.Find("Text_Charge").GetComponent<Text>();
        Staminabar = Stamina.transform.Find("Staminabar").GetComponent<Slider>();
        Ani_Manager = GameObject.Find("Ani_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");

        aiming = GameObject.Find("Aiming");
        // The marker's renderer is cached only when the marker exists; Aiming fills both in later
        // if they are still null.
        if (aiming != null)
        {
            aiming_SpriteRenderer = aiming.GetComponent<SpriteRenderer>();
        }
        Range_Max = GameObject.Find("Gun_Range_Max");
        Party = GameObject.Find("Party_Manager");

        Stage_Manager = GameObject.Find("Stage_Manager");
        // STC is read by most input methods for CurrentLine, the duo slot names, Guide_Doing_YN,
        // Tuto checks and StageStatus.
        STC = Stage_Manager.GetComponent<Stage_Cntr>();
        Cursor = GameObject.Find("Cursor");

        

        // Each root is named "Slime_<Class>"; any root not active at this moment stays null until
        // FIndSlimes or a class method retries the lookup.
        Slime_Defender = GameObject.Find("Slime_Defender");
        Slime_Gunner = GameObject.Find("Slime_Gunner");
        Slime_Sniper = GameObject.Find("Slime_Sniper");
        Slime_Turreter = GameObject.Find("Slime_Turreter");
        Slime_Bomber = GameObject.Find("Slime_Bomber");
        Slime_Sworder = GameObject.Find("Slime_Sworder");
        Slime_Shotgunner = GameObject.Find("Slime_Shotgunner");
        Slime_AirStriker = GameObject.Find("Slime_AirStriker");
        Slime_Archer = GameObject.Find("Slime_Archer");
        Slime_RedArcher = GameObject.Find("Slime_RedArcher");
        Slime_BigSworder = GameObject.Find("Slime_BigSworder");
        Slime_GunSworder = GameObject.Find("Slime_GunSworder");
        Slime_Sickler = GameObject.Find("Slime_Sickler");
        Slime_Axer = GameObject.Find("Slime_Axer");
        Slime_Wizard = GameObject.Find("Slime_Wizard");
        Slime_Icer = GameObject.Find("Slime_Icer");
        Slime_Ninja = GameObject.Find("Slime_Ninja");
        Slime_Hunter = GameObject.Find("Slime_Hunter");
        Slime_Buffer = GameObject.Find("Slime_Buffer");

    }

    /// <summary>
    /// Both coroutines are started by name and loop forever, so they keep running until stopped by
    /// name or until this object is deactivated or destroyed.
    /// </summary>
    void Start()
    {
        StartCoroutine("IE_DashCheck");
        StartCoroutine("MoveCursor");
    }

    /// <summary>
    /// Ages the timers once per frame. AimingSlimeChangeTime only grows here and is compared with
    /// AimingSlimeChangeDelay in Aiming_Move, while the two tap timers count down from 0.2 after a
    /// first tap in MoveChange. Example: at 60 frames per second a 0.2 s tap window lasts about 12
    /// frames.
    /// </summary>
    void Update()
    {
        AimingSlimeChangeTime += 1 * Time.deltaTime;
        // The tap timers are not clamped and go negative when idle; that is harmless because
        // MoveChange only tests whether they are at most zero.
        moveRightTime -= 1 * Time.deltaTime;
        moveLeftTime -= 1 * Time.deltaTime;
    }

    /// <summary>
    /// 슬라임 변경 버튼
    /// </summary>
    public void TagSlime()
    {
        // Swaps control between the two slimes that share the current line, the top slot and the
        // bottom slot. It acts only when a slime is selected and active, and it does not change
        // Now_Selected_Slime itself: it plays a voice clip and sends Change_Camera_Slime with the
        // partner's root name to the camera. If the selected slime is in neither slot, or the
        // partner slot is empty, nothing happens.
        if (Now_Selected_Slime != null && Now_Selected_Slime.activeSelf)
        {
            // Control mode reads slot assignments from ObscuredPrefs keys built from the stage's
            // CurrentLine. Example: with CurrentLine 2 the keys are "Slot_2_Top" and
            // "Slot_2_Bottom"; if they hold "Gunner" and "Sniper" and the selected slime's parent
            // is "Slime_Gunner", the camera receives "Slime_Sniper".
            if (ObscuredPrefs.GetString("PlayType").Equals("Control"))
            {
                // The parent's name minus "Slime_" gives the bare class name stored in the slot.
                // Replace removes every occurrence of that text, which for these root names is
                // only the prefix.
                if (Now_Selected_Slime.transform.parent.name.Replace("Slime_", string.Empty).Equals(ObscuredPrefs.GetString("Slot_" + STC.CurrentLine + "_Top")))
                {
                    // An empty partner slot means there is no partner to switch to, so neither the
                    // sound nor the camera message is sent.
                    if (ObscuredPrefs.GetString("Slot_" + STC.CurrentLine + "_Bottom") != string.Empty)
                    {
                        // Top-to-bottom plays Sound_Alright; the reverse direction below plays
                        // Sound_GotIt.
                        arr.Clear();
                        arr.Add("Sound_Alright");
                        Sound_Manager.SendMessage("CallClip", arr);

                        Main_Camera.SendMessage("Change_Camera_Slime", "Slime_" + ObscuredPrefs.GetString("Slot_" + STC.CurrentLine + "_Bottom"));
                    }

                }
                else if (Now_Selected_Slime.transform.parent.name.Replace("Slime_", string.Empty).Equals(ObscuredPrefs.GetString("Slot_" + STC.CurrentLine + "_Bottom")))
                {
                    if (ObscuredPrefs.GetString("Slot_" + STC.CurrentLine + "_Top") != string.Empty)
                    {
                        arr.Clear();
                        arr.Add("Sound_GotIt");
                        Sound_Manager.SendMessage("CallClip", arr);

                        Main_Camera.SendMessage("Change_Camera_Slime", "Slime_" + ObscuredPrefs.GetString("Slot_" + STC.CurrentLine + "_Top"));
                    }

                }
            }
            else if (ObscuredPrefs.GetString("PlayType").Equals("Duo"))
            {
                // Duo mode takes the pair from STC's Duo_Slot_First_Top and Duo_Slot_First_Bottom
                // fields instead of prefs, with the same rules and sounds as Control mode. Any
                // other PlayType leaves everything unchanged.
                if (Now_Selected_Slime.transform.parent.name.Replace("Slime_", string.Empty).Equals(STC.Duo_Slot_First_Top))
                {
                    if (STC.Duo_Slot_First_Bottom != string.Empty)
                    {
                        arr.Clear();
                        arr.Add("Sound_Alright");
                        Sound_Manager.SendMessage("CallClip", arr);

                        Main_Camera.SendMessage("Change_Camera_Slime", "Slime_" + STC.Duo_Slot_First_Bottom);
                    }

                }
                else if (Now_Selected_Slime.transform.parent.name.Replace("Slime_", string.Empty).Equals(STC.Duo_Slot_First_Bottom))
                {
                    if (STC.Duo_Slot_First_Top != string.Empty)
                    {
                        arr.Clear();
                        arr.Add("Sound_GotIt");
                        Sound_Manager.SendMessage("CallClip", arr);

                        Main_Camera.SendMessage("Change_Camera_Slime", "Slime_" + STC.Duo_Slot_First_Top);
                    }

                }
            }

        }
 
    }


    /// <summary>
    /// Waits 0.1 seconds and then finishes.
    /// </summary>
    IEnumerator SniperGunCheck()
    {
        yield return new WaitForSeconds(0.1f);

    }

    /// <summary>
    /// 조준대 위치 강제이동
    /// </summary>
    IEnumerator MoveCursor()
    {
        // Keeps the selection cursor above the selected slime and hides it when nothing is
        // selected. The vertical offset depends on the class read from the parent's name: 1.5
        // units for Bomber, 1.2 for Turreter, AirStriker and Shotgunner, and 1.1 for every other
        // class. Example: a Gunner at (4, -2, 0) puts the cursor at (4, -0.9, 0).
        for (; ; )
        {
            if (Now_Selected_Slime != null)
            {
                if (Now_Selected_Slime.transform.parent.name == "Slime_Bomber")
                {
                    Cursor.transform.position = Now_Selected_Slime.transform.position + new Vector3(0, 1.5f, 0);
                }
                else if (Now_Selected_Slime.transform.parent.name == "Slime_Turreter" || Now_Selected_Slime.transform.parent.name == "Slime_AirStriker" || Now_Selected_Slime.transform.parent.name == "Slime_Shotgunner")
                {
                    Cursor.transform.position = Now_Selected_Slime.transform.position + new Vector3(0, 1.2f, 0);
                }
                else
                {
                    Cursor.transform.position = Now_Selected_Slime.transform.position + new Vector3(0, 1.1f, 0);
                }
                Cursor.SetActive(true);
            }
            else
            {
                Cursor.SetActive(false);
            }
            // A 0.005 s wait is shorter than a typical frame, so in practice the loop resumes once
            // per frame, after Update.
            yield return new WaitForSeconds(0.005f);
        }


    }

    /// <summary>
    /// 스태미나 차징
    /// </summary>
    IEnumerator IE_DashCheck()
    {
        // Refills stamina forever: every 0.1 s the bar gains 2, which is 20 per second, and the
        // label is rewritten as "value / max". The Slider clamps its value to maxValue, so the bar
        // stops rising when full. Example: from 0, the 30 points one dash costs come back in 1.5
        // s.
        for (; ; )
        {
            yield return new WaitForSeconds(0.1f);

            Staminabar.value += 2;
            Text_Stamina_Charge.text = Staminabar.value + " / " + Staminabar.maxValue;
        }


    }

    /// <summary>
    /// 지원 슬라임 조준대 이동
    /// </summary>
    public void Aiming_Move()
    {
        // Moves the aiming marker while it is shown and otherwise hands a leftover aiming
        // direction back to walking. Whether the marker's SpriteRenderer is enabled is what
        // switches input between aiming and walking. Each step scales with Time.deltaTime, so one
        // call moves the marker by one frame's worth: with Aiming_Move_Speed 5 and a 0.02 s frame,
        // 0.1 units.
        if (aiming != null && aiming_SpriteRenderer.enabled)
        {
            // A walking direction that arrives while aiming becomes the aiming direction, but only
            // if the marker is idle. The walking direction is cleared either way, so it is not
            // applied later.
            if (Slime_Moving_Direction != "none")
            {
                if (Aiming_Moving_Direction.Equals("none"))
                {
                    Aiming_Moving_Direction = Slime_Moving_Direction;
                }
                Slime_Moving_Direction = "none";
            }

            // The selected slime is told to stop on every call while aiming, so it stands still
            // for as long as the marker is visible.
            Now_Selected_Slime.SendMessage("MoveChange", "none");
            switch (Aiming_Moving_Direction)
            {
                case "right":

                    // Rightward motion is bounded by the Gun_Range_Max object's x; once the marker
                    // reaches it, it is placed at that x with y and z set to 0.
                    if (aiming.transform.position.x < Range_Max.transform.position.x)
                    {
                        aiming.transform.position = aiming.transform.position + new Vector3(1 * Aiming_Move_Speed * Time.deltaTime, 0, 0);
                    }
                    else
                    {
                        aiming.transform.position = new Vector3(Range_Max.transform.position.x, 0, 0);
                    }
                    break;

                case "left":
                    // Leftward motion is bounded by the sniper's own Slime_Default x, and at the
                    // bound the marker takes that object's full position. This needs an active
                    // Slime_Sniper root with that child.
                    if (aiming.transform.position.x > Slime_Sniper.transform.Find("Slime_Default").transform.position.x)
                    {
                        aiming.transform.position = aiming.transform.position + new Vector3(-1 * Aiming_Move_Speed * Time.deltaTime, 0, 0);
                    }
                    else
                    {
                        aiming.transform.position = Slime_Sniper.transform.Find("Slime_Default").transform.position;
                    }
                    break;

                // Up and down movement is not bounded in this method.
                case "up":
                    aiming.transform.position = aiming.transform.position + new Vector3(0f, 1 * Aiming_Move_Speed * Time.deltaTime, 0);
                    break;

                case "down":
                    aiming.transform.position = aiming.transform.position + new Vector3(0f, -1 * Aiming_Move_Speed * Time.deltaTime, 0);
                    break;

                case "none":

                    break;
            }
        }
        else if (Aiming_Moving_Direction != "none")
        {
            // Marker hidden with a direction still pending: if no walking direction is set and
            // AimingSlimeChangeTime exceeds AimingSlimeChangeDelay (0.01 s), the direction becomes
            // a walking command through MoveChange. The tap timers are zeroed right after, undoing
            // the 0.2 s window MoveChange may have just opened, so this handoff never counts as
            // the first tap of a dash.
            if (Slime_Moving_Direction.Equals("none") && AimingSlimeChangeTime > AimingSlimeChangeDelay)
            {
                MoveChange(Aiming_Moving_Direction);
                moveRightTime = 0;
                moveLeftTime = 0;
            }
            // The pending direction is cleared even when the handoff was skipped, so it cannot
            // carry into a later call.
            Aiming_Moving_Direction = "none";


        }

    }

    /// <summary>
    /// 슬라임 이동방향 설정
    /// </summary>
    /// <param name="Direction">right,left,none,up,down</param>
    public void MoveChange(string Direction)
    {
        // Applies a walking direction to the selected slime and detects double taps for dashing.
        // It acts only when Guide_Doing_YN is exactly "N", and does nothing with no selection.
        // Every direction, including "up", "down" and "none", is forwarded to the slime's own
        // MoveChange at the end, after any dash handling.
        if (STC.Guide_Doing_YN.Equals("N"))
        {
            if (Now_Selected_Slime != null)
            {   
                // The Jump_Check child's position anchors the dash smoke one unit above it, so
                // every selectable slime needs that child.
                GameObject jumpCheckObj = Now_Selected_Slime.transform.Find("Jump_Check").gameObject;
                switch (Direction)
                {
                    case "right":
                        // A first right tap opens a 0.2 s window and cancels any pending left tap.
                        // A second right tap while the window is open dashes forward if stamina is
                        // at least 30. Example: taps 0.15 s apart dash; taps 0.25 s apart only
                        // walk, because Update has already driven moveRightTime below zero.
                        if (moveRightTime <= 0)
                        {
                            moveLeftTime = 0;
                            moveRightTime = 0.2f;

                        }
                        else
                        {
                            // Below 30 stamina the second tap adds nothing and the window stays
                            // open, so a third tap inside the same 0.2 s can still dash if stamina
                            // has reached 30 by then.
                            if (Staminabar.value >= 30)
                            {
                                Dash("Front");
                                // Both timers are zeroed so the next tap starts a fresh window
                                // instead of chaining straight into another dash.
                                moveLeftTime = 0;
                                moveRightTime = 0;

                                arr.Clear();
                                arr.Add("Ani_Dash_Smoke");
                                arr.Add(new Vector3(jumpCheckObj.transform.position.x, jumpCheckObj.transform.position.y + 1, 0));
                                // The effect's x scale sign sets its facing: 0.5 for the forward
                                // dash here, -0.5 for the backward one.
                                arr.Add(new Vector3(0.5f, 0.5f, 1));
                                Ani_Manager.SendMessage("CallAni", arr);

                                // Example: 47 stamina leaves 17 after a dash, which takes seven
                                // refill ticks, about 0.7 s, to reach 30 again.
                                Staminabar.value -= 30f;
                            }
                        }


                        break;
                    case "left":
                        // Left taps mirror the right-tap logic, with Dash("Back") and a mirrored
                        // smoke scale.
                        if (moveLeftTime <= 0)
                        {
                            moveRightTime = 0;
                            moveLeftTime = 0.2f;
                        }
                        else
                        {
                            if (Staminabar.value >= 30)
                            {
                                Dash("Back");
                                moveLeftTime = 0;
                                moveRightTime = 0;


                                arr.Clear();
                                arr.Add("Ani_Dash_Smoke");
                                arr.Add(new Vector3(jumpCheckObj.transform.position.x, jumpCheckObj.transform.position.y + 1, 0));
                                arr.Add(new Vector3(-0.5f, 0.5f, 1));
                                Ani_Manager.SendMessage("CallAni", arr);

                                Staminabar.value -= 30f;
                            }
                        }
                        break;
                    
                }

                // Sent for every direction, even after a dash, so the slime's own controller
                // always receives the walking command.
                Now_Selected_Slime.SendMessage("MoveChange", Direction);
            }
        }
    }

    /// <summary>
    /// 점프하기
    /// </summary>
    public void Jump()
    {
        // Jumps the selected slime if it has jumps left, as counted by its Slime_Cntr. Jump_Count
        // must be below Jump_Count_Max and rises by one per jump; this class only ever raises it,
        // so a max of 2 permits two jumps until something lowers the count. The smoke effect
        // spawns half a unit above the Jump_Check child.
        if (Now_Selected_Slime != null)
        {
            Rigidbody2D rigid2D = Now_Selected_Slime.GetComponent<Rigidbody2D>();
            Slime_Cntr slime = Now_Selected_Slime.GetComponent<Slime_Cntr>();
            GameObject jumpCheckObj = Now_Selected_Slime.transform.Find("Jump_Check").gameObject;

            if (slime.Jump_Count < slime.Jump_Count_Max)
            {
                arr.Clear();
                arr.Add("Ani_Jump_Smoke");
                arr.Add(new Vector3(jumpCheckObj.transform.position.x, jumpCheckObj.transform.position.y + 0.5f, 0));
                arr.Add(new Vector3(0.3f, 0.3f, 1));
                Ani_Manager.SendMessage("CallAni", arr);

                slime.Jump_Count += 1;

                Vector2 velocity = rigid2D.velocity;
                // Vertical velocity is replaced rather than added to, so each jump starts at the
                // same upward speed, Jump_Height, whether the slime was rising or falling;
                // horizontal velocity is kept.
                rigid2D.velocity = new Vector2(velocity.x, slime.Jump_Height);

                Now_Selected_Slime.transform.Find("Jump_Check").GetComponent<Jump_Check_Cntr>().Jump_Reset_Time = 0;
            }
        }
    }

    /// <summary>
    /// 대쉬하기
    /// </summary>
    /// <param name="Type">Front,Back</param>
    public void Dash(string Type)
    {
        // Moves the selected slime 5 units along x over 0.2 s with a DOTween tween starting from
        // its current x. "Front" always goes toward +x and "Back" toward -x. The final false turns
        // snapping off, so positions stay fractional. Example: at x = 3 a front dash ends at x =
        // 8. Any other Type string does nothing.
        if (Now_Selected_Slime != null)
        {


            switch (Type)
            {
                case "Front":
                    {
                        DG.Tweening.ShortcutExtensions.DOMoveX(Now_Selected_Slime.transform, Now_Selected_Slime.transform.position.x + 5f, 0.2f, false);
                        break;
                    }
                    
                case "Back":
                    {
                        DG.Tweening.ShortcutExtensions.DOMoveX(Now_Selected_Slime.transform, Now_Selected_Slime.transform.position.x - 5f, 0.2f, false);
                        break;
                    }
                        
                default:
                    {
                        

                        break;
                    }
                        
            }
        }
    }

    /// <summary>
    /// 테그 교체된 슬라임만 선택상태, 나머지 슬라임 선택x
    /// </summary>
    /// <param name="Type">Top,Bot</param>
    public void AllSlimeChange(string Type)
    {
        // Sends Change with the given mode to every active object tagged "Party".
        // FindGameObjectsWithTag skips inactive objects, so those keep their previous mode; with
        // no tagged objects the loop does nothing.
        GameObject[] Slime_Tag_Temp = GameObject.FindGameObjectsWithTag("Party");
        for (int i = 0; i < Slime_Tag_Temp.Length; i++)
        {
            Slime_Tag_Temp[i].SendMessage("Change", Type);
        }

    }

    /// <summary>
    /// Makes the named slime root the controlled one. Type is the full root name with the prefix,
    /// such as "Slime_Gunner". It may first pause the stage for that class's guide, then sets every
    /// party member to "Bot", selects the root's Slime_Default child, marks that root "Slime" and
    /// asks the stage manager for the matching "&lt;Class&gt;_Pad". If the name is not listed or
    /// its root is not active, the previous selection stays.
    /// </summary>
    public void Now_Selected_Slime_Change(string Type)
    {
        // The class guide is triggered only when that class's "<Class>_First_YN" pref is still
        // empty, Tuto_Doing_YN is exactly "N" and the stage is in the "Doing" state. Example:
        // "Slime_Axer" checks the key "Axer_First_YN" and calls ClassGuidePause("Axer"). This
        // check runs before the root is looked up, so it can fire for a class whose root is
        // absent.
        if (ObscuredPrefs.GetString(Type.Replace("Slime_", string.Empty) + "_First_YN") == string.Empty && ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("N") && STC.StageStatus.Equals("Doing"))
        {
            STC.ClassGuidePause(Type.Replace("Slime_", string.Empty));
        }

        // Every member is set to "Bot" before the chosen one is set to "Slime"; in the other order
        // the new selection would be turned back into a bot.
        AllSlimeChange("Bot");
        switch (Type)
        {
            // Each case repeats the same steps for one class: find the root by name, take its
            // Slime_Default child, send Change "Slime" to the root and SetPad with the class's pad
            // name. Adding a class needs a case here and in Ability, a field, and matching lines
            // in Awake, FIndSlimes and AllSlimeStop.
            case "Slime_Defender":

                if (GameObject.Find("Slime_Defender") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Defender").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Defender_Pad");
                }
                break;

            case "Slime_Gunner":
                if (GameObject.Find("Slime_Gunner") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Gunner").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Gunner_Pad");
                }
                break;

            case "Slime_Sniper":
                if (GameObject.Find("Slime_Sniper") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Sniper").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Sniper_Pad");
                }
                break;

            case "Slime_Turreter":
                if (GameObject.Find("Slime_Turreter") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Turreter").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Turreter_Pad");
                }
                break;

            case "Slime_Bomber":
                if (GameObject.Find("Slime_Bomber") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Bomber").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Bomber_Pad");
                }
                break;

            case "Slime_Sworder":
                if (GameObject.Find("Slime_Sworder") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Sworder").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Sworder_Pad");
                }
                break;

            case "Slime_Shotgunner":
                if (GameObject.Find("Slime_Shotgunner") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Shotgunner").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Shotgunner_Pad");
                }
                break;

            case "Slime_AirStriker":
                if (GameObject.Find("Slime_AirStriker") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_AirStriker").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "AirStriker_Pad");
                }
                break;

            case "Slime_Archer":
                if (GameObject.Find("Slime_Archer") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Archer").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Archer_Pad");
                }
                break;

            case "Slime_RedArcher":
                if (GameObject.Find("Slime_RedArcher") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_RedArcher").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "RedArcher_Pad");
                }
                break;

            case "Slime_BigSworder":
                if (GameObject.Find("Slime_BigSworder") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_BigSworder").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "BigSworder_Pad");
                }
                break;

            case "Slime_GunSworder":
                if (GameObject.Find("Slime_GunSworder") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_GunSworder").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "GunSworder_Pad");
                }
                break;

            case "Slime_Sickler":
                if (GameObject.Find("Slime_Sickler") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Sickler").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Sickler_Pad");
                }
                break;

            case "Slime_Axer":
                if (GameObject.Find("Slime_Axer") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Axer").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Axer_Pad");
                }
                break;

            case "Slime_Wizard":
                if (GameObject.Find("Slime_Wizard") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Wizard").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Wizard_Pad");
                }
                break;

            case "Slime_Icer":
                if (GameObject.Find("Slime_Icer") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Icer").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Icer_Pad");
                }
                break;

            case "Slime_Ninja":
                if (GameObject.Find("Slime_Ninja") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Ninja").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Ninja_Pad");
                }
                break;

            case "Slime_Hunter":
                if (GameObject.Find("Slime_Hunter") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Hunter").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Hunter_Pad");
                }
                break;

            case "Slime_Buffer":
                if (GameObject.Find("Slime_Buffer") != null)
                {
                    Now_Selected_Slime = GameObject.Find("Slime_Buffer").transform.Find("Slime_Default").transform.gameObject;
                    Now_Selected_Slime.transform.parent.gameObject.SendMessage("Change", "Slime");
                    Stage_Manager.SendMessage("SetPad", "Buffer_Pad");
                }
                break;
        }


        // A "nohurt" status on the selected slime is cleared whenever a selection is made; any
        // other status is kept. This step needs a non-null selection that carries a Slime_Cntr.
        if (Now_Selected_Slime.GetComponent<Slime_Cntr>().slimeStatus.Equals("nohurt"))
        {
            Now_Selected_Slime.GetComponent<Slime_Cntr>().slimeStatus = string.Empty;
        }
    }
    
    /// <summary>
    /// 지원 슬라임의 고유능력 사용
    /// </summary>
    /// <param name="Type">슬라임이름</param>
    public void Ability(string Type)
    {
        // Refreshes the cached roots first, so a slime that became active after Awake can still
        // receive the call.
        FIndSlimes();

        // Type here is the bare class name without the "Slime_" prefix, such as "Sniper", unlike
        // Now_Selected_Slime_Change. Each case sends Ability with no argument to that root; an
        // unlisted name or a missing root does nothing.
        switch (Type)
        {
            case "Defender":
                if (Slime_Defender != null)
                {   
                    Slime_Defender.SendMessage("Ability");
                }
                break;

            case "Gunner":
                if (Slime_Gunner != null)
                {   
                    Slime_Gunner.SendMessage("Ability");
                }
                break;

            case "Sniper":
                if (Slime_Sniper != null)
                {
                    Slime_Sniper.SendMessage("Ability");
                }
                break;

            case "Turreter":
                if (Slime_Turreter != null)
                {
                    Slime_Turreter.SendMessage("Ability");
                }
                break;

            case "Bomber":
                if (Slime_Bomber != null)
                {
                    Slime_Bomber.SendMessage("Ability");
                }
                break;

            case "Sworder":
                if (Slime_Sworder != null)
                {
                    Slime_Sworder.SendMessage("Ability");
                }
                break;

            case "Shotgunner":
                if (Slime_Shotgunner != null)
                {
                    Slime_Shotgunner.SendMessage("Ability");
                }
                break;

            case "AirStriker":
                if (Slime_AirStriker != null)
                {
                    Slime_AirStriker.SendMessage("Ability");
                }
                break;

            case "Archer":
                if (Slime_Archer != null)
                {
                    Slime_Archer.SendMessage("Ability");
                }
                break;

            case "RedArcher":
                if (Slime_RedArcher != null)
                {
                    Slime_RedArcher.SendMessage("Ability");
                }
                break;

            case "BigSworder":
                if (Slime_BigSworder != null)
                {
                    Slime_BigSworder.SendMessage("Ability");
                }
                break;

            case "GunSworder":
                if (Slime_GunSworder != null)
                {
                    Slime_GunSworder.SendMessage("Ability");
                }
                break;

            case "Sickler":
                if (Slime_Sickler != null)
                {
                    Slime_Sickler.SendMessage("Ability");
                }
                break;

            case "Axer":
                if (Slime_Axer != null)
                {
                    Slime_Axer.SendMessage("Ability");
                }
                break;

            case "Wizard":
                if (Slime_Wizard != null)
                {
                    Slime_Wizard.SendMessage("Ability");
                }
                break;

            case "Icer":
                if (Slime_Icer != null)
                {
                    Slime_Icer.SendMessage("Ability");
                }
                break;

            case "Ninja":
                if (Slime_Ninja != null)
                {
                    Slime_Ninja.SendMessage("Ability");
                }
                break;

            case "Hunter":
                if (Slime_Hunter != null)
                {
                    Slime_Hunter.SendMessage("Ability");
                }
                break;

            case "Buffer":
                if (Slime_Buffer != null)
                {
                    Slime_Buffer.SendMessage("Ability");
                }
                break;
        }

        
    }


    /// <summary>
    /// 슬라임 오브젝트를  찾아서 변수에 지정
    /// </summary>
    public void FIndSlimes()
    {
        // Fills only the references that are null, so cached roots are kept and repeat calls only
        // pay for lookups of slimes still missing. Unity's overloaded == also treats a destroyed
        // object as null, so a destroyed root is looked up again and replaced when an active
        // object with that name exists.
        if (Slime_Defender == null)
        {
            Slime_Defender = GameObject.Find("Slime_Defender");
        }
        if (Slime_Gunner == null)
        {
            Slime_Gunner = GameObject.Find("Slime_Gunner");
        }
        if (Slime_Sniper == null)
        {
            Slime_Sniper = GameObject.Find("Slime_Sniper");
        }
        if (Slime_Turreter == null)
        {
            Slime_Turreter = GameObject.Find("Slime_Turreter");
        }
        if (Slime_Bomber == null)
        {
            Slime_Bomber = GameObject.Find("Slime_Bomber");
        }
        if (Slime_Sworder == null)
        {
            Slime_Sworder = GameObject.Find("Slime_Sworder");
        }
        if (Slime_Shotgunner == null)
        {
            Slime_Shotgunner = GameObject.Find("Slime_Shotgunner");
        }
        if (Slime_AirStriker == null)
        {
            Slime_AirStriker = GameObject.Find("Slime_AirStriker");
        }
        if (Slime_Archer == null)
        {
            Slime_Archer = GameObject.Find("Slime_Archer");
        }
        if (Slime_RedArcher == null)
        {
            Slime_RedArcher = GameObject.Find("Slime_RedArcher");
        }
        if (Slime_BigSworder == null)
        {
            Slime_BigSworder = GameObject.Find("Slime_BigSworder");
        }
        if (Slime_GunSworder == null)
        {
            Slime_GunSworder = GameObject.Find("Slime_GunSworder");
        }
        if (Slime_Sickler == null)
        {
            Slime_Sickler = GameObject.Find("Slime_Sickler");
        }
        if (Slime_Axer == null)
        {
            Slime_Axer = GameObject.Find("Slime_Axer");
        }
        if (Slime_Wizard == null)
        {
            Slime_Wizard = GameObject.Find("Slime_Wizard");
        }
        if (Slime_Icer == null)
        {
            Slime_Icer = GameObject.Find("Slime_Icer");
        }
        if (Slime_Ninja == null)
        {
            Slime_Ninja = GameObject.Find("Slime_Ninja");
        }
        if (Slime_Hunter == null)
        {
            Slime_Hunter = GameObject.Find("Slime_Hunter");
        }
        if (Slime_Buffer == null)
        {
            Slime_Buffer = GameObject.Find("Slime_Buffer");
        }
    }

    /// <summary>
    /// 모든 슬라임 스톱
    /// </summary>
    public void AllSlimeStop()
    {   
        // Sends AllStop with no argument to every slime root present after refreshing the cache;
        // absent classes are skipped by their null checks. Unlike AllSlimeChange, this goes
        // through the cached fields rather than the "Party" tag, so an active root without that
        // tag is still stopped.
        FIndSlimes();

        if (Slime_Defender != null)
        {
            Slime_Defender.SendMessage("AllStop");
        }
        if (Slime_Gunner != null)
        {
            Slime_Gunner.SendMessage("AllStop");
        }
        if (Slime_Sniper != null)
        {
            Slime_Sniper.SendMessage("AllStop");
        }
        if (Slime_Turreter != null)
        {
            Slime_Turreter.SendMessage("AllStop");
        }
        if (Slime_Bomber != null)
        {
            Slime_Bomber.SendMessage("AllStop");
        }
        if (Slime_Sworder != null)
        {
            Slime_Sworder.SendMessage("AllStop");
        }
        if (Slime_Shotgunner != null)
        {
            Slime_Shotgunner.SendMessage("AllStop");
        }
        if (Slime_AirStriker != null)
        {
            Slime_AirStriker.SendMessage("AllStop");
        }
        if (Slime_Archer != null)
        {
            Slime_Archer.SendMessage("AllStop");
        }
        if (Slime_RedArcher != null)
        {
            Slime_RedArcher.SendMessage("AllStop");
        }
        if (Slime_BigSworder != null)
        {
            Slime_BigSworder.SendMessage("AllStop");
        }
        if (Slime_GunSworder != null)
        {
            Slime_GunSworder.SendMessage("AllStop");
        }
        if (Slime_Sickler != null)
        {
            Slime_Sickler.SendMessage("AllStop");
        }
        if (Slime_Axer != null)
        {
            Slime_Axer.SendMessage("AllStop");
        }
        if (Slime_Wizard != null)
        {
            Slime_Wizard.SendMessage("AllStop");
        }
        if (Slime_Icer != null)
        {
            Slime_Icer.SendMessage("AllStop");
        }
        if (Slime_Ninja != null)
        {
            Slime_Ninja.SendMessage("AllStop");
        }
        if (Slime_Hunter != null)
        {
            Slime_Hunter.SendMessage("AllStop");
        }
        if (Slime_Buffer != null)
        {
            Slime_Buffer.SendMessage("AllStop");
        }
        
    }
    

    /// <summary>
    /// 디펜더 방패 업다운
    /// </summary>
    public void ShieldUpAndDown(string UpOrDown)
    {
        // Pattern shared by every per-class method from here on: ignore input while Guide_Doing_YN
        // is exactly "Y", look the root up by name only when the cache is empty, then forward the
        // argument unchanged. Any value other than "Y" lets these run, while MoveChange needs
        // exactly "N", so an unexpected value stops walking but not skills.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Defender == null)
            {
                Slime_Defender = GameObject.Find("Slime_Defender");
            }
            // The implicit bool of a Unity object is false for null and destroyed objects, so only
            // a live root is messaged.
            if (Slime_Defender)
            {
                // SendMessage requires a receiver by default, so a root whose scripts have no
                // ShieldUpDownChange logs an error rather than failing silently.
                Slime_Defender.SendMessage("ShieldUpDownChange", UpOrDown);
            }
        }
        
    }


    /// <summary>
    /// Forwards to the Defender root's DefenderDash handler. The argument is passed through as is
    /// and is separate from the stamina-based Dash in this class.
    /// </summary>
    public void DefenderDash(string UpOrDown)
    {
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Defender == null)
            {
                Slime_Defender = GameObject.Find("Slime_Defender");
            }
            if (Slime_Defender)
            {
                Slime_Defender.SendMessage("DefenderDash", UpOrDown);
            }
        }

    }

    /// <summary>
    /// Forwards to the Defender root's SpecialSkill handler, not a method named after this one.
    /// </summary>
    public void DefenderWideNockback(string UpOrDown)
    {
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Defender == null)
            {
                Slime_Defender = GameObject.Find("Slime_Defender");
            }
            if (Slime_Defender)
            {
                Slime_Defender.SendMessage("SpecialSkill", UpOrDown);
            }
        }

    }


    /// <summary>
    /// 거너 총구 업다운
    /// </summary>
    public void GunUpAndDown(string UpOrDown)
    {
        // GunUpDownChange is also sent to the Shotgunner, AirStriker, Archer and RedArcher roots,
        // so one handler name serves five classes, told apart only by which root receives it.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Gunner == null)
            {
                Slime_Gunner = GameObject.Find("Slime_Gunner");
            }
            if (Slime_Gunner)
            {
                Slime_Gunner.SendMessage("GunUpDownChange", UpOrDown);
            }
        }
    }
    /// <summary>
    /// 거너 총 연사 시작,중단
    /// </summary>
    public void FireAndStop(string FireAndStop)
    {
        // FireAndStop is the shared message for Gunner, Shotgunner, AirStriker, Archer, RedArcher,
        // GunSworder, Ninja and Hunter. The argument reaches the root without any check on its
        // value.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Gunner == null)
            {
                Slime_Gunner = GameObject.Find("Slime_Gunner");
            }
            if (Slime_Gunner)
            {
                Slime_Gunner.SendMessage("FireAndStop", FireAndStop);
            }
        }
    }

    /// <summary>
    /// 스나이퍼 총구 규도 조준하기
    /// </summary>
    public void Aiming(string FireAndStop)
    {
        // Starts or ends sniper aiming. On first use it finds the Snipergun child of the Sniper
        // root, and it also fills in the aiming marker and range bound if Awake left them null,
        // since Aiming_Move needs both. The argument goes to the gun's AimingStart. "Start" then
        // stops the selected slime, and "End" restores its walking with the current
        // Aiming_Moving_Direction, so a held direction carries over from aiming to walking.
        if (STC.Guide_Doing_YN != "Y")
        {
            // The marker and bound are only re-checked while Snipergun is still null, so this
            // block stops running once the gun has been found.
            if (Snipergun == null)
            {
                Snipergun = GameObject.Find("Slime_Sniper").transform.Find("Snipergun").gameObject;
                if (aiming == null)
                {
                    aiming = GameObject.Find("Aiming");
                    aiming_SpriteRenderer = aiming.GetComponent<SpriteRenderer>();
                }

                if (Range_Max == null)
                {
                    Range_Max = GameObject.Find("Gun_Range_Max");
                }
            }
            

            if (Snipergun != null)
            {
                Snipergun.SendMessage("AimingStart", FireAndStop);

                // Both branches require an active object named like the selected slime. Selections
                // made by Now_Selected_Slime_Change are named Slime_Default, so the check passes
                // while any active object with that name exists.
                if (FireAndStop == "Start" && GameObject.Find(Now_Selected_Slime.name) != null)
                {
                    Now_Selected_Slime.SendMessage("MoveChange", "none");
                }
                if (FireAndStop == "End" && GameObject.Find(Now_Selected_Slime.name) != null)
                {
                    Now_Selected_Slime.SendMessage("MoveChange", Aiming_Moving_Direction);
                }

            }
        }

    }
    /// <summary>
    /// 터렛 사격 시작,중단
    /// </summary>
    public void TurretFireAndStop(string FireAndStop)
    {
        // Forwards to the Turreter root's TurretFireAndStop; the wide variant below sends its own
        // message name to the same root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Turreter == null)
            {
                Slime_Turreter = GameObject.Find("Slime_Turreter");
            }
            if (Slime_Turreter)
            {
                Slime_Turreter.SendMessage("TurretFireAndStop", FireAndStop);
            }
        }

    }

    /// <summary>
    /// Same guide rule and lazy lookup as TurretFireAndStop, with the TurretWideFireAndStop message
    /// instead.
    /// </summary>
    public void TurretWideFireAndStop(string FireAndStop)
    {
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Turreter == null)
            {
                Slime_Turreter = GameObject.Find("Slime_Turreter");
            }
            if (Slime_Turreter)
            {
                Slime_Turreter.SendMessage("TurretWideFireAndStop", FireAndStop);
            }
        }

    }

    /// <summary>
    /// 밤커 포신각도 업다운
    /// </summary>
    public void BombAngleUpAndDown(string UpOrDown)
    {
        // The argument is passed through unchanged, so the values it accepts are whatever the
        // Bomber root's BombAngleUpDownChange handles.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Bomber == null)
            {
                Slime_Bomber = GameObject.Find("Slime_Bomber");
            }
            if (Slime_Bomber)
            {
                Slime_Bomber.SendMessage("BombAngleUpDownChange", UpOrDown);
            }

        }
    }
    /// <summary>
    /// 밤커 포신 전부 사격
    /// </summary>
    public void BombAllFire()
    {
        // Sends AllFire with no argument; unlike BombFireAndStop it has no start and stop pair.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Bomber == null)
            {
                Slime_Bomber = GameObject.Find("Slime_Bomber");
            }
            if (Slime_Bomber)
            {
                Slime_Bomber.SendMessage("AllFire");
            }

        }
    }
    
    /// <summary>
    /// 밤커 포신 사격시작,중단
    /// </summary>
    public void BombFireAndStop(string FireAndStop)
    {
        // Bomber fire uses its own BombFireAndStop message rather than the shared FireAndStop
        // name.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Bomber == null)
            {
                Slime_Bomber = GameObject.Find("Slime_Bomber");
            }
            if (Slime_Bomber)
            {
                Slime_Bomber.SendMessage("BombFireAndStop", FireAndStop);
            }

        }
    }

    /// <summary>
    /// 소더 회전시작,중단
    /// </summary>
    /// <param name="Rotate_YN">Start,End</param>
    public void SwordRotateStartAndStop(string Rotate_YN)
    {
        // The message name differs from the method name: the Sworder root receives RotateAndStop
        // with the argument.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Sworder == null)
            {
                Slime_Sworder = GameObject.Find("Slime_Sworder");
            }
            if (Slime_Sworder)
            {
                Slime_Sworder.SendMessage("RotateAndStop", Rotate_YN);
            }

        }
    }
    /// <summary>
    /// 소더 돌진
    /// </summary>
    public void SworderDash()
    {
        // The Sworder's charge is a message to its root, separate from the Dash in this class, so
        // this method neither checks nor spends stamina.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Sworder == null)
            {
                Slime_Sworder = GameObject.Find("Slime_Sworder");
            }
            if (Slime_Sworder)
            {
                Slime_Sworder.SendMessage("SworderDash");
            }

        }
    }




    /// <summary>
    /// 샷거너 총구 규도조절
    /// </summary>
    public void ShotGunUpAndDown(string UpOrDown)
    {
        // The Shotgunner's aim uses the shared GunUpDownChange name on its own root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Shotgunner == null)
            {
                Slime_Shotgunner = GameObject.Find("Slime_Shotgunner");
            }
            if (Slime_Shotgunner)
            {
                Slime_Shotgunner.SendMessage("GunUpDownChange", UpOrDown);
            }

        }
    }
    /// <summary>
    /// 샷거너 공격시작,중단
    /// </summary>
    public void ShotGunFireAndStop(string FireAndStop)
    {
        // Shotgunner fire uses the shared FireAndStop; its defence mode below has a separate
        // message, DefenceFireAndStop.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Shotgunner == null)
            {
                Slime_Shotgunner = GameObject.Find("Slime_Shotgunner");
            }
            if (Slime_Shotgunner)
            {
                Slime_Shotgunner.SendMessage("FireAndStop", FireAndStop);
            }
        }
    }
    /// <summary>
    /// 샷거너 방어모드 시작,중단
    /// </summary>
    public void ShotGunDefenceFireAndStop(string FireAndStop)
    {
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Shotgunner == null)
            {
                Slime_Shotgunner = GameObject.Find("Slime_Shotgunner");
            }
            if (Slime_Shotgunner)
            {
                Slime_Shotgunner.SendMessage("DefenceFireAndStop", FireAndStop);
            }

        }
    }





    /// <summary>
    /// 에어스트라이커 총구 각도조절
    /// </summary>
    public void BazookaUpAndDown(string UpOrDown)
    {
        // AirStriker aim also reuses GunUpDownChange; the method name refers to its weapon, and
        // the message still goes to the AirStriker root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_AirStriker == null)
            {
                Slime_AirStriker = GameObject.Find("Slime_AirStriker");
            }
            if (Slime_AirStriker)
            {
                Slime_AirStriker.SendMessage("GunUpDownChange", UpOrDown);
            }

        }
    }
    /// <summary>
    /// 에어스트라이커 발사 시작,중단
    /// </summary>
    public void BazookaFireAndStop(string FireAndStop)
    {
        // AirStriker fire shares the FireAndStop message name with the other gun classes.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_AirStriker == null)
            {
                Slime_AirStriker = GameObject.Find("Slime_AirStriker");
            }
            if (Slime_AirStriker)
            {
                Slime_AirStriker.SendMessage("FireAndStop", FireAndStop);
            }

        }
    }




    /// <summary>
    /// 아처 미니포탈 소환
    /// </summary>
    public void CallMiniPortal()
    {
        // A no-argument Archer skill, forwarded to the Archer root's CallMiniPortal.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Archer == null)
            {
                Slime_Archer = GameObject.Find("Slime_Archer");
            }
            if (Slime_Archer)
            {
                Slime_Archer.SendMessage("CallMiniPortal");
            }

        }
    }

    /// <summary>
    /// 아처 활조준 조절
    /// </summary>
    public void BowUpAndDown(string UpOrDown)
    {
        // Archer aim reuses GunUpDownChange on the Archer root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Archer == null)
            {
                Slime_Archer = GameObject.Find("Slime_Archer");
            }
            if (Slime_Archer)
            {
                Slime_Archer.SendMessage("GunUpDownChange", UpOrDown);
            }

        }
    }

    /// <summary>
    /// 아처 공격시작,중단
    /// </summary>
    public void BowFireAndStop(string FireAndStop)
    {
        // Archer fire reuses FireAndStop on the Archer root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Archer == null)
            {
                Slime_Archer = GameObject.Find("Slime_Archer");
            }
            if (Slime_Archer)
            {
                Slime_Archer.SendMessage("FireAndStop", FireAndStop);
            }

        }
    }




    /// <summary>
    /// 레드 아처 활조준 조절
    /// </summary>
    public void BowRedUpAndDown(string UpOrDown)
    {
        // RedArcher has its own cached root; its aim and fire reuse the Archer's message names but
        // reach only the RedArcher.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_RedArcher == null)
            {
                Slime_RedArcher = GameObject.Find("Slime_RedArcher");
            }
            if (Slime_RedArcher)
            {
                Slime_RedArcher.SendMessage("GunUpDownChange", UpOrDown);
            }

        }
    }

    /// <summary>
    /// 레드아처 바람발사
    /// </summary>
    public void WindShot()
    {
        // A no-argument RedArcher skill forwarded as WindShot.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_RedArcher == null)
            {
                Slime_RedArcher = GameObject.Find("Slime_RedArcher");
            }
            if (Slime_RedArcher)
            {
                Slime_RedArcher.SendMessage("WindShot");
            }

        }
    }


    /// <summary>
    /// 레드 아처 공격시작,중단
    /// </summary>
    public void BowRedFireAndStop(string FireAndStop)
    {
        // RedArcher fire, forwarded as the shared FireAndStop message.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_RedArcher == null)
            {
                Slime_RedArcher = GameObject.Find("Slime_RedArcher");
            }
            if (Slime_RedArcher)
            {
                Slime_RedArcher.SendMessage("FireAndStop", FireAndStop);
            }

        }
    }




    /// <summary>
    /// 빅소더 차장
    /// </summary>
    public void ChargeSword()
    {
        // ChargeSword and SwordAttack are also sent to the GunSworder and Sickler roots, so each
        // call reaches only the class whose root this method targets.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_BigSworder == null)
            {
                Slime_BigSworder = GameObject.Find("Slime_BigSworder");
            }
            if (Slime_BigSworder)
            {
                Slime_BigSworder.SendMessage("ChargeSword");
            }

        }
    }

    /// <summary>
    /// 빅소더 공격
    /// </summary>
    public void SwordAttack()
    {
        // Sends SwordAttack with no argument to the BigSworder root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_BigSworder == null)
            {
                Slime_BigSworder = GameObject.Find("Slime_BigSworder");
            }
            if (Slime_BigSworder)
            {
                Slime_BigSworder.SendMessage("SwordAttack");
            }

        }
    }




    /// <summary>
    /// 건소더 차지
    /// </summary>
    public void ChargeGunSword()
    {
        // The GunSworder reuses the BigSworder's ChargeSword and SwordAttack message names on its
        // own root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_GunSworder == null)
            {
                Slime_GunSworder = GameObject.Find("Slime_GunSworder");
            }
            if (Slime_GunSworder)
            {
                Slime_GunSworder.SendMessage("ChargeSword");
            }

        }
    }

    /// <summary>
    /// 건소더 총베기 발사
    /// </summary>
    public void GunSwordAttack()
    {
        // GunSworder attack, forwarded as the shared SwordAttack message.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_GunSworder == null)
            {
                Slime_GunSworder = GameObject.Find("Slime_GunSworder");
            }
            if (Slime_GunSworder)
            {
                Slime_GunSworder.SendMessage("SwordAttack");
            }

        }
    }

    /// <summary>
    /// 건소더 모드변환
    /// </summary>
    public void GunSwordFireAndStop(string FireAndStop)
    {
        // The mode switch travels as the shared FireAndStop message, so the GunSworder root
        // decides what each argument value does.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_GunSworder == null)
            {
                Slime_GunSworder = GameObject.Find("Slime_GunSworder");
            }
            if (Slime_GunSworder)
            {
                Slime_GunSworder.SendMessage("FireAndStop", FireAndStop);
            }

        }
    }




    /// <summary>
    /// 시클 루나틱캐스팅
    /// </summary>
    public void ChargeSickle()
    {
        // The Sickler reuses ChargeSword for this skill and SwordAttack for the one below.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Sickler == null)
            {
                Slime_Sickler = GameObject.Find("Slime_Sickler");
            }
            if (Slime_Sickler)
            {
                Slime_Sickler.SendMessage("ChargeSword");
            }
        }
    }
    /// <summary>
    /// 시클 염산낫
    /// </summary>
    public void SickleAttack()
    {
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Sickler == null)
            {
                Slime_Sickler = GameObject.Find("Slime_Sickler");
            }
            if (Slime_Sickler)
            {
                Slime_Sickler.SendMessage("SwordAttack");
            }
        }

    }
    /// <summary>
    /// 시클 낫던지기
    /// </summary>
    public void SickleThrow()
    {
        // This and the two Axer methods below send message names with an IE_ prefix straight
        // through SendMessage with no argument.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Sickler == null)
            {
                Slime_Sickler = GameObject.Find("Slime_Sickler");
            }
            if (Slime_Sickler)
            {
                Slime_Sickler.SendMessage("IE_SickleThrow");
            }
        }

    }




    /// <summary>
    /// 액서 도끼회전 공격
    /// </summary>
    public void AxeAttack()
    {
        // Forwards IE_AxeAttack to the Axer root under the usual guide rule and lazy lookup.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Axer == null)
            {
                Slime_Axer = GameObject.Find("Slime_Axer");
            }
            if (Slime_Axer)
            {
                Slime_Axer.SendMessage("IE_AxeAttack");
            }
        }
    }
    /// <summary>
    /// 액서 광전사
    /// </summary>
    public void AxeAttackRage()
    {
        // Forwards IE_AxeAttackRage to the same Axer root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Axer == null)
            {
                Slime_Axer = GameObject.Find("Slime_Axer");
            }
            if (Slime_Axer)
            {
                Slime_Axer.SendMessage("IE_AxeAttackRage");
            }
        }
    }





    /// <summary>
    /// 위자드 마법구체 형성
    /// </summary>
    public void ElecBallMake(string YN)
    {
        // Wizard orb creation, sent to the Wizard root as MakeElecBall with no argument.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Wizard == null)
            {
                Slime_Wizard = GameObject.Find("Slime_Wizard");
            }
            if (Slime_Wizard)
            {
                Slime_Wizard.SendMessage("MakeElecBall");
            }
        }
    }
    /// <summary>
    /// 위자드 번개생성 중단
    /// </summary>
    public void ThunerMake_YN(string YN)
    {
        // Forwards YN to ChangeMakeThunder_YN on the Wizard root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Wizard == null)
            {
                Slime_Wizard = GameObject.Find("Slime_Wizard");
            }
            if (Slime_Wizard)
            {
                Slime_Wizard.SendMessage("ChangeMakeThunder_YN", YN);
            }
        }

    }




    /// <summary>
    /// 아이서 벽만들기
    /// </summary>
    public void IceWall()
    {
        // A no-argument Icer skill; the guide rule and lazy lookup match the other class methods.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Icer == null)
            {
                Slime_Icer = GameObject.Find("Slime_Icer");
            }
            if (Slime_Icer)
            {
                Slime_Icer.SendMessage("IceWall");
            }
        }

    }




    /// <summary>
    /// 닌자 DOT 다트건 연사
    /// </summary>
    public void DotFireAndStop(string FireAndStop)
    {
        // The Ninja and the Hunter share both message names, FireAndStop and DotBomb; the "Dot2"
        // methods below target the Hunter root instead.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Ninja == null)
            {
                Slime_Ninja = GameObject.Find("Slime_Ninja");
            }
            if (Slime_Ninja)
            {
                Slime_Ninja.SendMessage("FireAndStop", FireAndStop);
            }

        }
    }

    /// <summary>
    /// 닌자 DOT 다트건 폭발
    /// </summary>
    public void DotBomb()
    {
        // Sends DotBomb with no argument to the Ninja root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Ninja == null)
            {
                Slime_Ninja = GameObject.Find("Slime_Ninja");
            }
            if (Slime_Ninja)
            {
                Slime_Ninja.SendMessage("DotBomb");
            }

        }
    }






    /// <summary>
    /// 헌터 DOT 다트건 연사
    /// </summary>
    public void Dot2FireAndStop(string FireAndStop)
    {
        // Forwards the argument as FireAndStop to the Hunter root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Hunter == null)
            {
                Slime_Hunter = GameObject.Find("Slime_Hunter");
            }
            if (Slime_Hunter)
            {
                Slime_Hunter.SendMessage("FireAndStop", FireAndStop);
            }

        }
    }

    /// <summary>
    /// 헌터 DOT 다트건 폭발
    /// </summary>
    public void Dot2Bomb()
    {
        // Sends DotBomb with no argument to the Hunter root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Hunter == null)
            {
                Slime_Hunter = GameObject.Find("Slime_Hunter");
            }
            if (Slime_Hunter)
            {
                Slime_Hunter.SendMessage("DotBomb");
            }

        }
    }









    /// <summary>
    /// 버퍼 버프 변경
    /// </summary>
    public void ChangeBuff()
    {
        // Buffer buff selection; OnOffBuff below is a separate no-argument message to the same
        // root.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Buffer == null)
            {
                Slime_Buffer = GameObject.Find("Slime_Buffer");
            }
            if (Slime_Buffer)
            {
                Slime_Buffer.SendMessage("ChangeBuff");
            }

        }
    }

    /// <summary>
    /// 버퍼 버프 ON OFF
    /// </summary>
    public void OnOffBuff()
    {
        // Sends OnOffBuff with no argument to the Buffer root, under the same guide rule as every
        // other class method.
        if (STC.Guide_Doing_YN != "Y")
        {
            if (Slime_Buffer == null)
            {
                Slime_Buffer = GameObject.Find("Slime_Buffer");
            }
            if (Slime_Buffer)
            {
                Slime_Buffer.SendMessage("OnOffBuff");
            }

        }
    }





}

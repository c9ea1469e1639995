/*
 * Handles one of the defensive walls, chosen by LineName: when an Enemy_Trigger collider reaches
 * it, the battle front moves to the next line. OnTriggerEnter2D calls LineBreak, which moves the
 * shared Stage_Cntr.CurrentLine from First to Second to Last. LineBreak also sends alert, horn and
 * dialogue messages, resets the wave timer and tells Stage_Manager to clear or stop units based on
 * the saved PlayType. It then calls EnemyGenPointMove, which slides the spawn points, and any
 * enemies past the new line, back onto that line. Scene objects are found by name in Awake and STC
 * is cached in Start, so both must have run before any trigger or LineBreak call.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Enemy_Wall_Cntr : MonoBehaviour
{
    /// <summary>
    /// Names the line this wall guards; only "First" and "Second" change any state in LineBreak.
    /// </summary>
    public string LineName;
    GameObject Main_Camera;
    GameObject Chat_Princess;
    GameObject Stage_Manager;
    GameObject Sound_Manager;
    Stage_Cntr STC;
    GameObject Wall_First_Line;
    GameObject Wall_Second_Line;
    GameObject Wall_Last_Line;
    GameObject FirstEnemyLine;
    GameObject SecondEnemyLine;
    GameObject LastEnemyLine;
    GameObject Enemy_Start_Point;
    string Slot_First_Top;
    string Slot_Second_Top;
    string Slot_Last_Top;
    string Slot_First_Bottom;
    string Slot_Second_Bottom;
    string Slot_Last_Bottom;
    Camera_Cntr CAMCT;

    /// <summary>
    /// Shared message buffers: each message clears and refills these instead of allocating new
    /// collections.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HS = new Hashtable();

    void Awake()
    {
        // GameObject.Find returns null for missing or inactive objects, and Main_Camera is
        // dereferenced at once, so an active Main_Camera must exist when Awake runs.
        Main_Camera = GameObject.Find("Main_Camera");
        CAMCT = Main_Camera.GetComponent<Camera_Cntr>();
        Stage_Manager = GameObject.Find("Stage_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Wall_First_Line = GameObject.Find("Wall_First_Line");
        Wall_Second_Line = GameObject.Find("Wall_Second_Line");
        Wall_Last_Line = GameObject.Find("Wall_Last_Line");
        FirstEnemyLine = GameObject.Find("FirstEnemyLine");
        SecondEnemyLine = GameObject.Find("SecondEnemyLine");
        LastEnemyLine = GameObject.Find("LastEnemyLine");
        Enemy_Start_Point = GameObject.Find("Enemy_Start_Point");
        Chat_Princess = GameObject.Find("Chat_Princess");
    }
    void Start()
    {
        Slot_First_Top = ObscuredPrefs.GetString("Slot_First_Top");
        Slot_First_Bottom = ObscuredPrefs.GetString("Slot_First_Bottom");
        Slot_Second_Top = ObscuredPrefs.GetString("Slot_Second_Top");
        Slot_Second_Bottom = ObscuredPrefs.GetString("Slot_Second_Bottom");
        Slot_Last_Top = ObscuredPrefs.GetString("Slot_Last_Top");
        Slot_Last_Bottom = ObscuredPrefs.GetString("Slot_Last_Bottom");

        // Cached here because LineBreak and EnemyGenPointMove read STC; a trigger before Start
        // would find it null.
        STC = Stage_Manager.GetComponent<Stage_Cntr>();
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // An empty StageStatus still lets a breach through, but LineBreak then skips the
        // First-line alert, which needs Doing or Boss.
        if (Stage_Manager.GetComponent<Stage_Cntr>().StageStatus.Equals(string.Empty) ||
            Stage_Manager.GetComponent<Stage_Cntr>().StageStatus.Equals("Doing") ||
            Stage_Manager.GetComponent<Stage_Cntr>().StageStatus.Equals("Boss"))
        {
            if (coll.tag == "Enemy_Trigger")
            {
                LineBreak(LineName);
            }
        }

        if (coll.tag.Equals("Slime_Default")) {
            // Pushes the slime 3 units away from the wall. For example, with the wall at x=10, a
            // slime at 9 tweens to 6 over 0.1 s, and a slime at exactly 10 goes right to 13.
            if (coll.transform.position.x >= this.transform.position.x)
            {
                // Kills the slime's running tweens first so this push does not compete with
                // another move.
                coll.transform.DOKill();
                coll.transform.DOMove(coll.transform.position + new Vector3(3f, 0f,0f), 0.1f);
            }
            else
            {
                coll.transform.DOKill();
                coll.transform.DOMove(coll.transform.position + new Vector3(-3f, 0f,0f), 0.1f);
            }
            
        }

    }

    public void LineBreak(string Type)
    {
        switch (Type)
        {
            case "First":

                // Only the first breach of this line acts, so repeated triggers, or a breach after
                // the front has already passed, do nothing.
                if (STC.CurrentLine == "First")
                {
                    STC.CurrentLine = "Second";

                    // The alert, horn, dialogue and timer reset are skipped while any Tuto_Enemy
                    // object is active, or when the status is empty.
                    if (GameObject.Find("Tuto_Enemy") == null)
                    {
                        if (STC.StageStatus.Equals("Doing") || STC.StageStatus.Equals("Boss"))
                        {
                            // Notice text and its display options for Stage_Manager's SystemText.
                            HS.Clear();
                            HS.Add("Text", "1차 방어선이 돌파 당했습니다!");
                            HS.Add("Color", "Yellow");
                            HS.Add("LastView", "N");
                            Stage_Manager.SendMessage("SystemText", HS);

                            arr.Clear();
                            arr.Add("Sound_Horn");
                            Sound_Manager.SendMessage("CallClip", arr);

                            arr.Clear();
                            arr.Add("Fear_Small");
                            arr.Add("1차 방어선이 뚫렸어!! 모두 조심해!!");
                            Chat_Princess.SendMessage("Say", arr);

                            // Gives the player a full wave timer at the new line.
                            STC.Wave_Time = STC.Wave_Time_Max;
                        }
                    }

                    // Control and Auto clear slimes and stop bots at the broken line, rearrange
                    // portraits and send NPCs to the next line. Relay and Duo only stop bots
                    // there. Any other PlayType skips both.
                    if (ObscuredPrefs.GetString("PlayType").Equals("Control") ||
                        ObscuredPrefs.GetString("PlayType").Equals("Auto"))
                    {
                        Stage_Manager.SendMessage("AllSlimeDie", "First");
                        Stage_Manager.SendMessage("AllBotStop", "First");
                        Stage_Manager.SendMessage("AllPortraitPositionSetting");
                        Stage_Manager.SendMessage("AllNpcAction", "Second");
                    }
                    else if (ObscuredPrefs.GetString("PlayType").Equals("Relay") ||
                             ObscuredPrefs.GetString("PlayType").Equals("Duo"))
                    {
                        Stage_Manager.SendMessage("AllBotStop", "First");
                    }

                    EnemyGenPointMove("Second");
                }

                break;
            case "Second":

                // Accepting First here means that breaking the second wall while the first still
                // stands jumps straight to Last. For that reason the Control/Auto branch clears
                // both the First and Second lines. Unlike the First case, these alerts are not
                // gated on the tutorial or on the status.
                if (STC.CurrentLine == "First" || STC.CurrentLine == "Second")
                {
                    STC.CurrentLine = "Last";

                    // Red notice for the second breach, shown by Stage_Manager's SystemText.
                    HS.Clear();
                    HS.Add("Text", "2차 방어선이 돌파 당했습니다!");
                    HS.Add("Color", "Red");
                    HS.Add("LastView", "N");
                    Stage_Manager.SendMessage("SystemText", HS);

                    arr.Clear();
                    // Expression key and line of dialogue passed to the princess's Say.
                    arr.Add("Fear_Big");
                    arr.Add("2차 방어선이 뚫렸어!! 큰일이야!!");
                    Chat_Princess.SendMessage("Say", arr);

                    arr.Clear();
                    arr.Add("Sound_Horn");
                    Sound_Manager.SendMessage("CallClip", arr);

                    if (ObscuredPrefs.GetString("PlayType").Equals("Control") ||
                        ObscuredPrefs.GetString("PlayType").Equals("Auto"))
                    {
                        Stage_Manager.SendMessage("AllSlimeDie", "First");
                        Stage_Manager.SendMessage("AllBotStop", "First");
                        Stage_Manager.SendMessage("AllSlimeDie", "Second");
                        Stage_Manager.SendMessage("AllBotStop", "Second");
                        Stage_Manager.SendMessage("AllPortraitPositionSetting");
                        Stage_Manager.SendMessage("AllNpcAction", "Last");
                    }
                    else if (ObscuredPrefs.GetString("PlayType").Equals("Relay") ||
                             ObscuredPrefs.GetString("PlayType").Equals("Duo"))
                    {
                        Stage_Manager.SendMessage("AllBotStop", "Second");
                    }

                    // Spawn points move before the timer reset, so the refreshed wave starts from
                    // the Last line.
                    EnemyGenPointMove("Last");
                    STC.Wave_Time = STC.Wave_Time_Max;
                }

                break;
            case "Last":
                
                break;
        }

    }

    void EnemyGenPointMove(string Type)
    {
        // Enemies are collected once, before the loop. Every child tagged Enemy_Start_Point
        // re-runs the pull-back over this same list.
        GameObject[] AllEnemy = GameObject.FindGameObjectsWithTag("Enemy");

        for (int i = 0; i < Enemy_Start_Point.transform.GetChildCount(); i++)
        {
            // Name and tag are checked separately, so a child can match both blocks.
            if (Enemy_Start_Point.transform.GetChild(i).name.Equals("RedPortal"))
            {
                switch (Type)
                {
                    case "First":
                        // Only x moves to the line; y is kept and z is forced to 0.
                        Enemy_Start_Point.transform.GetChild(i).position = new Vector3(FirstEnemyLine.transform.position.x, Enemy_Start_Point.transform.GetChild(i).position.y, 0f);
                        break;
                    case "Second":
                        Enemy_Start_Point.transform.GetChild(i).position = new Vector3(SecondEnemyLine.transform.position.x, Enemy_Start_Point.transform.GetChild(i).position.y, 0f);
                        break;
                    case "Last":
                        Enemy_Start_Point.transform.GetChild(i).position = new Vector3(LastEnemyLine.transform.position.x, Enemy_Start_Point.transform.GetChild(i).position.y, 0f);
                        break;
                }
            }

            if (Enemy_Start_Point.transform.GetChild(i).tag == "Enemy_Start_Point")
            {
                switch (Type)
                {
                    case "First":
                        for (int j = 0; j < AllEnemy.Length; j++)
                        {
                            // Only enemies to the right of the line are moved. For example, with
                            // the line at x=20, an enemy at 35 lands between 20 and 30
                            // (Random.Range over floats includes both ends), and one at 15 stays
                            // put.
                            if (AllEnemy[j].transform.position.x > FirstEnemyLine.transform.position.x)
                            {
                                AllEnemy[j].transform.position = new Vector3(FirstEnemyLine.transform.position.x + Random.Range(0f, 10f), AllEnemy[j].transform.position.y, 0f);
                            }
                        }

                        Enemy_Start_Point.transform.GetChild(i).position = new Vector3(FirstEnemyLine.transform.position.x, Enemy_Start_Point.transform.GetChild(i).position.y, 0f);
                        break;
                    case "Second":
                        for (int j = 0; j < AllEnemy.Length; j++)
                        {
                            if (AllEnemy[j].transform.position.x > SecondEnemyLine.transform.position.x)
                            {
                                AllEnemy[j].transform.position = new Vector3(SecondEnemyLine.transform.position.x + Random.Range(0f, 10f), AllEnemy[j].transform.position.y, 0f);
                            }
                        }

                        Enemy_Start_Point.transform.GetChild(i).position = new Vector3(SecondEnemyLine.transform.position.x, Enemy_Start_Point.transform.GetChild(i).position.y, 0f);
                        break;
                    case "Last":
                        for (int j = 0; j < AllEnemy.Length; j++)
                        {
                            if (AllEnemy[j].transform.position.x > LastEnemyLine.transform.position.x)
                            {
                                AllEnemy[j].transform.position = new Vector3(LastEnemyLine.transform.position.x + Random.Range(0f, 10f), AllEnemy[j].transform.position.y, 0f);
                            }
                        }

                        Enemy_Start_Point.transform.GetChild(i).position = new Vector3(LastEnemyLine.transform.position.x, Enemy_Start_Point.transform.GetChild(i).position.y, 0f);
                        break;

                }

            }
        }

    }
}

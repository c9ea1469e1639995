/*
 * Spawns the player's selected baby units and the chosen boss into three lanes when a Control or
 * Auto match starts, reading every selection from ObscuredPrefs string flags. Start calls
 * BabySetting then BossSetting. Both skip everything while the tutorial flag is "Y", look up three
 * named spawn points, and treat each point's index 0, 1 or 2 as the lane that SetNpcTag turns into
 * a tag. Every spawned object is parented under World_Canvas, given its Slime_Type and a
 * sort-order offset, and appended to arr_Npc. The offset comes from LayerOrder_Plus, which grows
 * by 10 per baby and is read, not reset, by BossSetting, so the call order matters.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Must sit in a scene containing World_Canvas and the six named spawn points, because Awake and
/// the setting methods look them up by name.
/// </summary>
public class NPC_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Every baby and boss spawned here, in spawn order: babies lane by lane, then bosses. It is
    /// hidden from the inspector but public, so other components can reach the roster.
    /// </summary>
    [HideInInspector]
    public ArrayList arr_Npc = new ArrayList();

    ArrayList arr = new ArrayList();

    /// <summary>
    /// Holds only the most recently spawned object; each spawn overwrites it, so arr_Npc is the
    /// only record of earlier ones.
    /// </summary>
    GameObject NPC;
    GameObject World_Canvas;
    GameObject Chat_Princess;
    /// <summary>
    /// Running sort-order offset that starts at 0 and rises by 10 per baby across all three lanes;
    /// BossSetting adds it plus 50 without changing it. Example: seven babies leave it at 70, so
    /// each boss gets +120.
    /// </summary>
    int LayerOrder_Plus;

    /// <summary>
    /// Scene lookups happen in Awake so World_Canvas is cached before Start spawns anything under
    /// it; GameObject.Find only sees active objects.
    /// </summary>
    void Awake()
    {
        World_Canvas = GameObject.Find("World_Canvas");
        Chat_Princess = GameObject.Find("Chat_Princess");
    }

    void Start()
    {
        // Spawning happens only for the Control and Auto play types; any other PlayType value
        // leaves the scene with no NPCs from this component.
        if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto"))
        {
            // Babies must be placed before bosses, because the boss offset reads the
            // LayerOrder_Plus total that the babies built up.
            BabySetting();
            BossSetting();
        }
    }

    /// <summary>
    /// Maps a lane index to its tag: 0 to First_Line_NPC, 1 to Second_Line_NPC and 2 to
    /// Last_Line_NPC. Any other value matches no case and leaves the object's existing tag
    /// untouched. The three tags must be defined in the project's tag list.
    /// </summary>
    public void SetNpcTag(GameObject obj, int Line)
    {
        // The int is switched on as its decimal string, so the cases compare against "0", "1" and
        // "2".
        switch (Line.ToString())
        {
            case "0":
                obj.tag = "First_Line_NPC";
                break;
            case "1":
                obj.tag = "Second_Line_NPC";
                break;
            case "2":
                obj.tag = "Last_Line_NPC";
                break;
        }
    }

    /// <summary>
    /// For each of the three lanes, walks a fixed priority list of nineteen unit types and spawns
    /// one of every type whose flag is "Y". It stops that lane once
    /// Data_Manager_Cntr.Selected_Baby_Count_Max units are placed, so every lane receives the same
    /// selection. Example: with Sniper, Archer and Wizard selected and a cap of 2, each lane gets a
    /// Sniper and an Archer, and the Wizard is never reached.
    /// </summary>
    public void BabySetting()
    {
        // Nothing spawns while the tutorial flag is exactly "Y"; any other stored value lets
        // spawning proceed.
        if (ObscuredPrefs.GetString("Tuto_Doing_YN") != "Y")
        {
            // Count of units placed in the current lane; it drives both the cap checks and the
            // horizontal spacing.
            int Point_You = 0;
            // The list index doubles as the lane number passed to SetNpcTag, so the order First,
            // Second, Last must match tags 0, 1 and 2. All three point objects must exist and be
            // active, since each Find result is dereferenced directly.
            ArrayList Point = new ArrayList();
            Point.Add(GameObject.Find("First_Baby_Point").gameObject);
            Point.Add(GameObject.Find("Second_Baby_Point").gameObject);
            Point.Add(GameObject.Find("Last_Baby_Point").gameObject);

            for (int i = 0; i < Point.Count; i++)
            {
                // Reset per lane so the cap and the spacing restart at every spawn point, while
                // LayerOrder_Plus keeps climbing across lanes.
                Point_You = 0;

                // Turreter is checked before any cap test, so even with a cap of 0 a selected
                // Turreter still spawns once in each lane.
                if (ObscuredPrefs.GetString("Baby_Turreter_Selected_YN") == "Y")
                {
                    // The prefab must exist at Prefab/NPC under a Resources folder. The same
                    // prefab serves every lane, and each clone is renamed to the type plus
                    // _Baby_NPC.
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Turreter_NPC")) as GameObject;
                    NPC.name = "Turreter_Baby_NPC";
                    // Units in a lane line up to the right of the point, 0.5 apart: the first at
                    // the point, the second at +0.5 on x, the third at +1.0.
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    // Position is set before parenting; assigning transform.parent keeps the world
                    // position, so the offset survives the reparenting.
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    // Adds the running offset to the prefab's own sort values, so each spawned
                    // unit differs from the one before by 10; the first baby of the match gets +0.
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    // The tag comes from the lane index i, not from the unit type.
                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    // The next cap check relies on this order: Point_You already counts this unit
                    // when the comparison runs.
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }
                
                // Cap check after each type: continue jumps to the next lane and skips every later
                // type in the list. Example: a cap of 1 with Turreter selected gives exactly one
                // Turreter per lane.
                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Sniper_Selected_YN") == "Y")
                {
                    // Every later block repeats the Turreter pattern with its own flag, prefab
                    // path and name; only a type's position in this sequence decides whether it
                    // fits under the cap.
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Sniper_NPC")) as GameObject;
                    NPC.name = "Sniper_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Bomber_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Bomber_NPC")) as GameObject;
                    NPC.name = "Bomber_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                // A cap of 3 is met here only if Turreter, Sniper and Bomber were all selected;
                // otherwise the walk continues down the list.
                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                // Example: with a cap of 2 and only Shotgunner and Buffer selected, Point_You
                // stays 0 through Bomber and becomes 1 here. Buffer is then reached last and
                // placed at x +0.5.
                if (ObscuredPrefs.GetString("Baby_Shotgunner_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Shotgunner_NPC")) as GameObject;
                    NPC.name = "Shotgunner_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_AirStriker_Selected_YN") == "Y")
                {
                    // The offset keeps rising across lanes. With two units per lane, lane 0 gets
                    // +0 and +10, lane 1 gets +20 and +30, and lane 2 gets +40 and +50.
                    NPC = Instantiate(Resources.Load("Prefab/NPC/AirStriker_NPC")) as GameObject;
                    NPC.name = "AirStriker_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Archer_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Archer_NPC")) as GameObject;
                    NPC.name = "Archer_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                // RedArcher and Archer have separate flags and prefabs, so both can be placed in
                // the same lane when both are selected.
                if (ObscuredPrefs.GetString("Baby_RedArcher_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/RedArcher_NPC")) as GameObject;
                    NPC.name = "RedArcher_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Gunner_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Gunner_NPC")) as GameObject;
                    NPC.name = "Gunner_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Defender_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Defender_NPC")) as GameObject;
                    NPC.name = "Defender_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    // Slime_Type and the two sort offsets are the only NPC_Class values written
                    // here; everything else keeps the prefab's settings.
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Sworder_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Sworder_NPC")) as GameObject;
                    NPC.name = "Sworder_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_GunSworder_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/GunSworder_NPC")) as GameObject;
                    NPC.name = "GunSworder_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    // GetComponent requires NPC_Class on each prefab's root object, because the
                    // writes that follow go straight through it.
                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_BigSworder_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/BigSworder_NPC")) as GameObject;
                    NPC.name = "BigSworder_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Sickler_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Sickler_NPC")) as GameObject;
                    NPC.name = "Sickler_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                // A lane can hold at most nineteen units, one per type, so a cap above nineteen
                // has no further effect.
                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Axer_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Axer_NPC")) as GameObject;
                    NPC.name = "Axer_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Wizard_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Wizard_NPC")) as GameObject;
                    NPC.name = "Wizard_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Icer_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Icer_NPC")) as GameObject;
                    NPC.name = "Icer_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Ninja_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Ninja_NPC")) as GameObject;
                    NPC.name = "Ninja_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                if (ObscuredPrefs.GetString("Baby_Hunter_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Hunter_NPC")) as GameObject;
                    NPC.name = "Hunter_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    arr_Npc.Add(NPC);
                }

                // If fewer types are selected than the cap allows, every selected type is placed
                // and the lane ends after Buffer.
                if (Point_You >= Data_Manager_Cntr.Selected_Baby_Count_Max)
                    continue;

                // Buffer is last in the priority order, so it is placed only when no earlier
                // selected types have filled the cap; no check follows because the lane ends here
                // anyway.
                if (ObscuredPrefs.GetString("Baby_Buffer_Selected_YN") == "Y")
                {
                    NPC = Instantiate(Resources.Load("Prefab/NPC/Buffer_NPC")) as GameObject;
                    NPC.name = "Buffer_Baby_NPC";
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0.5f * Point_You, 0f, 0);
                    NPC.transform.parent = World_Canvas.transform;

                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    class_NPC.Slime_Type = "Baby";
                    class_NPC.LayerOrder_Weapon += LayerOrder_Plus;
                    class_NPC.LayerOrder_Slime += LayerOrder_Plus;

                    SetNpcTag(NPC, i);
                    Point_You = Point_You + 1;
                    LayerOrder_Plus = LayerOrder_Plus + 10;
                    // Units reach arr_Npc lane by lane in priority order, so the list order is
                    // lane first, then type.
                    arr_Npc.Add(NPC);
                }
            }
        }
    }

    /// <summary>
    /// Places one copy of the boss named by Selected_Boss at each of the three boss points. Each
    /// copy is doubled in size, tagged by lane and sorted 50 above the final baby offset. An empty
    /// Selected_Boss places nothing. Example: "Wizard" loads Prefab/NPC/Wizard_NPC and names each
    /// clone Wizard_Boss_NPC.
    /// </summary>
    public void BossSetting()
    {
        // Uses the same tutorial guard as BabySetting, so both are skipped together.
        if (ObscuredPrefs.GetString("Tuto_Doing_YN") != "Y")
        {
            ArrayList Point = new ArrayList();

            // Boss points follow the same First, Second, Last order as the baby points, giving
            // lane indices 0, 1 and 2; each object must exist and be active.
            Point.Add(GameObject.Find("First_Boss_Point").gameObject);
            Point.Add(GameObject.Find("Second_Boss_Point").gameObject);
            Point.Add(GameObject.Find("Last_Boss_Point").gameObject);

            for (int i = 0; i < Point.Count; i++)
            {
                // The same stored value is read on every pass, so either all three lanes get a
                // boss or none does.
                if (!ObscuredPrefs.GetString("Selected_Boss").Equals(string.Empty))
                {
                    // Selected_Boss must equal the base name of a prefab under Prefab/NPC, since
                    // the path is that name plus _NPC, the same naming the baby prefabs use.
                    NPC = Instantiate(Resources.Load("Prefab/NPC/" + ObscuredPrefs.GetString("Selected_Boss") + "_NPC")) as GameObject;
                    NPC_Class class_NPC = NPC.GetComponent<NPC_Class>();
                    // Bosses sit exactly on their point with no spacing, since only one is placed
                    // per point.
                    NPC.transform.position = ((GameObject)Point[i]).transform.position + new Vector3(0f, 0f, 0);
                    // Doubles the x and y scale and sets the z scale to 0.
                    NPC.transform.localScale = new Vector3(2, 2, 0);
                    NPC.name = ObscuredPrefs.GetString("Selected_Boss") + "_Boss_NPC";
                    NPC.transform.parent = World_Canvas.transform;
                    class_NPC.Slime_Type = "Boss";
                    // LayerOrder_Plus is not advanced here, so all three bosses share one offset:
                    // the baby total plus 50. Example: nine babies leave LayerOrder_Plus at 90, so
                    // each boss adds 140 to its prefab values.
                    class_NPC.LayerOrder_Weapon = class_NPC.LayerOrder_Weapon + LayerOrder_Plus + 50;
                    class_NPC.LayerOrder_Slime = class_NPC.LayerOrder_Slime + LayerOrder_Plus + 50;
                    // Uses the same lane mapping as the babies, so a lane's boss and its babies
                    // share one tag.
                    SetNpcTag(NPC, i);
                    // Bosses are appended after all babies, so they occupy the last entries of
                    // arr_Npc.
                    arr_Npc.Add(NPC);

                }
            }
        }
    }
}

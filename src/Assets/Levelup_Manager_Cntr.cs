/*
 * Drives a level-up screen for character classes. Awake looks up managers, canvases, confirm
 * windows, and one button per class by name in the scene hierarchy. Start loads level data and
 * opens the screen on the Defender class. The class keeps one integer field per class stat.
 * GetHave combines those fields with per-class star-level prefs and the highest cleared stage to
 * count earned, spent and available stars. It writes the star and medal counts to their labels,
 * then calls getPrice.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using ITUnityToolkit;

public partial class Levelup_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// These instance field initializers copy the static values from Data_Manager_Cntr once, when
    /// the component is created. Later changes to those statics are not seen by Max_Level or
    /// Price_Star.
    /// </summary>
    int Max_Level = Data_Manager_Cntr.MaxLevelUp;
    int Price_Star = Data_Manager_Cntr.LevelupStar_int;

    /// <summary>
    /// Awake looks these three up by name and keeps them for other members. GameObject.Find returns
    /// null for a missing or inactive object, and Awake never checks these results.
    /// </summary>
    GameObject Defence_Position_Manager;
    GameObject Common_Manager;
    GameObject AdMob_Manager;

    /// <summary>
    /// GetHave recomputes these counts. Total_Star is stars earned, Use_Star is stars spent on
    /// levels, and Can_Star is earned minus spent, which is shown to the player.
    /// </summary>
    int Total_Star;
    int Use_Star;
    int Can_Star;
    int Price_Medal;

    //캐릭터 레벨 데이터
    int Defender_HP_Level;
    int Defender_MOVE_SPEED_Level;
    int Defender_JUMP_HEIGHT_Level;
    int Defender_SHIELD_HP_Level;
    int Defender_SHIELD_SIZE_Level;
    int Defender_KNOCKBACK_Level;
    int Gunner_HP_Level;
    int Gunner_MOVE_SPEED_Level;
    int Gunner_JUMP_HEIGHT_Level;
    int Gunner_BULLET_COUNT_Level;
    int Gunner_POWER_Level;
    int Gunner_RANGE_Level;
    int Gunner_SHOT_SPEED_Level;
    int Sniper_HP_Level;
    int Sniper_MOVE_SPEED_Level;
    int Sniper_JUMP_HEIGHT_Level;
    int Sniper_BULLET_COUNT_Level;
    int Sniper_POWER_Level;
    int Sniper_RANGE_Level;
    int Turreter_HP_Level;
    int Turreter_MOVE_SPEED_Level;
    int Turreter_BULLET_COUNT_Level;
    int Turreter_POWER_Level;
    int Turreter_RANGE_Level;
    int Turreter_SHOT_SPEED_Level;
    int Bomber_HP_Level;
    int Bomber_MOVE_SPEED_Level;
    int Bomber_JUMP_HEIGHT_Level;
    int Bomber_BOMB_COUNT_Level;
    int Bomber_POWER_Level;
    int Bomber_RANGE_Level;
    int Bomber_BOMB_SIZE_Level;
    int Sworder_HP_Level;
    int Sworder_MOVE_SPEED_Level;
    int Sworder_JUMP_HEIGHT_Level;
    int Sworder_POWER_Level;
    int Sworder_SWORD_HP_Level;
    int Sworder_SWORD_SIZE_Level;
    int Shotgunner_HP_Level;
    int Shotgunner_MOVE_SPEED_Level;
    int Shotgunner_JUMP_HEIGHT_Level;
    int Shotgunner_BULLET_COUNT_Level;
    int Shotgunner_POWER_Level;
    int Shotgunner_RANGE_Level;
    int Shotgunner_SHOT_SPEED_Level;
    int AirStriker_HP_Level;
    int AirStriker_MOVE_SPEED_Level;
    int AirStriker_JUMP_HEIGHT_Level;
    int AirStriker_BULLET_COUNT_Level;
    int AirStriker_POWER_Level;
    int AirStriker_SHOT_SPEED_Level;
    int AirStriker_KNOCKBACK_Level;
    int Archer_HP_Level;
    int Archer_MOVE_SPEED_Level;
    int Archer_JUMP_HEIGHT_Level;
    int Archer_ARROW_COUNT_Level;
    int Archer_POWER_Level;
    int Archer_SHOT_SPEED_Level;

    int RedArcher_HP_Level;
    int RedArcher_MOVE_SPEED_Level;
    int RedArcher_JUMP_HEIGHT_Level;
    int RedArcher_ARROW_COUNT_Level;
    int RedArcher_POWER_Level;
    int RedArcher_SHOT_SPEED_Level;

    int BigSworder_HP_Level;
    int BigSworder_MOVE_SPEED_Level;
    int BigSworder_JUMP_HEIGHT_Level;
    int BigSworder_POWER_Level;
    int BigSworder_SWORD_SIZE_Level;

    int GunSworder_HP_Level;
    int GunSworder_MOVE_SPEED_Level;
    int GunSworder_JUMP_HEIGHT_Level;
    int GunSworder_POWER_Level;
    int GunSworder_SWORD_SIZE_Level;
    int GunSworder_SHOT_POWER_Level;
    int GunSworder_BULLET_COUNT_Level;

    int Sickler_HP_Level;
    int Sickler_MOVE_SPEED_Level;
    int Sickler_JUMP_HEIGHT_Level;
    int Sickler_POWER_Level;
    int Sickler_SWORD_SIZE_Level;
    int Sickler_RAGE_SPEED_Level;

    int Axer_HP_Level;
    int Axer_MOVE_SPEED_Level;
    int Axer_JUMP_HEIGHT_Level;
    int Axer_POWER_Level;
    int Axer_SWORD_SIZE_Level;
    int Axer_RAGE_SPEED_Level;

    int Wizard_HP_Level;
    int Wizard_MOVE_SPEED_Level;
    int Wizard_JUMP_HEIGHT_Level;
    int Wizard_POWER_Level;
    int Wizard_MAGIC_SPEED_Level;
    int Wizard_MANA_REGEN_SPEED_Level;
    int Wizard_MP_Level;

    int Icer_HP_Level;
    int Icer_MOVE_SPEED_Level;
    int Icer_JUMP_HEIGHT_Level;
    int Icer_POWER_Level;
    int Icer_MANA_REGEN_SPEED_Level;
    int Icer_MP_Level;

    int Ninja_HP_Level;
    int Ninja_MOVE_SPEED_Level;
    int Ninja_JUMP_HEIGHT_Level;
    int Ninja_POWER_Level;
    int Ninja_MANA_REGEN_SPEED_Level;
    int Ninja_MP_Level;

    int Hunter_HP_Level;
    int Hunter_MOVE_SPEED_Level;
    int Hunter_JUMP_HEIGHT_Level;
    int Hunter_POWER_Level;
    int Hunter_MANA_REGEN_SPEED_Level;
    int Hunter_MP_Level;

    int Buffer_HP_Level;
    int Buffer_MOVE_SPEED_Level;
    int Buffer_JUMP_HEIGHT_Level;
    int Buffer_POWER_Level;
    int Buffer_SWORD_SIZE_Level;
    int Buffer_MANA_REGEN_SPEED_Level;
    int Buffer_MP_Level;


    GameObject Main_Canvas;
    GameObject Front_Canvas;
    /// <summary>
    /// Awake finds this with GameObject.Find, so the window must be active in the scene when Awake
    /// runs, or this field stays null.
    /// </summary>
    GameObject Reset_Confirm_Window;
    GameObject Chat_Princess;

    //Front
    public Sprite Onstar;
    public Sprite Offstar;
    public Sprite Bluestar;
    public Sprite Redstar;

    /// <summary>
    /// One button per class, each a child of the class scroll list's Content object. Awake fills
    /// them with transform.Find. If a name doesn't match, Find returns null and the following
    /// .gameObject access throws.
    /// </summary>
    GameObject Button_Defender_Level;
    GameObject Button_Gunner_Level;
    GameObject Button_Sniper_Level;
    GameObject Button_Turreter_Level;
    GameObject Button_Bomber_Level;
    GameObject Button_Sworder_Level;
    GameObject Button_Shotgunner_Level;
    GameObject Button_AirStriker_Level;
    GameObject Button_Archer_Level;
    GameObject Button_RedArcher_Level;
    GameObject Button_BigSworder_Level;
    GameObject Button_GunSworder_Level;
    GameObject Button_Sickler_Level;
    GameObject Button_Axer_Level;
    GameObject Button_Wizard_Level;
    GameObject Button_Icer_Level;
    GameObject Button_Ninja_Level;
    GameObject Button_Hunter_Level;
    GameObject Button_Buffer_Level;    

    GameObject Scroll_Class_Level;
    GameObject Scroll_Class_Level_Content;
    GameObject Scroll_Detail_Level;

    GameObject Levelup_Confirm_Window;

    Text Text_Selected_Upgrade;

    /// <summary>
    /// HideInInspector keeps this public field out of the Inspector while still letting other
    /// scripts read and set the selected class name.
    /// </summary>
    [HideInInspector]
    public string Selected_Class = string.Empty;    

    string Slelected_Stat = string.Empty;

    private System.Collections.Hashtable HS = new System.Collections.Hashtable();
    private System.Collections.ArrayList arr = new System.Collections.ArrayList();

    GameObject Lang_Manager;
    Lang_Manager LC;

    // Use this for initialization
    void Awake()
    {
        // Lang_Manager is looked up first. If it is not in the scene, the .gameObject access on
        // null throws and none of the later lookups in Awake run.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();

        Defence_Position_Manager = GameObject.Find("Defence_Position_Manager");
        Common_Manager = GameObject.Find("Common_Manager");
        AdMob_Manager = GameObject.Find("AdMob_Manager");

        Main_Canvas = GameObject.Find("Canvas");
        Front_Canvas = GameObject.Find("Front_Canvas");

        Reset_Confirm_Window = GameObject.Find("Reset_Confirm_Window");

        Chat_Princess = GameObject.Find("Chat_Princess");
        Chat_Princess.transform.localScale = new Vector3(1.0f, 1.0f, 0f);

        Scroll_Class_Level = GameObject.Find("Scroll_Class_Level").gameObject;
        // Walks the standard ScrollRect hierarchy, Viewport then Content, to reach the parent of
        // the class buttons. Both children must exist under exactly these names.
        Scroll_Class_Level_Content = Scroll_Class_Level.transform.Find("Viewport").transform.Find("Content").gameObject;
        Scroll_Detail_Level = GameObject.Find("Scroll_Detail_Level").gameObject;


        Button_Defender_Level = Scroll_Class_Level_Content.transform.Find("Button_Defender_Level").gameObject;
        Button_Gunner_Level = Scroll_Class_Level_Content.transform.Find("Button_Gunner_Level").gameObject;
        Button_Sniper_Level = Scroll_Class_Level_Content.transform.Find("Button_Sniper_Level").gameObject;
        Button_Turreter_Level = Scroll_Class_Level_Content.transform.Find("Button_Turreter_Level").gameObject;
        Button_Bomber_Level = Scroll_Class_Level_Content.transform.Find("Button_Bomber_Level").gameObject;
        Button_Sworder_Level = Scroll_Class_Level_Content.transform.Find("Button_Sworder_Level").gameObject;
        Button_Shotgunner_Level = Scroll_Class_Level_Content.transform.Find("Button_Shotgunner_Level").gameObject;
        Button_AirStriker_Level = Scroll_Class_Level_Content.transform.Find("Button_AirStriker_Level").gameObject;
        Button_Archer_Level = Scroll_Class_Level_Content.transform.Find("Button_Archer_Level").gameObject;
        Button_RedArcher_Level = Scroll_Class_Level_Content.transform.Find("Button_RedArcher_Level").gameObject;
        Button_BigSworder_Level = Scroll_Class_Level_Content.transform.Find("Button_BigSworder_Level").gameObject;
        Button_GunSworder_Level = Scroll_Class_Level_Content.transform.Find("Button_GunSworder_Level").gameObject;
        Button_Sickler_Level = Scroll_Class_Level_Content.transform.Find("Button_Sickler_Level").gameObject;
        Button_Axer_Level = Scroll_Class_Level_Content.transform.Find("Button_Axer_Level").gameObject;
        Button_Wizard_Level = Scroll_Class_Level_Content.transform.Find("Button_Wizard_Level").gameObject;
        Button_Icer_Level = Scroll_Class_Level_Content.transform.Find("Button_Icer_Level").gameObject;
        Button_Ninja_Level = Scroll_Class_Level_Content.transform.Find("Button_Ninja_Level").gameObject;
        Button_Hunter_Level = Scroll_Class_Level_Content.transform.Find("Button_Hunter_Level").gameObject;
        Button_Buffer_Level = Scroll_Class_Level_Content.transform.Find("Button_Buffer_Level").gameObject;

        // Transform.Find also returns inactive children, so the confirm window and its text can
        // start hidden under Front_Canvas. Objects found with GameObject.Find must be active
        // instead.
        Levelup_Confirm_Window = Front_Canvas.transform.Find("Level_Confirm").gameObject;
        Text_Selected_Upgrade = Levelup_Confirm_Window.transform.Find("Text_Selected_Upgrade").gameObject.GetComponent<Text>();
    }

    void Start()
    {
        // Start runs after Awake on the scene's active objects, so every reference found above is
        // set by now. Load_Level_Data is called before the two Defender calls so that they run
        // against the loaded state.
        Load_Level_Data();

        // The panel opens on Defender: the same class name is passed both to the stat view and to
        // the selection.
        Show_Stat_Level("Defender");
        SelectClass("Defender");
        
    }
    /// <summary>
    /// Recomputes the star balance and refreshes the star and medal labels. The balance is stars
    /// earned from cleared stages, minus stars spent on stat levels, minus stars spent on class
    /// levels. It reads the stat level fields as they currently stand, so it should run after those
    /// fields are loaded or changed. getPrice runs at the end, once the new totals are in place.
    /// </summary>
    public void GetHave()
    {
        Total_Star = 0;
        // Each cleared stage gives three stars, so a Clear_Max_Stage of 10 gives a Total_Star of
        // 30. ObscuredPrefs.GetInt returns 0 for a missing key, so a fresh save starts with no
        // earned stars.
        Total_Star = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Clear_Max_Stage") * 3;
        // Each stat level costs LevelupStar_int stars, so stars spent on stats are that price
        // times the sum of the stat level fields listed here. Unassigned int fields are 0 and add
        // nothing. For example, a price of 2 and listed levels summing to 5 give 10.
        Use_Star = Data_Manager_Cntr.LevelupStar_int *
            (Defender_HP_Level + Defender_MOVE_SPEED_Level + Defender_JUMP_HEIGHT_Level + Defender_SHIELD_HP_Level + Defender_SHIELD_SIZE_Level + Defender_KNOCKBACK_Level +
            Gunner_HP_Level + Gunner_MOVE_SPEED_Level + Gunner_JUMP_HEIGHT_Level + Gunner_BULLET_COUNT_Level + Gunner_POWER_Level +
            Sniper_HP_Level + Sniper_MOVE_SPEED_Level + Sniper_JUMP_HEIGHT_Level + Sniper_BULLET_COUNT_Level + Sniper_POWER_Level + Sniper_RANGE_Level +
            Turreter_HP_Level + Turreter_MOVE_SPEED_Level + Turreter_BULLET_COUNT_Level + Turreter_POWER_Level +
            Bomber_HP_Level + Bomber_MOVE_SPEED_Level + Bomber_JUMP_HEIGHT_Level + Bomber_BOMB_COUNT_Level + Bomber_POWER_Level + Bomber_RANGE_Level + Bomber_BOMB_SIZE_Level + 
            Sworder_HP_Level + Sworder_MOVE_SPEED_Level + Sworder_JUMP_HEIGHT_Level + Sworder_POWER_Level + Sworder_SWORD_HP_Level + Sworder_SWORD_SIZE_Level +
            Shotgunner_HP_Level + Shotgunner_MOVE_SPEED_Level + Shotgunner_JUMP_HEIGHT_Level + Shotgunner_BULLET_COUNT_Level + Shotgunner_POWER_Level + 
            AirStriker_HP_Level + AirStriker_MOVE_SPEED_Level + AirStriker_JUMP_HEIGHT_Level + AirStriker_BULLET_COUNT_Level + AirStriker_POWER_Level + AirStriker_KNOCKBACK_Level +
            Archer_HP_Level + Archer_MOVE_SPEED_Level + Archer_JUMP_HEIGHT_Level + Archer_ARROW_COUNT_Level + Archer_POWER_Level + 
            RedArcher_HP_Level + RedArcher_MOVE_SPEED_Level + RedArcher_JUMP_HEIGHT_Level + RedArcher_ARROW_COUNT_Level + RedArcher_POWER_Level +
            BigSworder_HP_Level + BigSworder_MOVE_SPEED_Level + BigSworder_JUMP_HEIGHT_Level + BigSworder_POWER_Level + BigSworder_SWORD_SIZE_Level +
            GunSworder_HP_Level + GunSworder_MOVE_SPEED_Level + GunSworder_JUMP_HEIGHT_Level + GunSworder_POWER_Level + GunSworder_SWORD_SIZE_Level + GunSworder_SHOT_POWER_Level + GunSworder_BULLET_COUNT_Level +
            Sickler_HP_Level + Sickler_MOVE_SPEED_Level + Sickler_JUMP_HEIGHT_Level + Sickler_POWER_Level + Sickler_SWORD_SIZE_Level + Sickler_RAGE_SPEED_Level +
            Axer_HP_Level + Axer_MOVE_SPEED_Level + Axer_JUMP_HEIGHT_Level + Axer_POWER_Level + Axer_SWORD_SIZE_Level + Axer_RAGE_SPEED_Level +
            Wizard_HP_Level + Wizard_MOVE_SPEED_Level + Wizard_JUMP_HEIGHT_Level + Wizard_POWER_Level + Wizard_MANA_REGEN_SPEED_Level + Wizard_MP_Level +
            Icer_HP_Level + Icer_MOVE_SPEED_Level + Icer_JUMP_HEIGHT_Level + Icer_POWER_Level + Icer_MANA_REGEN_SPEED_Level + Icer_MP_Level +
            Ninja_HP_Level + Ninja_MOVE_SPEED_Level + Ninja_JUMP_HEIGHT_Level + Ninja_POWER_Level + Ninja_MANA_REGEN_SPEED_Level + Ninja_MP_Level +
            Hunter_HP_Level + Hunter_MOVE_SPEED_Level + Hunter_JUMP_HEIGHT_Level + Hunter_POWER_Level + Hunter_MANA_REGEN_SPEED_Level + Hunter_MP_Level +
            Buffer_HP_Level + Buffer_MOVE_SPEED_Level + Buffer_JUMP_HEIGHT_Level + Buffer_POWER_Level + Buffer_SWORD_SIZE_Level + Buffer_MANA_REGEN_SPEED_Level + Buffer_MP_Level

        );
        // Class levels bought with stars are read from the per-class "_Level_By_Star" prefs and
        // priced at LevelupLevelStar_int each. For example, with that price at 3 and two such
        // levels in total, another 6 is added to Use_Star.
        Use_Star = Use_Star + Data_Manager_Cntr.LevelupLevelStar_int * (
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Defender_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gunner_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_Level_By_Star") +
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Turreter_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Bomber_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sworder_Level_By_Star") +
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Shotgunner_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("AirStriker_Level_By_Star") +
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Archer_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("RedArcher_Level_By_Star") +
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BigSworder_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GunSworder_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sickler_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Axer_Level_By_Star"
                        ) + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Wizard_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Ninja_Level_By_Star") +
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Hunter_Level_By_Star") + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buffer_Level_By_Star"));

        // Continuing the examples, 30 earned minus 10 and 6 spent leaves 14 stars available.
        Can_Star = Total_Star - Use_Star;

        // If Text_Have_Star is missing or inactive, Find returns null and the empty catch swallows
        // the exception. That way the medal label and getPrice still run.
        try
        { GameObject.Find("Text_Have_Star").GetComponent<Text>().text = Can_Star.ToString(); }
        catch { }

        // The medal count comes straight from prefs and is formatted by Common.ChangeToMoney. Like
        // the star label, it is skipped silently if its label cannot be found.
        try
        { GameObject.Find("Text_Have_Medal").GetComponent<Text>().text = Common.ChangeToMoney(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count")); }
        catch { }

        // Called last, after Total_Star, Use_Star, Can_Star and both labels have been refreshed.
        getPrice();
    }   
}

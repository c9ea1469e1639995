/*
 * Keeps a string-keyed table of weapon, badge, diamond and god-item sprites, and uses it to roll,
 * save and animate the rewards dropped at a given position. Awake caches scene references. Start
 * fills HS_Sprite under keys equal to the sprite field names, taking the god sprites from the
 * Defence_Position_Manager_Cntr on the same object. The drop coroutines later rebuild those keys
 * from class, grade, badge or god numbers. ItemDrop chooses a guaranteed diamond, a single
 * percentile roll for weapon, badge or diamond, or two GodItemDrop coroutines, depending on the
 * stage's Enemy_God_No and the saved PlayType. Each reward is written to ObscuredPrefs and
 * reported through static fields of Data_Manager_Cntr before its item is tossed up, flown to
 * MedalCollectPosition, faded and destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Component that must share its GameObject with a Defence_Position_Manager_Cntr, because Awake
/// fetches that component from this object and Start reads its God_Item sprites. The scene must
/// also contain objects named Stage_Manager and MedalCollectPosition, since both are looked up by
/// name.
/// </summary>
public class Item_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Scene object found by name in Awake; it is kept only so that its Stage_Cntr component can be
    /// fetched.
    /// </summary>
    GameObject Stage_Manager;
    /// <summary>
    /// Read at the start of ItemDrop: an Enemy_God_No equal to 1000 replaces every random roll with
    /// a guaranteed diamond.
    /// </summary>
    Stage_Cntr STC;
    /// <summary>
    /// Sibling component whose God_Item_&lt;letter&gt;_&lt;number&gt; sprites are copied into
    /// HS_Sprite in Start; it must be assigned in Awake before Start reads it, or the first God
    /// entry throws.
    /// </summary>
    Defence_Position_Manager_Cntr DPMC;

    /// <summary>
    /// Name-to-sprite lookup filled once in Start and read by both drop coroutines. Keys are
    /// 'Sprite_' plus the item name, so ItemDrop composes 'Sprite_' + class + '_1_' + grade or
    /// 'Sprite_Badge_' + number, and GodItemDrop composes 'Sprite_God_Item_' + letter + '_' +
    /// number. A key that was never added gives null from the Hashtable indexer, and the cast then
    /// hands a null sprite to the renderer. Hashtable.Add throws on a duplicate key, so each key
    /// may be registered only once.
    /// </summary>
    public Hashtable HS_Sprite = new Hashtable();

    // Defender
    public Sprite Sprite_Defender_1_1;
    public Sprite Sprite_Defender_1_2;
    public Sprite Sprite_Defender_1_3;
    public Sprite Sprite_Defender_1_4;
    public Sprite Sprite_Defender_1_5;
    public Sprite Sprite_Defender_1_6;
    public Sprite Sprite_Defender_1_7;
    public Sprite Sprite_Defender_1_8;
    public Sprite Sprite_Defender_1_9;
    public Sprite Sprite_Defender_1_10;

    // Gunner
    public Sprite Sprite_Gunner_1_1;
    public Sprite Sprite_Gunner_1_2;
    public Sprite Sprite_Gunner_1_3;
    public Sprite Sprite_Gunner_1_4;
    public Sprite Sprite_Gunner_1_5;
    public Sprite Sprite_Gunner_1_6;
    public Sprite Sprite_Gunner_1_7;
    public Sprite Sprite_Gunner_1_8;
    public Sprite Sprite_Gunner_1_9;
    public Sprite Sprite_Gunner_1_10;
    public Sprite Sprite_Gunner_1_11;
    public Sprite Sprite_Gunner_1_12;

    // Sniper
    public Sprite Sprite_Sniper_1_1;
    public Sprite Sprite_Sniper_1_2;
    public Sprite Sprite_Sniper_1_3;
    public Sprite Sprite_Sniper_1_4;
    public Sprite Sprite_Sniper_1_5;
    public Sprite Sprite_Sniper_1_6;

    // Turreter
    public Sprite Sprite_Turreter_1_1;
    public Sprite Sprite_Turreter_1_2;
    public Sprite Sprite_Turreter_1_3;
    public Sprite Sprite_Turreter_1_4;
    public Sprite Sprite_Turreter_1_5;
    public Sprite Sprite_Turreter_1_6;
    public Sprite Sprite_Turreter_1_7;
    public Sprite Sprite_Turreter_1_8;

    // Bomber
    public Sprite Sprite_Bomber_1_1;
    public Sprite Sprite_Bomber_1_2;
    public Sprite Sprite_Bomber_1_3;
    public Sprite Sprite_Bomber_1_4;
    public Sprite Sprite_Bomber_1_5;
    public Sprite Sprite_Bomber_1_6;

    // Sworder
    public Sprite Sprite_Sworder_1_1;
    public Sprite Sprite_Sworder_1_2;
    public Sprite Sprite_Sworder_1_3;
    public Sprite Sprite_Sworder_1_4;
    public Sprite Sprite_Sworder_1_5;
    public Sprite Sprite_Sworder_1_6;
    public Sprite Sprite_Sworder_1_7;
    public Sprite Sprite_Sworder_1_8;
    public Sprite Sprite_Sworder_1_9;
    public Sprite Sprite_Sworder_1_10;

    // Shotgunner
    public Sprite Sprite_Shotgunner_1_1;
    public Sprite Sprite_Shotgunner_1_2;
    public Sprite Sprite_Shotgunner_1_3;
    public Sprite Sprite_Shotgunner_1_4;
    public Sprite Sprite_Shotgunner_1_5;
    public Sprite Sprite_Shotgunner_1_6;
    public Sprite Sprite_Shotgunner_1_7;
    public Sprite Sprite_Shotgunner_1_8;
    public Sprite Sprite_Shotgunner_1_9;
    public Sprite Sprite_Shotgunner_1_10;
    public Sprite Sprite_Shotgunner_1_11;
    public Sprite Sprite_Shotgunner_1_12;

    // Archer
    public Sprite Sprite_Archer_1_1;
    public Sprite Sprite_Archer_1_2;
    public Sprite Sprite_Archer_1_3;
    public Sprite Sprite_Archer_1_4;
    public Sprite Sprite_Archer_1_5;
    public Sprite Sprite_Archer_1_6;
    public Sprite Sprite_Archer_1_7;
    public Sprite Sprite_Archer_1_8;
    public Sprite Sprite_Archer_1_9;
    public Sprite Sprite_Archer_1_10;

    // RedArcher
    public Sprite Sprite_RedArcher_1_1;
    public Sprite Sprite_RedArcher_1_2;
    public Sprite Sprite_RedArcher_1_3;
    public Sprite Sprite_RedArcher_1_4;
    public Sprite Sprite_RedArcher_1_5;
    public Sprite Sprite_RedArcher_1_6;
    public Sprite Sprite_RedArcher_1_7;
    public Sprite Sprite_RedArcher_1_8;
    public Sprite Sprite_RedArcher_1_9;
    public Sprite Sprite_RedArcher_1_10;

    // AirStriker
    public Sprite Sprite_AirStriker_1_1;
    public Sprite Sprite_AirStriker_1_2;
    public Sprite Sprite_AirStriker_1_3;
    public Sprite Sprite_AirStriker_1_4;
    public Sprite Sprite_AirStriker_1_5;
    public Sprite Sprite_AirStriker_1_6;

    // BigSworder
    public Sprite Sprite_BigSworder_1_1;
    public Sprite Sprite_BigSworder_1_2;
    public Sprite Sprite_BigSworder_1_3;
    public Sprite Sprite_BigSworder_1_4;
    public Sprite Sprite_BigSworder_1_5;
    public Sprite Sprite_BigSworder_1_6;
    public Sprite Sprite_BigSworder_1_7;
    public Sprite Sprite_BigSworder_1_8;
    public Sprite Sprite_BigSworder_1_9;
    public Sprite Sprite_BigSworder_1_10;

    // GunSworder
    public Sprite Sprite_GunSworder_1_1;
    public Sprite Sprite_GunSworder_1_2;
    public Sprite Sprite_GunSworder_1_3;
    public Sprite Sprite_GunSworder_1_4;
    public Sprite Sprite_GunSworder_1_5;
    public Sprite Sprite_GunSworder_1_6;
    public Sprite Sprite_GunSworder_1_7;
    public Sprite Sprite_GunSworder_1_8;
    public Sprite Sprite_GunSworder_1_9;
    public Sprite Sprite_GunSworder_1_10;

    // Sickler
    public Sprite Sprite_Sickler_1_1;
    public Sprite Sprite_Sickler_1_2;
    public Sprite Sprite_Sickler_1_3;
    public Sprite Sprite_Sickler_1_4;
    public Sprite Sprite_Sickler_1_5;
    public Sprite Sprite_Sickler_1_6;
    public Sprite Sprite_Sickler_1_7;
    public Sprite Sprite_Sickler_1_8;
    public Sprite Sprite_Sickler_1_9;
    public Sprite Sprite_Sickler_1_10;

    // Axer
    public Sprite Sprite_Axer_1_1;
    public Sprite Sprite_Axer_1_2;
    public Sprite Sprite_Axer_1_3;
    public Sprite Sprite_Axer_1_4;
    public Sprite Sprite_Axer_1_5;
    public Sprite Sprite_Axer_1_6;
    public Sprite Sprite_Axer_1_7;
    public Sprite Sprite_Axer_1_8;
    public Sprite Sprite_Axer_1_9;
    public Sprite Sprite_Axer_1_10;

    // Wizard
    public Sprite Sprite_Wizard_1_1;
    public Sprite Sprite_Wizard_1_2;
    public Sprite Sprite_Wizard_1_3;
    public Sprite Sprite_Wizard_1_4;
    public Sprite Sprite_Wizard_1_5;
    public Sprite Sprite_Wizard_1_6;
    public Sprite Sprite_Wizard_1_7;
    public Sprite Sprite_Wizard_1_8;
    public Sprite Sprite_Wizard_1_9;
    public Sprite Sprite_Wizard_1_10;

    // Icer
    public Sprite Sprite_Icer_1_1;
    public Sprite Sprite_Icer_1_2;
    public Sprite Sprite_Icer_1_3;
    public Sprite Sprite_Icer_1_4;
    public Sprite Sprite_Icer_1_5;
    public Sprite Sprite_Icer_1_6;
    public Sprite Sprite_Icer_1_7;
    public Sprite Sprite_Icer_1_8;
    public Sprite Sprite_Icer_1_9;
    public Sprite Sprite_Icer_1_10;

    // Ninja
    public Sprite Sprite_Ninja_1_1;
    public Sprite Sprite_Ninja_1_2;
    public Sprite Sprite_Ninja_1_3;
    public Sprite Sprite_Ninja_1_4;
    public Sprite Sprite_Ninja_1_5;
    public Sprite Sprite_Ninja_1_6;
    public Sprite Sprite_Ninja_1_7;
    public Sprite Sprite_Ninja_1_8;
    public Sprite Sprite_Ninja_1_9;
    public Sprite Sprite_Ninja_1_10;

    // Hunter
    public Sprite Sprite_Hunter_1_1;
    public Sprite Sprite_Hunter_1_2;
    public Sprite Sprite_Hunter_1_3;
    public Sprite Sprite_Hunter_1_4;
    public Sprite Sprite_Hunter_1_5;
    public Sprite Sprite_Hunter_1_6;
    public Sprite Sprite_Hunter_1_7;
    public Sprite Sprite_Hunter_1_8;
    public Sprite Sprite_Hunter_1_9;
    public Sprite Sprite_Hunter_1_10;

    // Badge
    public Sprite Sprite_Badge_1;
    public Sprite Sprite_Badge_2;
    public Sprite Sprite_Badge_3;
    public Sprite Sprite_Badge_4;
    public Sprite Sprite_Badge_5;
    public Sprite Sprite_Badge_6;
    public Sprite Sprite_Badge_7;
    public Sprite Sprite_Badge_8;
    public Sprite Sprite_Badge_9;
    public Sprite Sprite_Badge_10;
    public Sprite Sprite_Badge_11;
    public Sprite Sprite_Badge_12;
    public Sprite Sprite_Badge_13;
    public Sprite Sprite_Badge_14;
    public Sprite Sprite_Badge_15;
    public Sprite Sprite_Badge_16;
    public Sprite Sprite_Badge_17;
    public Sprite Sprite_Badge_18;
    public Sprite Sprite_Badge_19;
    public Sprite Sprite_Badge_20;
    public Sprite Sprite_Badge_21;
    public Sprite Sprite_Badge_22;
    public Sprite Sprite_Badge_23;
    public Sprite Sprite_Badge_24;
    public Sprite Sprite_Badge_25;

    // Diamond
    public Sprite Sprite_Diamond;

    /// <summary>
    /// Destination of every collect animation; its transform position is read when each tween
    /// starts, so moving this object changes where later drops fly.
    /// </summary>
    GameObject MedalCollectPosition;

    /// <summary>
    /// Unity runs Awake before any Start, so STC, DPMC and MedalCollectPosition are ready when
    /// Start fills the sprite table and when drops begin. GameObject.Find returns null for a
    /// missing name, and the GetComponent call that follows would then throw.
    /// </summary>
    void Awake()
    {
        Stage_Manager = GameObject.Find("Stage_Manager");
        STC = Stage_Manager.GetComponent<Stage_Cntr>();
        // Taken from this same GameObject, not from Stage_Manager, which is why both components
        // must sit together.
        DPMC = this.GetComponent<Defence_Position_Manager_Cntr>();
        // Looked up once here; the drop coroutines use the cached reference instead of searching
        // the scene for each item.
        MedalCollectPosition = GameObject.Find("MedalCollectPosition");
    }

    /// <summary>
    /// Registers each sprite under a string key equal to its field name, so later code can pick one
    /// by composing that name. The counts per class differ: Gunner and Shotgunner 12, Turreter 8,
    /// Sniper, Bomber and AirStriker 6, and every other class 10. A weapon drop finds its sprite
    /// only when its grade is within that count. The badge block covers 1 to 25, and the God block
    /// adds numbers 1 to 61 for each of the letters a to e, all read from DPMC.
    /// </summary>
    void Start()
    {
        // Sprite Add

        // Grade 1 : Defender
        HS_Sprite.Add("Sprite_Defender_1_1", Sprite_Defender_1_1);
        HS_Sprite.Add("Sprite_Defender_1_2", Sprite_Defender_1_2);
        HS_Sprite.Add("Sprite_Defender_1_3", Sprite_Defender_1_3);
        HS_Sprite.Add("Sprite_Defender_1_4", Sprite_Defender_1_4);
        HS_Sprite.Add("Sprite_Defender_1_5", Sprite_Defender_1_5);
        HS_Sprite.Add("Sprite_Defender_1_6", Sprite_Defender_1_6);
        HS_Sprite.Add("Sprite_Defender_1_7", Sprite_Defender_1_7);
        HS_Sprite.Add("Sprite_Defender_1_8", Sprite_Defender_1_8);
        HS_Sprite.Add("Sprite_Defender_1_9", Sprite_Defender_1_9);
        HS_Sprite.Add("Sprite_Defender_1_10", Sprite_Defender_1_10);

        // Grade 1 : Gunner
        HS_Sprite.Add("Sprite_Gunner_1_1", Sprite_Gunner_1_1);
        HS_Sprite.Add("Sprite_Gunner_1_2", Sprite_Gunner_1_2);
        HS_Sprite.Add("Sprite_Gunner_1_3", Sprite_Gunner_1_3);
        HS_Sprite.Add("Sprite_Gunner_1_4", Sprite_Gunner_1_4);
        HS_Sprite.Add("Sprite_Gunner_1_5", Sprite_Gunner_1_5);
        HS_Sprite.Add("Sprite_Gunner_1_6", Sprite_Gunner_1_6);
        HS_Sprite.Add("Sprite_Gunner_1_7", Sprite_Gunner_1_7);
        HS_Sprite.Add("Sprite_Gunner_1_8", Sprite_Gunner_1_8);
        HS_Sprite.Add("Sprite_Gunner_1_9", Sprite_Gunner_1_9);
        HS_Sprite.Add("Sprite_Gunner_1_10", Sprite_Gunner_1_10);
        HS_Sprite.Add("Sprite_Gunner_1_11", Sprite_Gunner_1_11);
        HS_Sprite.Add("Sprite_Gunner_1_12", Sprite_Gunner_1_12);

        // Grade 1 : Sniper
        HS_Sprite.Add("Sprite_Sniper_1_1", Sprite_Sniper_1_1);
        HS_Sprite.Add("Sprite_Sniper_1_2", Sprite_Sniper_1_2);
        HS_Sprite.Add("Sprite_Sniper_1_3", Sprite_Sniper_1_3);
        HS_Sprite.Add("Sprite_Sniper_1_4", Sprite_Sniper_1_4);
        HS_Sprite.Add("Sprite_Sniper_1_5", Sprite_Sniper_1_5);
        HS_Sprite.Add("Sprite_Sniper_1_6", Sprite_Sniper_1_6);

        // Grade 1 : Turreter
        HS_Sprite.Add("Sprite_Turreter_1_1", Sprite_Turreter_1_1);
        HS_Sprite.Add("Sprite_Turreter_1_2", Sprite_Turreter_1_2);
        HS_Sprite.Add("Sprite_Turreter_1_3", Sprite_Turreter_1_3);
        HS_Sprite.Add("Sprite_Turreter_1_4", Sprite_Turreter_1_4);
        HS_Sprite.Add("Sprite_Turreter_1_5", Sprite_Turreter_1_5);
        HS_Sprite.Add("Sprite_Turreter_1_6", Sprite_Turreter_1_6);
        HS_Sprite.Add("Sprite_Turreter_1_7", Sprite_Turreter_1_7);
        HS_Sprite.Add("Sprite_Turreter_1_8", Sprite_Turreter_1_8);

        // Grade 1 : Bomber
        HS_Sprite.Add("Sprite_Bomber_1_1", Sprite_Bomber_1_1);
        HS_Sprite.Add("Sprite_Bomber_1_2", Sprite_Bomber_1_2);
        HS_Sprite.Add("Sprite_Bomber_1_3", Sprite_Bomber_1_3);
        HS_Sprite.Add("Sprite_Bomber_1_4", Sprite_Bomber_1_4);
        HS_Sprite.Add("Sprite_Bomber_1_5", Sprite_Bomber_1_5);
        HS_Sprite.Add("Sprite_Bomber_1_6", Sprite_Bomber_1_6);

        // Grade 1 : Sworder
        HS_Sprite.Add("Sprite_Sworder_1_1", Sprite_Sworder_1_1);
        HS_Sprite.Add("Sprite_Sworder_1_2", Sprite_Sworder_1_2);
        HS_Sprite.Add("Sprite_Sworder_1_3", Sprite_Sworder_1_3);
        HS_Sprite.Add("Sprite_Sworder_1_4", Sprite_Sworder_1_4);
        HS_Sprite.Add("Sprite_Sworder_1_5", Sprite_Sworder_1_5);
        HS_Sprite.Add("Sprite_Sworder_1_6", Sprite_Sworder_1_6);
        HS_Sprite.Add("Sprite_Sworder_1_7", Sprite_Sworder_1_7);
        HS_Sprite.Add("Sprite_Sworder_1_8", Sprite_Sworder_1_8);
        HS_Sprite.Add("Sprite_Sworder_1_9", Sprite_Sworder_1_9);
        HS_Sprite.Add("Sprite_Sworder_1_10", Sprite_Sworder_1_10);

        // Grade 1 : Shotgunner
        HS_Sprite.Add("Sprite_Shotgunner_1_1", Sprite_Shotgunner_1_1);
        HS_Sprite.Add("Sprite_Shotgunner_1_2", Sprite_Shotgunner_1_2);
        HS_Sprite.Add("Sprite_Shotgunner_1_3", Sprite_Shotgunner_1_3);
        HS_Sprite.Add("Sprite_Shotgunner_1_4", Sprite_Shotgunner_1_4);
        HS_Sprite.Add("Sprite_Shotgunner_1_5", Sprite_Shotgunner_1_5);
        HS_Sprite.Add("Sprite_Shotgunner_1_6", Sprite_Shotgunner_1_6);
        HS_Sprite.Add("Sprite_Shotgunner_1_7", Sprite_Shotgunner_1_7);
        HS_Sprite.Add("Sprite_Shotgunner_1_8", Sprite_Shotgunner_1_8);
        HS_Sprite.Add("Sprite_Shotgunner_1_9", Sprite_Shotgunner_1_9);
        HS_Sprite.Add("Sprite_Shotgunner_1_10", Sprite_Shotgunner_1_10);
        HS_Sprite.Add("Sprite_Shotgunner_1_11", Sprite_Shotgunner_1_11);
        HS_Sprite.Add("Sprite_Shotgunner_1_12", Sprite_Shotgunner_1_12);

        // Grade 1 : Archer
        HS_Sprite.Add("Sprite_Archer_1_1", Sprite_Archer_1_1);
        HS_Sprite.Add("Sprite_Archer_1_2", Sprite_Archer_1_2);
        HS_Sprite.Add("Sprite_Archer_1_3", Sprite_Archer_1_3);
        HS_Sprite.Add("Sprite_Archer_1_4", Sprite_Archer_1_4);
        HS_Sprite.Add("Sprite_Archer_1_5", Sprite_Archer_1_5);
        HS_Sprite.Add("Sprite_Archer_1_6", Sprite_Archer_1_6);
        HS_Sprite.Add("Sprite_Archer_1_7", Sprite_Archer_1_7);
        HS_Sprite.Add("Sprite_Archer_1_8", Sprite_Archer_1_8);
        HS_Sprite.Add("Sprite_Archer_1_9", Sprite_Archer_1_9);
        HS_Sprite.Add("Sprite_Archer_1_10", Sprite_Archer_1_10);

        // Grade 1 : RedArcher
        HS_Sprite.Add("Sprite_RedArcher_1_1", Sprite_RedArcher_1_1);
        HS_Sprite.Add("Sprite_RedArcher_1_2", Sprite_RedArcher_1_2);
        HS_Sprite.Add("Sprite_RedArcher_1_3", Sprite_RedArcher_1_3);
        HS_Sprite.Add("Sprite_RedArcher_1_4", Sprite_RedArcher_1_4);
        HS_Sprite.Add("Sprite_RedArcher_1_5", Sprite_RedArcher_1_5);
        HS_Sprite.Add("Sprite_RedArcher_1_6", Sprite_RedArcher_1_6);
        HS_Sprite.Add("Sprite_RedArcher_1_7", Sprite_RedArcher_1_7);
        HS_Sprite.Add("Sprite_RedArcher_1_8", Sprite_RedArcher_1_8);
        HS_Sprite.Add("Sprite_RedArcher_1_9", Sprite_RedArcher_1_9);
        HS_Sprite.Add("Sprite_RedArcher_1_10", Sprite_RedArcher_1_10);

        // Grade 1 : AirStriker
        HS_Sprite.Add("Sprite_AirStriker_1_1", Sprite_AirStriker_1_1);
        HS_Sprite.Add("Sprite_AirStriker_1_2", Sprite_AirStriker_1_2);
        HS_Sprite.Add("Sprite_AirStriker_1_3", Sprite_AirStriker_1_3);
        HS_Sprite.Add("Sprite_AirStriker_1_4", Sprite_AirStriker_1_4);
        HS_Sprite.Add("Sprite_AirStriker_1_5", Sprite_AirStriker_1_5);
        HS_Sprite.Add("Sprite_AirStriker_1_6", Sprite_AirStriker_1_6);

        // Grade 1 : BigSworder
        HS_Sprite.Add("Sprite_BigSworder_1_1", Sprite_BigSworder_1_1);
        HS_Sprite.Add("Sprite_BigSworder_1_2", Sprite_BigSworder_1_2);
        HS_Sprite.Add("Sprite_BigSworder_1_3", Sprite_BigSworder_1_3);
        HS_Sprite.Add("Sprite_BigSworder_1_4", Sprite_BigSworder_1_4);
        HS_Sprite.Add("Sprite_BigSworder_1_5", Sprite_BigSworder_1_5);
        HS_Sprite.Add("Sprite_BigSworder_1_6", Sprite_BigSworder_1_6);
        HS_Sprite.Add("Sprite_BigSworder_1_7", Sprite_BigSworder_1_7);
        HS_Sprite.Add("Sprite_BigSworder_1_8", Sprite_BigSworder_1_8);
        HS_Sprite.Add("Sprite_BigSworder_1_9", Sprite_BigSworder_1_9);
        HS_Sprite.Add("Sprite_BigSworder_1_10", Sprite_BigSworder_1_10);

        // Grade 1 : GunSworder
        HS_Sprite.Add("Sprite_GunSworder_1_1", Sprite_GunSworder_1_1);
        HS_Sprite.Add("Sprite_GunSworder_1_2", Sprite_GunSworder_1_2);
        HS_Sprite.Add("Sprite_GunSworder_1_3", Sprite_GunSworder_1_3);
        HS_Sprite.Add("Sprite_GunSworder_1_4", Sprite_GunSworder_1_4);
        HS_Sprite.Add("Sprite_GunSworder_1_5", Sprite_GunSworder_1_5);
        HS_Sprite.Add("Sprite_GunSworder_1_6", Sprite_GunSworder_1_6);
        HS_Sprite.Add("Sprite_GunSworder_1_7", Sprite_GunSworder_1_7);
        HS_Sprite.Add("Sprite_GunSworder_1_8", Sprite_GunSworder_1_8);
        HS_Sprite.Add("Sprite_GunSworder_1_9", Sprite_GunSworder_1_9);
        HS_Sprite.Add("Sprite_GunSworder_1_10", Sprite_GunSworder_1_10);

        // Grade 1 : Sickler
        HS_Sprite.Add("Sprite_Sickler_1_1", Sprite_Sickler_1_1);
        HS_Sprite.Add("Sprite_Sickler_1_2", Sprite_Sickler_1_2);
        HS_Sprite.Add("Sprite_Sickler_1_3", Sprite_Sickler_1_3);
        HS_Sprite.Add("Sprite_Sickler_1_4", Sprite_Sickler_1_4);
        HS_Sprite.Add("Sprite_Sickler_1_5", Sprite_Sickler_1_5);
        HS_Sprite.Add("Sprite_Sickler_1_6", Sprite_Sickler_1_6);
        HS_Sprite.Add("Sprite_Sickler_1_7", Sprite_Sickler_1_7);
        HS_Sprite.Add("Sprite_Sickler_1_8", Sprite_Sickler_1_8);
        HS_Sprite.Add("Sprite_Sickler_1_9", Sprite_Sickler_1_9);
        HS_Sprite.Add("Sprite_Sickler_1_10", Sprite_Sickler_1_10);

        // Grade 1 : Axer
        HS_Sprite.Add("Sprite_Axer_1_1", Sprite_Axer_1_1);
        HS_Sprite.Add("Sprite_Axer_1_2", Sprite_Axer_1_2);
        HS_Sprite.Add("Sprite_Axer_1_3", Sprite_Axer_1_3);
        HS_Sprite.Add("Sprite_Axer_1_4", Sprite_Axer_1_4);
        HS_Sprite.Add("Sprite_Axer_1_5", Sprite_Axer_1_5);
        HS_Sprite.Add("Sprite_Axer_1_6", Sprite_Axer_1_6);
        HS_Sprite.Add("Sprite_Axer_1_7", Sprite_Axer_1_7);
        HS_Sprite.Add("Sprite_Axer_1_8", Sprite_Axer_1_8);
        HS_Sprite.Add("Sprite_Axer_1_9", Sprite_Axer_1_9);
        HS_Sprite.Add("Sprite_Axer_1_10", Sprite_Axer_1_10);

        // Grade 1 : Wizard
        HS_Sprite.Add("Sprite_Wizard_1_1", Sprite_Wizard_1_1);
        HS_Sprite.Add("Sprite_Wizard_1_2", Sprite_Wizard_1_2);
        HS_Sprite.Add("Sprite_Wizard_1_3", Sprite_Wizard_1_3);
        HS_Sprite.Add("Sprite_Wizard_1_4", Sprite_Wizard_1_4);
        HS_Sprite.Add("Sprite_Wizard_1_5", Sprite_Wizard_1_5);
        HS_Sprite.Add("Sprite_Wizard_1_6", Sprite_Wizard_1_6);
        HS_Sprite.Add("Sprite_Wizard_1_7", Sprite_Wizard_1_7);
        HS_Sprite.Add("Sprite_Wizard_1_8", Sprite_Wizard_1_8);
        HS_Sprite.Add("Sprite_Wizard_1_9", Sprite_Wizard_1_9);
        HS_Sprite.Add("Sprite_Wizard_1_10", Sprite_Wizard_1_10);

        // Grade 1 : Icer
        HS_Sprite.Add("Sprite_Icer_1_1", Sprite_Icer_1_1);
        HS_Sprite.Add("Sprite_Icer_1_2", Sprite_Icer_1_2);
        HS_Sprite.Add("Sprite_Icer_1_3", Sprite_Icer_1_3);
        HS_Sprite.Add("Sprite_Icer_1_4", Sprite_Icer_1_4);
        HS_Sprite.Add("Sprite_Icer_1_5", Sprite_Icer_1_5);
        HS_Sprite.Add("Sprite_Icer_1_6", Sprite_Icer_1_6);
        HS_Sprite.Add("Sprite_Icer_1_7", Sprite_Icer_1_7);
        HS_Sprite.Add("Sprite_Icer_1_8", Sprite_Icer_1_8);
        HS_Sprite.Add("Sprite_Icer_1_9", Sprite_Icer_1_9);
        HS_Sprite.Add("Sprite_Icer_1_10", Sprite_Icer_1_10);

        // Grade 1 : Ninja
        HS_Sprite.Add("Sprite_Ninja_1_1", Sprite_Ninja_1_1);
        HS_Sprite.Add("Sprite_Ninja_1_2", Sprite_Ninja_1_2);
        HS_Sprite.Add("Sprite_Ninja_1_3", Sprite_Ninja_1_3);
        HS_Sprite.Add("Sprite_Ninja_1_4", Sprite_Ninja_1_4);
        HS_Sprite.Add("Sprite_Ninja_1_5", Sprite_Ninja_1_5);
        HS_Sprite.Add("Sprite_Ninja_1_6", Sprite_Ninja_1_6);
        HS_Sprite.Add("Sprite_Ninja_1_7", Sprite_Ninja_1_7);
        HS_Sprite.Add("Sprite_Ninja_1_8", Sprite_Ninja_1_8);
        HS_Sprite.Add("Sprite_Ninja_1_9", Sprite_Ninja_1_9);
        HS_Sprite.Add("Sprite_Ninja_1_10", Sprite_Ninja_1_10);

        // Grade 1 : Hunter
        HS_Sprite.Add("Sprite_Hunter_1_1", Sprite_Hunter_1_1);
        HS_Sprite.Add("Sprite_Hunter_1_2", Sprite_Hunter_1_2);
        HS_Sprite.Add("Sprite_Hunter_1_3", Sprite_Hunter_1_3);
        HS_Sprite.Add("Sprite_Hunter_1_4", Sprite_Hunter_1_4);
        HS_Sprite.Add("Sprite_Hunter_1_5", Sprite_Hunter_1_5);
        HS_Sprite.Add("Sprite_Hunter_1_6", Sprite_Hunter_1_6);
        HS_Sprite.Add("Sprite_Hunter_1_7", Sprite_Hunter_1_7);
        HS_Sprite.Add("Sprite_Hunter_1_8", Sprite_Hunter_1_8);
        HS_Sprite.Add("Sprite_Hunter_1_9", Sprite_Hunter_1_9);
        HS_Sprite.Add("Sprite_Hunter_1_10", Sprite_Hunter_1_10);

        // Badge
        HS_Sprite.Add("Sprite_Badge_1", Sprite_Badge_1);
        HS_Sprite.Add("Sprite_Badge_2", Sprite_Badge_2);
        HS_Sprite.Add("Sprite_Badge_3", Sprite_Badge_3);
        HS_Sprite.Add("Sprite_Badge_4", Sprite_Badge_4);
        HS_Sprite.Add("Sprite_Badge_5", Sprite_Badge_5);
        HS_Sprite.Add("Sprite_Badge_6", Sprite_Badge_6);
        HS_Sprite.Add("Sprite_Badge_7", Sprite_Badge_7);
        HS_Sprite.Add("Sprite_Badge_8", Sprite_Badge_8);
        HS_Sprite.Add("Sprite_Badge_9", Sprite_Badge_9);
        HS_Sprite.Add("Sprite_Badge_10", Sprite_Badge_10);
        HS_Sprite.Add("Sprite_Badge_11", Sprite_Badge_11);
        HS_Sprite.Add("Sprite_Badge_12", Sprite_Badge_12);
        HS_Sprite.Add("Sprite_Badge_13", Sprite_Badge_13);
        HS_Sprite.Add("Sprite_Badge_14", Sprite_Badge_14);
        HS_Sprite.Add("Sprite_Badge_15", Sprite_Badge_15);
        HS_Sprite.Add("Sprite_Badge_16", Sprite_Badge_16);
        HS_Sprite.Add("Sprite_Badge_17", Sprite_Badge_17);
        HS_Sprite.Add("Sprite_Badge_18", Sprite_Badge_18);
        HS_Sprite.Add("Sprite_Badge_19", Sprite_Badge_19);
        HS_Sprite.Add("Sprite_Badge_20", Sprite_Badge_20);
        HS_Sprite.Add("Sprite_Badge_21", Sprite_Badge_21);
        HS_Sprite.Add("Sprite_Badge_22", Sprite_Badge_22);
        HS_Sprite.Add("Sprite_Badge_23", Sprite_Badge_23);
        HS_Sprite.Add("Sprite_Badge_24", Sprite_Badge_24);
        HS_Sprite.Add("Sprite_Badge_25", Sprite_Badge_25);

        // Single diamond sprite, used both by the guaranteed drop for Enemy_God_No 1000 and by the
        // random diamond band.
        HS_Sprite.Add("Sprite_Diamond", Sprite_Diamond);

        // God
        HS_Sprite.Add("Sprite_God_Item_a_1", DPMC.God_Item_a_1);
        HS_Sprite.Add("Sprite_God_Item_b_1", DPMC.God_Item_b_1);
        HS_Sprite.Add("Sprite_God_Item_c_1", DPMC.God_Item_c_1);
        HS_Sprite.Add("Sprite_God_Item_d_1", DPMC.God_Item_d_1);
        HS_Sprite.Add("Sprite_God_Item_e_1", DPMC.God_Item_e_1);
        HS_Sprite.Add("Sprite_God_Item_a_2", DPMC.God_Item_a_2);
        HS_Sprite.Add("Sprite_God_Item_b_2", DPMC.God_Item_b_2);
        HS_Sprite.Add("Sprite_God_Item_c_2", DPMC.God_Item_c_2);
        HS_Sprite.Add("Sprite_God_Item_d_2", DPMC.God_Item_d_2);
        HS_Sprite.Add("Sprite_God_Item_e_2", DPMC.God_Item_e_2);
        HS_Sprite.Add("Sprite_God_Item_a_3", DPMC.God_Item_a_3);
        HS_Sprite.Add("Sprite_God_Item_b_3", DPMC.God_Item_b_3);
        HS_Sprite.Add("Sprite_God_Item_c_3", DPMC.God_Item_c_3);
        HS_Sprite.Add("Sprite_God_Item_d_3", DPMC.God_Item_d_3);
        HS_Sprite.Add("Sprite_God_Item_e_3", DPMC.God_Item_e_3);
        HS_Sprite.Add("Sprite_God_Item_a_4", DPMC.God_Item_a_4);
        HS_Sprite.Add("Sprite_God_Item_b_4", DPMC.God_Item_b_4);
        HS_Sprite.Add("Sprite_God_Item_c_4", DPMC.God_Item_c_4);
        HS_Sprite.Add("Sprite_God_Item_d_4", DPMC.God_Item_d_4);
        HS_Sprite.Add("Sprite_God_Item_e_4", DPMC.God_Item_e_4);
        HS_Sprite.Add("Sprite_God_Item_a_5", DPMC.God_Item_a_5);
        HS_Sprite.Add("Sprite_God_Item_b_5", DPMC.God_Item_b_5);
        HS_Sprite.Add("Sprite_God_Item_c_5", DPMC.God_Item_c_5);
        HS_Sprite.Add("Sprite_God_Item_d_5", DPMC.God_Item_d_5);
        HS_Sprite.Add("Sprite_God_Item_e_5", DPMC.God_Item_e_5);
        HS_Sprite.Add("Sprite_God_Item_a_6", DPMC.God_Item_a_6);
        HS_Sprite.Add("Sprite_God_Item_b_6", DPMC.God_Item_b_6);
        HS_Sprite.Add("Sprite_God_Item_c_6", DPMC.God_Item_c_6);
        HS_Sprite.Add("Sprite_God_Item_d_6", DPMC.God_Item_d_6);
        HS_Sprite.Add("Sprite_God_Item_e_6", DPMC.God_Item_e_6);
        HS_Sprite.Add("Sprite_God_Item_a_7", DPMC.God_Item_a_7);
        HS_Sprite.Add("Sprite_God_Item_b_7", DPMC.God_Item_b_7);
        HS_Sprite.Add("Sprite_God_Item_c_7", DPMC.God_Item_c_7);
        HS_Sprite.Add("Sprite_God_Item_d_7", DPMC.God_Item_d_7);
        HS_Sprite.Add("Sprite_God_Item_e_7", DPMC.God_Item_e_7);
        HS_Sprite.Add("Sprite_God_Item_a_8", DPMC.God_Item_a_8);
        HS_Sprite.Add("Sprite_God_Item_b_8", DPMC.God_Item_b_8);
        HS_Sprite.Add("Sprite_God_Item_c_8", DPMC.God_Item_c_8);
        HS_Sprite.Add("Sprite_God_Item_d_8", DPMC.God_Item_d_8);
        HS_Sprite.Add("Sprite_God_Item_e_8", DPMC.God_Item_e_8);
        HS_Sprite.Add("Sprite_God_Item_a_9", DPMC.God_Item_a_9);
        HS_Sprite.Add("Sprite_God_Item_b_9", DPMC.God_Item_b_9);
        HS_Sprite.Add("Sprite_God_Item_c_9", DPMC.God_Item_c_9);
        HS_Sprite.Add("Sprite_God_Item_d_9", DPMC.God_Item_d_9);
        HS_Sprite.Add("Sprite_God_Item_e_9", DPMC.God_Item_e_9);
        HS_Sprite.Add("Sprite_God_Item_a_10", DPMC.God_Item_a_10);
        HS_Sprite.Add("Sprite_God_Item_b_10", DPMC.God_Item_b_10);
        HS_Sprite.Add("Sprite_God_Item_c_10", DPMC.God_Item_c_10);
        HS_Sprite.Add("Sprite_God_Item_d_10", DPMC.God_Item_d_10);
        HS_Sprite.Add("Sprite_God_Item_e_10", DPMC.God_Item_e_10);
        HS_Sprite.Add("Sprite_God_Item_a_11", DPMC.God_Item_a_11);
        HS_Sprite.Add("Sprite_God_Item_b_11", DPMC.God_Item_b_11);
        HS_Sprite.Add("Sprite_God_Item_c_11", DPMC.God_Item_c_11);
        HS_Sprite.Add("Sprite_God_Item_d_11", DPMC.God_Item_d_11);
        HS_Sprite.Add("Sprite_God_Item_e_11", DPMC.God_Item_e_11);
        HS_Sprite.Add("Sprite_God_Item_a_12", DPMC.God_Item_a_12);
        HS_Sprite.Add("Sprite_God_Item_b_12", DPMC.God_Item_b_12);
        HS_Sprite.Add("Sprite_God_Item_c_12", DPMC.God_Item_c_12);
        HS_Sprite.Add("Sprite_God_Item_d_12", DPMC.God_Item_d_12);
        HS_Sprite.Add("Sprite_God_Item_e_12", DPMC.God_Item_e_12);
        HS_Sprite.Add("Sprite_God_Item_a_13", DPMC.God_Item_a_13);
        HS_Sprite.Add("Sprite_God_Item_b_13", DPMC.God_Item_b_13);
        HS_Sprite.Add("Sprite_God_Item_c_13", DPMC.God_Item_c_13);
        HS_Sprite.Add("Sprite_God_Item_d_13", DPMC.God_Item_d_13);
        HS_Sprite.Add("Sprite_God_Item_e_13", DPMC.God_Item_e_13);
        HS_Sprite.Add("Sprite_God_Item_a_14", DPMC.God_Item_a_14);
        HS_Sprite.Add("Sprite_God_Item_b_14", DPMC.God_Item_b_14);
        HS_Sprite.Add("Sprite_God_Item_c_14", DPMC.God_Item_c_14);
        HS_Sprite.Add("Sprite_God_Item_d_14", DPMC.God_Item_d_14);
        HS_Sprite.Add("Sprite_God_Item_e_14", DPMC.God_Item_e_14);
        HS_Sprite.Add("Sprite_God_Item_a_15", DPMC.God_Item_a_15);
        HS_Sprite.Add("Sprite_God_Item_b_15", DPMC.God_Item_b_15);
        HS_Sprite.Add("Sprite_God_Item_c_15", DPMC.God_Item_c_15);
        HS_Sprite.Add("Sprite_God_Item_d_15", DPMC.God_Item_d_15);
        HS_Sprite.Add("Sprite_God_Item_e_15", DPMC.God_Item_e_15);
        HS_Sprite.Add("Sprite_God_Item_a_16", DPMC.God_Item_a_16);
        HS_Sprite.Add("Sprite_God_Item_b_16", DPMC.God_Item_b_16);
        HS_Sprite.Add("Sprite_God_Item_c_16", DPMC.God_Item_c_16);
        HS_Sprite.Add("Sprite_God_Item_d_16", DPMC.God_Item_d_16);
        HS_Sprite.Add("Sprite_God_Item_e_16", DPMC.God_Item_e_16);
        HS_Sprite.Add("Sprite_God_Item_a_17", DPMC.God_Item_a_17);
        HS_Sprite.Add("Sprite_God_Item_b_17", DPMC.God_Item_b_17);
        HS_Sprite.Add("Sprite_God_Item_c_17", DPMC.God_Item_c_17);
        HS_Sprite.Add("Sprite_God_Item_d_17", DPMC.God_Item_d_17);
        HS_Sprite.Add("Sprite_God_Item_e_17", DPMC.God_Item_e_17);
        HS_Sprite.Add("Sprite_God_Item_a_18", DPMC.God_Item_a_18);
        HS_Sprite.Add("Sprite_God_Item_b_18", DPMC.God_Item_b_18);
        HS_Sprite.Add("Sprite_God_Item_c_18", DPMC.God_Item_c_18);
        HS_Sprite.Add("Sprite_God_Item_d_18", DPMC.God_Item_d_18);
        HS_Sprite.Add("Sprite_God_Item_e_18", DPMC.God_Item_e_18);
        HS_Sprite.Add("Sprite_God_Item_a_19", DPMC.God_Item_a_19);
        HS_Sprite.Add("Sprite_God_Item_b_19", DPMC.God_Item_b_19);
        HS_Sprite.Add("Sprite_God_Item_c_19", DPMC.God_Item_c_19);
        HS_Sprite.Add("Sprite_God_Item_d_19", DPMC.God_Item_d_19);
        HS_Sprite.Add("Sprite_God_Item_e_19", DPMC.God_Item_e_19);
        HS_Sprite.Add("Sprite_God_Item_a_20", DPMC.God_Item_a_20);
        HS_Sprite.Add("Sprite_God_Item_b_20", DPMC.God_Item_b_20);
        HS_Sprite.Add("Sprite_God_Item_c_20", DPMC.God_Item_c_20);
        HS_Sprite.Add("Sprite_God_Item_d_20", DPMC.God_Item_d_20);
        HS_Sprite.Add("Sprite_God_Item_e_20", DPMC.God_Item_e_20);
        HS_Sprite.Add("Sprite_God_Item_a_21", DPMC.God_Item_a_21);
        HS_Sprite.Add("Sprite_God_Item_b_21", DPMC.God_Item_b_21);
        HS_Sprite.Add("Sprite_God_Item_c_21", DPMC.God_Item_c_21);
        HS_Sprite.Add("Sprite_God_Item_d_21", DPMC.God_Item_d_21);
        HS_Sprite.Add("Sprite_God_Item_e_21", DPMC.God_Item_e_21);
        HS_Sprite.Add("Sprite_God_Item_a_22", DPMC.God_Item_a_22);
        HS_Sprite.Add("Sprite_God_Item_b_22", DPMC.God_Item_b_22);
        HS_Sprite.Add("Sprite_God_Item_c_22", DPMC.God_Item_c_22);
        HS_Sprite.Add("Sprite_God_Item_d_22", DPMC.God_Item_d_22);
        HS_Sprite.Add("Sprite_God_Item_e_22", DPMC.God_Item_e_22);
        HS_Sprite.Add("Sprite_God_Item_a_23", DPMC.God_Item_a_23);
        HS_Sprite.Add("Sprite_God_Item_b_23", DPMC.God_Item_b_23);
        HS_Sprite.Add("Sprite_God_Item_c_23", DPMC.God_Item_c_23);
        HS_Sprite.Add("Sprite_God_Item_d_23", DPMC.God_Item_d_23);
        HS_Sprite.Add("Sprite_God_Item_e_23", DPMC.God_Item_e_23);
        HS_Sprite.Add("Sprite_God_Item_a_24", DPMC.God_Item_a_24);
        HS_Sprite.Add("Sprite_God_Item_b_24", DPMC.God_Item_b_24);
        HS_Sprite.Add("Sprite_God_Item_c_24", DPMC.God_Item_c_24);
        HS_Sprite.Add("Sprite_God_Item_d_24", DPMC.God_Item_d_24);
        HS_Sprite.Add("Sprite_God_Item_e_24", DPMC.God_Item_e_24);
        HS_Sprite.Add("Sprite_God_Item_a_25", DPMC.God_Item_a_25);
        HS_Sprite.Add("Sprite_God_Item_b_25", DPMC.God_Item_b_25);
        HS_Sprite.Add("Sprite_God_Item_c_25", DPMC.God_Item_c_25);
        HS_Sprite.Add("Sprite_God_Item_d_25", DPMC.God_Item_d_25);
        HS_Sprite.Add("Sprite_God_Item_e_25", DPMC.God_Item_e_25);
        HS_Sprite.Add("Sprite_God_Item_a_26", DPMC.God_Item_a_26);
        HS_Sprite.Add("Sprite_God_Item_b_26", DPMC.God_Item_b_26);
        HS_Sprite.Add("Sprite_God_Item_c_26", DPMC.God_Item_c_26);
        HS_Sprite.Add("Sprite_God_Item_d_26", DPMC.God_Item_d_26);
        HS_Sprite.Add("Sprite_God_Item_e_26", DPMC.God_Item_e_26);
        HS_Sprite.Add("Sprite_God_Item_a_27", DPMC.God_Item_a_27);
        HS_Sprite.Add("Sprite_God_Item_b_27", DPMC.God_Item_b_27);
        HS_Sprite.Add("Sprite_God_Item_c_27", DPMC.God_Item_c_27);
        HS_Sprite.Add("Sprite_God_Item_d_27", DPMC.God_Item_d_27);
        HS_Sprite.Add("Sprite_God_Item_e_27", DPMC.God_Item_e_27);
        HS_Sprite.Add("Sprite_God_Item_a_28", DPMC.God_Item_a_28);
        HS_Sprite.Add("Sprite_God_Item_b_28", DPMC.God_Item_b_28);
        HS_Sprite.Add("Sprite_God_Item_c_28", DPMC.God_Item_c_28);
        HS_Sprite.Add("Sprite_God_Item_d_28", DPMC.God_Item_d_28);
        HS_Sprite.Add("Sprite_God_Item_e_28", DPMC.God_Item_e_28);
        HS_Sprite.Add("Sprite_God_Item_a_29", DPMC.God_Item_a_29);
        HS_Sprite.Add("Sprite_God_Item_b_29", DPMC.God_Item_b_29);
        HS_Sprite.Add("Sprite_God_Item_c_29", DPMC.God_Item_c_29);
        HS_Sprite.Add("Sprite_God_Item_d_29", DPMC.God_Item_d_29);
        HS_Sprite.Add("Sprite_God_Item_e_29", DPMC.God_Item_e_29);
        HS_Sprite.Add("Sprite_God_Item_a_30", DPMC.God_Item_a_30);
        HS_Sprite.Add("Sprite_God_Item_b_30", DPMC.God_Item_b_30);
        HS_Sprite.Add("Sprite_God_Item_c_30", DPMC.God_Item_c_30);
        HS_Sprite.Add("Sprite_God_Item_d_30", DPMC.God_Item_d_30);
        HS_Sprite.Add("Sprite_God_Item_e_30", DPMC.God_Item_e_30);
        HS_Sprite.Add("Sprite_God_Item_a_31", DPMC.God_Item_a_31);
        HS_Sprite.Add("Sprite_God_Item_b_31", DPMC.God_Item_b_31);
        HS_Sprite.Add("Sprite_God_Item_c_31", DPMC.God_Item_c_31);
        HS_Sprite.Add("Sprite_God_Item_d_31", DPMC.God_Item_d_31);
        HS_Sprite.Add("Sprite_God_Item_e_31", DPMC.God_Item_e_31);
        HS_Sprite.Add("Sprite_God_Item_a_32", DPMC.God_Item_a_32);
        HS_Sprite.Add("Sprite_God_Item_b_32", DPMC.God_Item_b_32);
        HS_Sprite.Add("Sprite_God_Item_c_32", DPMC.God_Item_c_32);
        HS_Sprite.Add("Sprite_God_Item_d_32", DPMC.God_Item_d_32);
        HS_Sprite.Add("Sprite_God_Item_e_32", DPMC.God_Item_e_32);
        HS_Sprite.Add("Sprite_God_Item_a_33", DPMC.God_Item_a_33);
        HS_Sprite.Add("Sprite_God_Item_b_33", DPMC.God_Item_b_33);
        HS_Sprite.Add("Sprite_God_Item_c_33", DPMC.God_Item_c_33);
        HS_Sprite.Add("Sprite_God_Item_d_33", DPMC.God_Item_d_33);
        HS_Sprite.Add("Sprite_God_Item_e_33", DPMC.God_Item_e_33);
        HS_Sprite.Add("Sprite_God_Item_a_34", DPMC.God_Item_a_34);
        HS_Sprite.Add("Sprite_God_Item_b_34", DPMC.God_Item_b_34);
        HS_Sprite.Add("Sprite_God_Item_c_34", DPMC.God_Item_c_34);
        HS_Sprite.Add("Sprite_God_Item_d_34", DPMC.God_Item_d_34);
        HS_Sprite.Add("Sprite_God_Item_e_34", DPMC.God_Item_e_34);
        HS_Sprite.Add("Sprite_God_Item_a_35", DPMC.God_Item_a_35);
        HS_Sprite.Add("Sprite_God_Item_b_35", DPMC.God_Item_b_35);
        HS_Sprite.Add("Sprite_God_Item_c_35", DPMC.God_Item_c_35);
        HS_Sprite.Add("Sprite_God_Item_d_35", DPMC.God_Item_d_35);
        HS_Sprite.Add("Sprite_God_Item_e_35", DPMC.God_Item_e_35);
        HS_Sprite.Add("Sprite_God_Item_a_36", DPMC.God_Item_a_36);
        HS_Sprite.Add("Sprite_God_Item_b_36", DPMC.God_Item_b_36);
        HS_Sprite.Add("Sprite_God_Item_c_36", DPMC.God_Item_c_36);
        HS_Sprite.Add("Sprite_God_Item_d_36", DPMC.God_Item_d_36);
        HS_Sprite.Add("Sprite_God_Item_e_36", DPMC.God_Item_e_36);
        HS_Sprite.Add("Sprite_God_Item_a_37", DPMC.God_Item_a_37);
        HS_Sprite.Add("Sprite_God_Item_b_37", DPMC.God_Item_b_37);
        HS_Sprite.Add("Sprite_God_Item_c_37", DPMC.God_Item_c_37);
        HS_Sprite.Add("Sprite_God_Item_d_37", DPMC.God_Item_d_37);
        HS_Sprite.Add("Sprite_God_Item_e_37", DPMC.God_Item_e_37);
        HS_Sprite.Add("Sprite_God_Item_a_38", DPMC.God_Item_a_38);
        HS_Sprite.Add("Sprite_God_Item_b_38", DPMC.God_Item_b_38);
        HS_Sprite.Add("Sprite_God_Item_c_38", DPMC.God_Item_c_38);
        HS_Sprite.Add("Sprite_God_Item_d_38", DPMC.God_Item_d_38);
        HS_Sprite.Add("Sprite_God_Item_e_38", DPMC.God_Item_e_38);
        HS_Sprite.Add("Sprite_God_Item_a_39", DPMC.God_Item_a_39);
        HS_Sprite.Add("Sprite_God_Item_b_39", DPMC.God_Item_b_39);
        HS_Sprite.Add("Sprite_God_Item_c_39", DPMC.God_Item_c_39);
        HS_Sprite.Add("Sprite_God_Item_d_39", DPMC.God_Item_d_39);
        HS_Sprite.Add("Sprite_God_Item_e_39", DPMC.God_Item_e_39);
        HS_Sprite.Add("Sprite_God_Item_a_40", DPMC.God_Item_a_40);
        HS_Sprite.Add("Sprite_God_Item_b_40", DPMC.God_Item_b_40);
        HS_Sprite.Add("Sprite_God_Item_c_40", DPMC.God_Item_c_40);
        HS_Sprite.Add("Sprite_God_Item_d_40", DPMC.God_Item_d_40);
        HS_Sprite.Add("Sprite_God_Item_e_40", DPMC.God_Item_e_40);
        HS_Sprite.Add("Sprite_God_Item_a_41", DPMC.God_Item_a_41);
        HS_Sprite.Add("Sprite_God_Item_b_41", DPMC.God_Item_b_41);
        HS_Sprite.Add("Sprite_God_Item_c_41", DPMC.God_Item_c_41);
        HS_Sprite.Add("Sprite_God_Item_d_41", DPMC.God_Item_d_41);
        HS_Sprite.Add("Sprite_God_Item_e_41", DPMC.God_Item_e_41);
        HS_Sprite.Add("Sprite_God_Item_a_42", DPMC.God_Item_a_42);
        HS_Sprite.Add("Sprite_God_Item_b_42", DPMC.God_Item_b_42);
        HS_Sprite.Add("Sprite_God_Item_c_42", DPMC.God_Item_c_42);
        HS_Sprite.Add("Sprite_God_Item_d_42", DPMC.God_Item_d_42);
        HS_Sprite.Add("Sprite_God_Item_e_42", DPMC.God_Item_e_42);
        HS_Sprite.Add("Sprite_God_Item_a_43", DPMC.God_Item_a_43);
        HS_Sprite.Add("Sprite_God_Item_b_43", DPMC.God_Item_b_43);
        HS_Sprite.Add("Sprite_God_Item_c_43", DPMC.God_Item_c_43);
        HS_Sprite.Add("Sprite_God_Item_d_43", DPMC.God_Item_d_43);
        HS_Sprite.Add("Sprite_God_Item_e_43", DPMC.God_Item_e_43);
        HS_Sprite.Add("Sprite_God_Item_a_44", DPMC.God_Item_a_44);
        HS_Sprite.Add("Sprite_God_Item_b_44", DPMC.God_Item_b_44);
        HS_Sprite.Add("Sprite_God_Item_c_44", DPMC.God_Item_c_44);
        HS_Sprite.Add("Sprite_God_Item_d_44", DPMC.God_Item_d_44);
        HS_Sprite.Add("Sprite_God_Item_e_44", DPMC.God_Item_e_44);
        HS_Sprite.Add("Sprite_God_Item_a_45", DPMC.God_Item_a_45);
        HS_Sprite.Add("Sprite_God_Item_b_45", DPMC.God_Item_b_45);
        HS_Sprite.Add("Sprite_God_Item_c_45", DPMC.God_Item_c_45);
        HS_Sprite.Add("Sprite_God_Item_d_45", DPMC.God_Item_d_45);
        HS_Sprite.Add("Sprite_God_Item_e_45", DPMC.God_Item_e_45);
        HS_Sprite.Add("Sprite_God_Item_a_46", DPMC.God_Item_a_46);
        HS_Sprite.Add("Sprite_God_Item_b_46", DPMC.God_Item_b_46);
        HS_Sprite.Add("Sprite_God_Item_c_46", DPMC.God_Item_c_46);
        HS_Sprite.Add("Sprite_God_Item_d_46", DPMC.God_Item_d_46);
        HS_Sprite.Add("Sprite_God_Item_e_46", DPMC.God_Item_e_46);
        HS_Sprite.Add("Sprite_God_Item_a_47", DPMC.God_Item_a_47);
        HS_Sprite.Add("Sprite_God_Item_b_47", DPMC.God_Item_b_47);
        HS_Sprite.Add("Sprite_God_Item_c_47", DPMC.God_Item_c_47);
        HS_Sprite.Add("Sprite_God_Item_d_47", DPMC.God_Item_d_47);
        HS_Sprite.Add("Sprite_God_Item_e_47", DPMC.God_Item_e_47);
        HS_Sprite.Add("Sprite_God_Item_a_48", DPMC.God_Item_a_48);
        HS_Sprite.Add("Sprite_God_Item_b_48", DPMC.God_Item_b_48);
        HS_Sprite.Add("Sprite_God_Item_c_48", DPMC.God_Item_c_48);
        HS_Sprite.Add("Sprite_God_Item_d_48", DPMC.God_Item_d_48);
        HS_Sprite.Add("Sprite_God_Item_e_48", DPMC.God_Item_e_48);
        HS_Sprite.Add("Sprite_God_Item_a_49", DPMC.God_Item_a_49);
        HS_Sprite.Add("Sprite_God_Item_b_49", DPMC.God_Item_b_49);
        HS_Sprite.Add("Sprite_God_Item_c_49", DPMC.God_Item_c_49);
        HS_Sprite.Add("Sprite_God_Item_d_49", DPMC.God_Item_d_49);
        HS_Sprite.Add("Sprite_God_Item_e_49", DPMC.God_Item_e_49);
        HS_Sprite.Add("Sprite_God_Item_a_50", DPMC.God_Item_a_50);
        HS_Sprite.Add("Sprite_God_Item_b_50", DPMC.God_Item_b_50);
        HS_Sprite.Add("Sprite_God_Item_c_50", DPMC.God_Item_c_50);
        HS_Sprite.Add("Sprite_God_Item_d_50", DPMC.God_Item_d_50);
        HS_Sprite.Add("Sprite_God_Item_e_50", DPMC.God_Item_e_50);
        HS_Sprite.Add("Sprite_God_Item_a_51", DPMC.God_Item_a_51);
        HS_Sprite.Add("Sprite_God_Item_b_51", DPMC.God_Item_b_51);
        HS_Sprite.Add("Sprite_God_Item_c_51", DPMC.God_Item_c_51);
        HS_Sprite.Add("Sprite_God_Item_d_51", DPMC.God_Item_d_51);
        HS_Sprite.Add("Sprite_God_Item_e_51", DPMC.God_Item_e_51);
        HS_Sprite.Add("Sprite_God_Item_a_52", DPMC.God_Item_a_52);
        HS_Sprite.Add("Sprite_God_Item_b_52", DPMC.God_Item_b_52);
        HS_Sprite.Add("Sprite_God_Item_c_52", DPMC.God_Item_c_52);
        HS_Sprite.Add("Sprite_God_Item_d_52", DPMC.God_Item_d_52);
        HS_Sprite.Add("Sprite_God_Item_e_52", DPMC.God_Item_e_52);
        HS_Sprite.Add("Sprite_God_Item_a_53", DPMC.God_Item_a_53);
        HS_Sprite.Add("Sprite_God_Item_b_53", DPMC.God_Item_b_53);
        HS_Sprite.Add("Sprite_God_Item_c_53", DPMC.God_Item_c_53);
        HS_Sprite.Add("Sprite_God_Item_d_53", DPMC.God_Item_d_53);
        HS_Sprite.Add("Sprite_God_Item_e_53", DPMC.God_Item_e_53);
        HS_Sprite.Add("Sprite_God_Item_a_54", DPMC.God_Item_a_54);
        HS_Sprite.Add("Sprite_God_Item_b_54", DPMC.God_Item_b_54);
        HS_Sprite.Add("Sprite_God_Item_c_54", DPMC.God_Item_c_54);
        HS_Sprite.Add("Sprite_God_Item_d_54", DPMC.God_Item_d_54);
        HS_Sprite.Add("Sprite_God_Item_e_54", DPMC.God_Item_e_54);
        HS_Sprite.Add("Sprite_God_Item_a_55", DPMC.God_Item_a_55);
        HS_Sprite.Add("Sprite_God_Item_b_55", DPMC.God_Item_b_55);
        HS_Sprite.Add("Sprite_God_Item_c_55", DPMC.God_Item_c_55);
        HS_Sprite.Add("Sprite_God_Item_d_55", DPMC.God_Item_d_55);
        HS_Sprite.Add("Sprite_God_Item_e_55", DPMC.God_Item_e_55);
        HS_Sprite.Add("Sprite_God_Item_a_56", DPMC.God_Item_a_56);
        HS_Sprite.Add("Sprite_God_Item_b_56", DPMC.God_Item_b_56);
        HS_Sprite.Add("Sprite_God_Item_c_56", DPMC.God_Item_c_56);
        HS_Sprite.Add("Sprite_God_Item_d_56", DPMC.God_Item_d_56);
        HS_Sprite.Add("Sprite_God_Item_e_56", DPMC.God_Item_e_56);
        HS_Sprite.Add("Sprite_God_Item_a_57", DPMC.God_Item_a_57);
        HS_Sprite.Add("Sprite_God_Item_b_57", DPMC.God_Item_b_57);
        HS_Sprite.Add("Sprite_God_Item_c_57", DPMC.God_Item_c_57);
        HS_Sprite.Add("Sprite_God_Item_d_57", DPMC.God_Item_d_57);
        HS_Sprite.Add("Sprite_God_Item_e_57", DPMC.God_Item_e_57);
        HS_Sprite.Add("Sprite_God_Item_a_58", DPMC.God_Item_a_58);
        HS_Sprite.Add("Sprite_God_Item_b_58", DPMC.God_Item_b_58);
        HS_Sprite.Add("Sprite_God_Item_c_58", DPMC.God_Item_c_58);
        HS_Sprite.Add("Sprite_God_Item_d_58", DPMC.God_Item_d_58);
        HS_Sprite.Add("Sprite_God_Item_e_58", DPMC.God_Item_e_58);
        HS_Sprite.Add("Sprite_God_Item_a_59", DPMC.God_Item_a_59);
        HS_Sprite.Add("Sprite_God_Item_b_59", DPMC.God_Item_b_59);
        HS_Sprite.Add("Sprite_God_Item_c_59", DPMC.God_Item_c_59);
        HS_Sprite.Add("Sprite_God_Item_d_59", DPMC.God_Item_d_59);
        HS_Sprite.Add("Sprite_God_Item_e_59", DPMC.God_Item_e_59);
        HS_Sprite.Add("Sprite_God_Item_a_60", DPMC.God_Item_a_60);
        HS_Sprite.Add("Sprite_God_Item_b_60", DPMC.God_Item_b_60);
        HS_Sprite.Add("Sprite_God_Item_c_60", DPMC.God_Item_c_60);
        HS_Sprite.Add("Sprite_God_Item_d_60", DPMC.God_Item_d_60);
        HS_Sprite.Add("Sprite_God_Item_e_60", DPMC.God_Item_e_60);
        HS_Sprite.Add("Sprite_God_Item_a_61", DPMC.God_Item_a_61);
        HS_Sprite.Add("Sprite_God_Item_b_61", DPMC.God_Item_b_61);
        HS_Sprite.Add("Sprite_God_Item_c_61", DPMC.God_Item_c_61);
        HS_Sprite.Add("Sprite_God_Item_d_61", DPMC.God_Item_d_61);
        HS_Sprite.Add("Sprite_God_Item_e_61", DPMC.God_Item_e_61);
    }

    /// <summary>
    /// Coroutine that decides and plays one reward for a drop at DropPosition. It branches first on
    /// STC.Enemy_God_No and then on the PlayType string in ObscuredPrefs. 'Control' and 'Auto' roll
    /// for weapons, badges and diamonds, 'Relay' starts two independent god-item rolls, and any
    /// other PlayType drops nothing. In each branch the reward is saved before the item object is
    /// spawned, so the saved state does not depend on the animation finishing.
    /// </summary>
    IEnumerator ItemDrop(Vector3 DropPosition)
    {
        // A value of exactly 1000 bypasses the PlayType checks, the stage and Level conditions and
        // every random roll.
        if (STC.Enemy_God_No.Equals(1000))
        {
            // Static result field that other code reads to report what this stage yielded; it is
            // set before the gem count changes.
            Data_Manager_Cntr.StageGetItem = "Diamond";

            // Adds one to the saved gem total by reading the current value and writing it back
            // through ObscuredPrefs.
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 1);

            // Diamond Drop
            GameObject DropItem = (GameObject)Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
            // Loads the shared Item prefab from Resources and swaps in the sprite, so one prefab
            // serves every drop type. The prefab therefore needs both a SpriteRenderer and a
            // Rigidbody2D, since each branch uses both.
            DropItem.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite["Sprite_Diamond"];
            DropItem.transform.position = DropPosition;
            // Diamonds are shrunk to 0.3; weapon drops keep the prefab's own scale, badges are set
            // to 1 and god items to 2.
            DropItem.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            // The integer overload of Random.Range excludes its upper bound, so the impulse is
            // -100 to 99 sideways and 500 to 999 upward, tossing the item into the air.
            DropItem.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
            // Lets physics carry the item for one second before the collect animation takes over.
            yield return new WaitForSeconds(1f);
            // DOTween moves the item to MedalCollectPosition while the next call fades its sprite
            // to alpha 0; both last 0.5 s and run at the same time.
            DropItem.transform.DOMove(MedalCollectPosition.transform.position, 0.5f);
            DropItem.transform.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
            // Waits exactly the tween length, so the object is destroyed just as both tweens
            // finish.
            yield return new WaitForSeconds(0.5f);
            // Removes the drop object; the gem count was already saved above.
            Destroy(DropItem);
        }
        else
        {
            // Only 'Control' and 'Auto' reach the weapon, badge and diamond rolls; 'Relay' is
            // handled by the else-if further down.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PlayType").Equals("Control") || CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PlayType").Equals("Auto"))
            {
                // Auto play thins out drops before any other check runs.
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PlayType").Equals("Auto"))
                {
                    // Random.RandomRange(0, 5) yields 0 to 4, and only 0 passes, so four of every
                    // five Auto calls end here with nothing dropped or saved.
                    if (Random.RandomRange(0, 5) > 0)
                    {
                        // Ends the coroutine at once, skipping even the final zero-length wait.
                        yield break;
                    }
                }
                // Bonus from how far the selected stage is above the saved Level: a tenth of the
                // gap, floored. Example: stage 80 with Level 40 gives floor(4.0) = 4; a gap of 75
                // gives 7, which the next check lowers to 5.
                int itemGetChance = Mathf.FloorToInt((CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") - CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Level")) * 0.1f);
                // Upper clamp: the bonus never exceeds 5, however far ahead the stage is.
                if (itemGetChance > 5)
                {
                    itemGetChance = 5;
                }
                // Lower clamp: a stage below Level would give a negative bonus, which is raised to
                // 0.
                if (itemGetChance < 0)
                {
                    itemGetChance = 0;
                }
                // Rolls happen only when the selected stage is at least Level and above 20;
                // otherwise no reward is given and nothing is saved.
                if ((CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") >= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Level")) && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") > 20)
                {
                    // Remains empty unless the switch below matches a class index, and is then
                    // used in every save key and sprite key for the weapon.
                    string StrClass = string.Empty;
                    // One roll from 0 to 99 is shared by the three bands below. The else-if chain
                    // lets an earlier band win wherever ranges overlap, and a roll that falls
                    // between bands drops nothing.
                    int RandomItemDrop = Random.Range(0, 100);
                    // Weapon band: 0 up to 5 + itemGetChance + Buff_Item halved and rounded.
                    // Example: itemGetChance 4 and Buff_Item 4 give 5 + 4 + 2 = 11, so rolls 0 to
                    // 11 hit, 12 chances in 100.
                    if (0 <= RandomItemDrop && RandomItemDrop <= 5 + itemGetChance + Mathf.RoundToInt(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Item") * 0.5f))
                    {
                        // Uniform class index. Only values 0 to 17 match a case below; any other
                        // value leaves StrClass empty and WeaponGrade unclamped.
                        int RandomClass = Random.Range(0, Data_Manager_Cntr.Total_Slime_Class_Count);
                        // Target grade grows with the selected stage: the stage divided by
                        // WeaponGradePerStage, rounded, plus 2. A quotient of 0 gives grade 2, and
                        // a quotient of 3 gives grade 5, before the per-class cap and the search
                        // below.
                        int WeaponGrade = Mathf.RoundToInt(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") / Data_Manager_Cntr.WeaponGradePerStage) + 2;
                        switch (RandomClass)
                        {
                            // Every case follows one pattern: clamp the target grade to the
                            // class's weapon total, then walk the grades upward from 2 and stop at
                            // the first one not yet obtained.
                            case 0:
                                StrClass = "Defender";
                                // The clamp keeps the grade within the class's weapon total; the
                                // sprite lookup later also needs it within the 10 Defender sprites
                                // registered in Start.
                                if (WeaponGrade > Data_Manager_Cntr.Defender_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Defender_Weapon_Total_Count; }
                                // Searches only below the target, so grade 1 is never chosen here.
                                // If grades 2 to target-1 are all owned, the target itself is
                                // kept. Example: target 5 with grades 2 and 3 owned but 4 not
                                // gives grade 4.
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    // An item counts as owned only when its _Get key holds exactly
                                    // "Y"; a missing key or any other text counts as not owned.
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Defender_Item_1_" + i + "_Get") != "Y")
                                    {
                                        // Lowering WeaponGrade to i also ends the search; the
                                        // break makes that explicit.
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                // Leaves the switch with StrClass and WeaponGrade both set for the
                                // save and sprite steps below.
                                break;
                            // Gunner has 12 sprites registered in Start, so grades up to 12 find a
                            // picture.
                            case 1:
                                StrClass = "Gunner";
                                if (WeaponGrade > Data_Manager_Cntr.Gunner_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Gunner_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Gunner_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            // Sniper has only 6 registered sprites, so the lookup finds one only
                            // for grades 1 to 6.
                            case 2:
                                StrClass = "Sniper";
                                if (WeaponGrade > Data_Manager_Cntr.Sniper_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Sniper_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Sniper_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            // Turreter has 8 registered sprites, which bounds the grades whose
                            // picture can be found.
                            case 3:
                                StrClass = "Turreter";
                                if (WeaponGrade > Data_Manager_Cntr.Turreter_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Turreter_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Turreter_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            // Bomber, like Sniper, has 6 registered sprites.
                            case 4:
                                StrClass = "Bomber";
                                if (WeaponGrade > Data_Manager_Cntr.Bomber_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Bomber_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Bomber_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            // Sworder uses the same clamp and search with its own key prefix and
                            // 10 registered sprites.
                            case 5:
                                StrClass = "Sworder";
                                if (WeaponGrade > Data_Manager_Cntr.Sworder_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Sworder_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Sworder_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            // Shotgunner has 12 registered sprites, the same as Gunner.
                            case 6:
                                StrClass = "Shotgunner";
                                if (WeaponGrade > Data_Manager_Cntr.Shotgunner_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Shotgunner_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Shotgunner_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 7:
                                StrClass = "Archer";
                                if (WeaponGrade > Data_Manager_Cntr.Archer_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Archer_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Archer_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 8:
                                StrClass = "RedArcher";
                                if (WeaponGrade > Data_Manager_Cntr.RedArcher_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.RedArcher_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("RedArcher_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            // AirStriker has 6 registered sprites.
                            case 9:
                                StrClass = "AirStriker";
                                if (WeaponGrade > Data_Manager_Cntr.AirStriker_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.AirStriker_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("AirStriker_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 10:
                                StrClass = "BigSworder";
                                if (WeaponGrade > Data_Manager_Cntr.BigSworder_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.BigSworder_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("BigSworder_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 11:
                                StrClass = "GunSworder";
                                if (WeaponGrade > Data_Manager_Cntr.GunSworder_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.GunSworder_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("GunSworder_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 12:
                                StrClass = "Sickler";
                                if (WeaponGrade > Data_Manager_Cntr.Sickler_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Sickler_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Sickler_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 13:
                                StrClass = "Axer";
                                if (WeaponGrade > Data_Manager_Cntr.Axer_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Axer_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Axer_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 14:
                                StrClass = "Wizard";
                                if (WeaponGrade > Data_Manager_Cntr.Wizard_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Wizard_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Wizard_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 15:
                                StrClass = "Icer";
                                if (WeaponGrade > Data_Manager_Cntr.Icer_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Icer_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Icer_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            case 16:
                                StrClass = "Ninja";
                                if (WeaponGrade > Data_Manager_Cntr.Ninja_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Ninja_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Ninja_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                            // Last index handled; the order of the cases, 0 Defender through 17
                            // Hunter, is what maps the random index to a class name.
                            case 17:
                                StrClass = "Hunter";
                                if (WeaponGrade > Data_Manager_Cntr.Hunter_Weapon_Total_Count) { WeaponGrade = Data_Manager_Cntr.Hunter_Weapon_Total_Count; }
                                for (int i = 2; i < WeaponGrade; i++)
                                {
                                    if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("Hunter_Item_1_" + i + "_Get") != "Y")
                                    {
                                        WeaponGrade = i;
                                        break;
                                    }
                                }
                                break;
                        }

                        // With the grade fixed, an owned weapon is enhanced and an unowned one is
                        // granted, so a repeated drop improves the item instead of granting it a
                        // second time.
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString(StrClass + "_Item_1_" + WeaponGrade + "_Get").Equals("Y"))
                        {
                            // Enhancement rises by one only while the new level stays at or below
                            // Enhance_Max. At the cap the drop is still shown and reported, but
                            // nothing saved changes. Example: with Enhance_Max 10, a level of 9
                            // becomes 10 and a level of 10 stays 10.
                            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(StrClass + "_Item_1_" + WeaponGrade + "_Enhance") + 1 <= Data_Manager_Cntr.Enhance_Max)
                            {
                                // Reads the current level again and stores it plus one under the
                                // same key.
                                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(StrClass + "_Item_1_" + WeaponGrade + "_Enhance", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(StrClass + "_Item_1_" + WeaponGrade + "_Enhance") + 1);
                            }
                        }
                        else
                        {
                            // First copy of this weapon: marking it owned also makes the grade
                            // search skip this grade on later drops.
                            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString(StrClass + "_Item_1_" + WeaponGrade + "_Get", "Y");
                        }

                        // The reported name leaves out '_Item' and 'Sprite_', for example
                        // 'Gunner_1_4'.
                        Data_Manager_Cntr.StageGetItem = StrClass + "_1_" + WeaponGrade;

                        // 무기 획득
                        GameObject DropItem = (GameObject)Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
                        // The key mirrors the sprite field names, for example 'Sprite_Gunner_1_4'.
                        // A grade beyond the class's registered count finds no entry, and the
                        // renderer gets a null sprite.
                        DropItem.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite["Sprite_" + StrClass + "_1_" + WeaponGrade];
                        DropItem.transform.position = DropPosition;
                        // No scale is set here, so weapon drops appear at the prefab's own size.
                        DropItem.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
                        yield return new WaitForSeconds(1f);
                        DropItem.transform.DOMove(MedalCollectPosition.transform.position, 0.5f);
                        DropItem.transform.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
                        yield return new WaitForSeconds(0.5f);
                        // Destroyed after the same one-second toss and half-second collect as the
                        // other drops.
                        Destroy(DropItem);
                    }
                    else if (40 <= RandomItemDrop && RandomItemDrop <= 60 + itemGetChance * 2 + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Relic") * 2)
                    {
                        // Relic band: 40 up to 60 + 2 × itemGetChance + 2 × Buff_Relic. Example:
                        // itemGetChance 4 and Buff_Relic 1 give 40 to 70, 31 chances in 100, minus
                        // any overlap with the weapon band. The zero-based roll is shifted by one
                        // for every use below, matching the 1-based keys Sprite_Badge_1 to
                        // Sprite_Badge_25.
                        int RandomBadge = Random.Range(0, Data_Manager_Cntr.Total_Badge_Count);

                        // Common.GetGodRelics receives the same 1-based number that is stored in
                        // StageGetRelics.
                        Common.GetGodRelics(RandomBadge + 1);
                        Data_Manager_Cntr.StageGetRelics = RandomBadge + 1;

                        GameObject DropBadge = (GameObject)Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
                        DropBadge.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite["Sprite_Badge_" + (RandomBadge + 1)];
                        DropBadge.transform.position = DropPosition;
                        // Badges are drawn at unit scale.
                        DropBadge.transform.localScale = new Vector3(1f, 1f, 1f);
                        DropBadge.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
                        // Same one-second toss before the collect tween as the other drop types.
                        yield return new WaitForSeconds(1f);
                        DropBadge.transform.DOMove(MedalCollectPosition.transform.position, 0.5f);
                        DropBadge.transform.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
                        yield return new WaitForSeconds(0.5f);
                        // Only the badge object is removed; the relic was already passed to
                        // Common.GetGodRelics.
                        Destroy(DropBadge);
                    }
                    else if (90 <= RandomItemDrop && RandomItemDrop <= 95 + Mathf.CeilToInt(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_Diamond") * 0.5f))
                    {
                        // Diamond band: 90 up to 95 + Buff_Diamond halved and rounded up. Example:
                        // Buff_Diamond 3 gives ceil(1.5) = 2, so 90 to 97 hit, 8 chances in 100.
                        // With itemGetChance 4 and Buff_Relic 1 as well, rolls 71 to 89 and 98 to
                        // 99 drop nothing.
                        Data_Manager_Cntr.StageGetItem = "Diamond";

                        // Same gem increment as the guaranteed path for Enemy_God_No 1000.
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 1);

                        // Diamond Drop
                        GameObject DropItem = (GameObject)Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
                        DropItem.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite["Sprite_Diamond"];
                        DropItem.transform.position = DropPosition;
                        DropItem.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                        DropItem.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
                        yield return new WaitForSeconds(1f);
                        DropItem.transform.DOMove(MedalCollectPosition.transform.position, 0.5f);
                        DropItem.transform.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
                        yield return new WaitForSeconds(0.5f);
                        // Ends the diamond animation; from here control falls through to the final
                        // wait.
                        Destroy(DropItem);
                    }
                }
            }
            else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("PlayType").Equals("Relay"))
            {
                // Relay mode rolls for god items twice, each roll in its own coroutine, so both
                // animations run side by side and this coroutine does not wait for either.
                for (int i = 0; i < 2; i++)
                {
                    // StartCoroutine by method name passes a single object argument, so the
                    // arguments travel boxed in an ArrayList. A new list is built on each pass, so
                    // the two coroutines never share one.
                    ArrayList arrGodItem = new ArrayList();
                    // Index 0 is the slot number, 0 or 1, which GodItemDrop unboxes as int to
                    // choose its result field.
                    arrGodItem.Add(i);
                    // Index 1 is the drop position, which GodItemDrop unboxes as Vector3.
                    arrGodItem.Add(DropPosition);
                    // Started by name, so the string must match the method name exactly; renaming
                    // GodItemDrop would not cause a compile error here.
                    StartCoroutine("GodItemDrop", arrGodItem);
                }
            }
        }
        // Final zero-second wait, reached by every path that did not end with yield break.
        yield return new WaitForSeconds(0f);
    }

    /// <summary>
    /// One god-item roll for slot arrGodItem[0] at position arrGodItem[1]. On a hit it picks a tier
    /// letter from the selected stage and a god number at random, marks that item owned, and
    /// reports it through StageGetItem or StageGetItem2 according to the slot. It then plays the
    /// same toss-and-collect animation as ItemDrop at double scale. A miss ends the coroutine with
    /// no effect.
    /// </summary>
    public IEnumerator GodItemDrop(ArrayList arrGodItem)
    {
        // Rolls 0 to 999, so the threshold below is measured in tenths of a percent.
        int RandomItemDrop = Random.Range(0, 1000);
        // Tier index 0 to 4, set from the selected stage on a hit.
        int RandomItemClass = 0;
        // Stays empty only if the tier switch matches no case, which the stage checks below do not
        // allow.
        string RandomItemClassAlphabet = string.Empty;

        // Stage bonus: 0.008 per stage, rounded. Example: stage 2500 gives 20, and stage 7500
        // reaches 60.
        int GodItemDropPlusPercent = Mathf.RoundToInt(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") * 0.008f);
        // The cap of 60 limits the stage part of the threshold to 600 out of 1000.
        if (GodItemDropPlusPercent > 60) { GodItemDropPlusPercent = 60; }

        // Hit when the roll is below 200 + 10 × stage bonus + 20 × Buff_God_Item. Example: stage
        // 2500 with Buff_God_Item 2 gives 200 + 200 + 40 = 440, a 44% chance. At the bonus cap the
        // base alone is 800, and any total of 1000 or more always hits.
        if (RandomItemDrop < 200 + GodItemDropPlusPercent * 10 + Mathf.RoundToInt(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Buff_God_Item") * 20f))
        {
            // Tiers come in bands of 5000 stages: below 5000 tier 0, then 1, 2 and 3, and 20000 or
            // more tier 4. The letter therefore depends only on the stage, not on chance.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") < 5000)
            {
                RandomItemClass = 0;
            }
            else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") < 10000)
            {
                RandomItemClass = 1;
            }
            else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") < 15000)
            {
                RandomItemClass = 2;
            }
            else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") < 20000)
            {
                RandomItemClass = 3;
            }
            else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Selected_Stage") >= 20000)
            {
                // The final condition is always true once reached, so every stage maps to exactly
                // one tier.
                RandomItemClass = 4;
            }

            // Zero-based god index; the +1 below makes the keys 1-based, and Start registered
            // numbers 1 to 61 for each letter, so a sprite is found only while this count is at
            // most 61.
            int RandomGodNo = Random.Range(0, Data_Manager_Cntr.Total_God_Class_Count);

            // Maps tiers 0 to 4 to the letters a to e used in both the save key and the sprite
            // key.
            switch (RandomItemClass)
            {
                case 0:
                    RandomItemClassAlphabet = "a";
                    break;
                case 1:
                    RandomItemClassAlphabet = "b";
                    break;
                case 2:
                    RandomItemClassAlphabet = "c";
                    break;
                case 3:
                    RandomItemClassAlphabet = "d";
                    break;
                case 4:
                    RandomItemClassAlphabet = "e";
                    break;
                default:
                    break;
            }
            // Ownership is stored as a flag of 1: a value below 1 is raised to 1 and an owned item
            // is left unchanged, so a repeated drop adds nothing.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString()) < 1)
            {
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString(), 1);
            }

            // Slot 0 reports through StageGetItem and slot 1 through StageGetItem2, so the two
            // Relay rolls never overwrite each other's result. The (int) unbox needs the slot
            // stored as a boxed int, as ItemDrop stores it.
            if (((int)arrGodItem[0]).Equals(0))
            {
                Data_Manager_Cntr.StageGetItem = "God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString();
            }
            if (((int)arrGodItem[0]).Equals(1))
            {
                Data_Manager_Cntr.StageGetItem2 = "God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString();
            }

            GameObject DropGodItem = (GameObject)Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
            // The key is built the same way as the God_Item names registered in Start, for example
            // 'Sprite_God_Item_c_12'.
            DropGodItem.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite["Sprite_God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString()];
            // Unboxes the drop position that ItemDrop stored at index 1.
            DropGodItem.transform.position = (Vector3)arrGodItem[1];
            // Double scale makes god items the largest drops.
            DropGodItem.transform.localScale = new Vector3(2f, 2f, 2f);
            // Same random upward impulse as the other drops: -100 to 99 sideways and 500 to 999
            // up.
            DropGodItem.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
            
            // One second of free fall, then a 0.5 s move to MedalCollectPosition with a fade,
            // matching ItemDrop's timing.
            yield return new WaitForSeconds(1f);
            DropGodItem.transform.DOMove(MedalCollectPosition.transform.position, 0.5f);
            DropGodItem.transform.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
            yield return new WaitForSeconds(0.5f);
            // Destroyed once both tweens have had their full 0.5 s; the ownership flag was already
            // saved above.
            Destroy(DropGodItem);
            
        }
    }
}

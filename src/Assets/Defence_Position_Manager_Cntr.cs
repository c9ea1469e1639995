/*
 * Declares the state of the Defence_Position_Manager_Cntr MonoBehaviour: private references to
 * scene objects and components, sprite assets set in the Inspector, and per-unit selection flags.
 * Nineteen unit kinds, from Defender to Buffer, recur in the same order across parallel groups:
 * plain, _Boss and _Baby buttons, normal and _Selected sprites, icons, and selection flags for the
 * plain and Baby sets. The public Sprite, GameObject, int and string fields are serialized by
 * Unity. The private GameObject and component fields are not serialized, so they start null and
 * must be assigned in code before they are read. A new unit kind needs an entry in each group to
 * keep the groups matched.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using DG.Tweening;
/**
@file Defence_Position_Manager_Cntr.cs
@brief In this file, you can manipulated the Position Screen.
*/
/**
@brief This class is a controller class for Position Screen.
*/
public partial class Defence_Position_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Private, non-serialized handles to other scene objects, so the Inspector never fills them
    /// and each stays null until code assigns it. The explicit "= null" on some of them equals the
    /// default value for a reference field and changes nothing.
    /// </summary>
    private GameObject Front_Canvas;
    private AudioSource audioSource;
    private GameObject Manager = null;
    private GameObject Lang_Manager;
    /// <summary>
    /// LC is typed as the Lang_Manager class, while the field just above is also named Lang_Manager
    /// but holds a GameObject. In a type position, such as this declaration or a generic argument,
    /// the name resolves to the class. In an expression, the bare name binds to the GameObject
    /// field first, so static members of the class need a qualified name there.
    /// </summary>
    private Lang_Manager LC = null;

    private GameObject God_Manager = null;
    private GameObject Shop_Manager = null;
    private GameObject Levelup_Manager;
    private GameObject Common_Manager = null;
    /// <summary>
    /// Typed component reference that sits beside the Levelup_Manager GameObject field. Both start
    /// null, so the component must be obtained before any call goes through LEVELUPMANAGER_C.
    /// </summary>
    private Levelup_Manager_Cntr LEVELUPMANAGER_C = null;
    private GameObject Enhance_Manager;
    private GameObject Server_Manager = null;

    /// <summary>
    /// Eight screen roots, one per Screen_ name. They are private GameObjects, so they are found or
    /// assigned at runtime rather than linked in the Inspector.
    /// </summary>
    private GameObject Screen_Stage;
    private GameObject Screen_Levelup;
    private GameObject Screen_Position;
    private GameObject Screen_Baby;
    private GameObject Screen_Boss;
    private GameObject Screen_Enhance;
    private GameObject Screen_God;
    private GameObject Screen_Shop;
    /// <summary>
    /// Navigation buttons named after the Position, Upgrade, Baby and Boss screens, plus a main
    /// menu button. Like the screens, they are null until assigned.
    /// </summary>
    private GameObject Button_Position;
    private GameObject Button_Upgrade;
    private GameObject Button_Baby;
    private GameObject Button_Boss;
    private GameObject Main_Menu_Button;
    /// <summary>
    /// Declared without a size, so the array itself is null until code creates or assigns it. Its
    /// length is whatever that assignment gives, and nothing in this declaration fixes a slot
    /// count.
    /// </summary>
    private GameObject[] Slots;
    /// <summary>
    /// One Boss dummy and three numbered Baby dummies, kept as separate fields rather than an
    /// array, so each one is addressed by name.
    /// </summary>
    private GameObject Boss_Dummy;
    private GameObject Baby_Dummy_1;
    private GameObject Baby_Dummy_2;
    private GameObject Baby_Dummy_3;

    /// <summary>
    /// First of three button groups with one button per unit kind, nineteen in all. The _Boss and
    /// _Baby groups below repeat these names in the same order with a suffix.
    /// </summary>
    private GameObject Button_Defender;
    private GameObject Button_Gunner;
    private GameObject Button_Sniper;
    private GameObject Button_Turreter;
    private GameObject Button_Bomber;
    private GameObject Button_Sworder;
    private GameObject Button_Shotgunner;
    private GameObject Button_AirStriker;
    private GameObject Button_Archer;
    private GameObject Button_RedArcher;
    private GameObject Button_BigSworder;
    private GameObject Button_GunSworder;
    private GameObject Button_Sickler;
    private GameObject Button_Axer;
    private GameObject Button_Wizard;
    private GameObject Button_Icer;
    private GameObject Button_Ninja;
    private GameObject Button_Hunter;
    private GameObject Button_Buffer;

    /// <summary>
    /// Boss variant of the nineteen unit buttons. No Selected_YN flags are declared for this set,
    /// unlike the plain and Baby sets further down.
    /// </summary>
    private GameObject Button_Defender_Boss;
    private GameObject Button_Gunner_Boss;
    private GameObject Button_Sniper_Boss;
    private GameObject Button_Turreter_Boss;
    private GameObject Button_Bomber_Boss;
    private GameObject Button_Sworder_Boss;
    private GameObject Button_Shotgunner_Boss;
    private GameObject Button_AirStriker_Boss;
    private GameObject Button_Archer_Boss;
    private GameObject Button_RedArcher_Boss;
    private GameObject Button_BigSworder_Boss;
    private GameObject Button_GunSworder_Boss;
    private GameObject Button_Sickler_Boss;
    private GameObject Button_Axer_Boss;
    private GameObject Button_Wizard_Boss;
    private GameObject Button_Icer_Boss;
    private GameObject Button_Ninja_Boss;
    private GameObject Button_Hunter_Boss;
    private GameObject Button_Buffer_Boss;

    /// <summary>
    /// Baby variant of the nineteen unit buttons. These pair by name with the Baby_*_Selected_YN
    /// flags declared further down.
    /// </summary>
    private GameObject Button_Defender_Baby;
    private GameObject Button_Gunner_Baby;
    private GameObject Button_Sniper_Baby;
    private GameObject Button_Turreter_Baby;
    private GameObject Button_Bomber_Baby;
    private GameObject Button_Sworder_Baby;
    private GameObject Button_Shotgunner_Baby;
    private GameObject Button_AirStriker_Baby;
    private GameObject Button_Archer_Baby;
    private GameObject Button_RedArcher_Baby;
    private GameObject Button_BigSworder_Baby;
    private GameObject Button_GunSworder_Baby;
    private GameObject Button_Sickler_Baby;
    private GameObject Button_Axer_Baby;
    private GameObject Button_Wizard_Baby;
    private GameObject Button_Icer_Baby;
    private GameObject Button_Ninja_Baby;
    private GameObject Button_Hunter_Baby;
    private GameObject Button_Buffer_Baby;


    /// <summary>
    /// Public, so Unity serializes these and they are linked in the Inspector. Each unit kind has a
    /// normal sprite and a _Selected sprite, declared as adjacent pairs for the same nineteen
    /// kinds. Any pair left unassigned in the Inspector reads as null at runtime.
    /// </summary>
    public Sprite Sprite_Defender;
    public Sprite Sprite_Defender_Selected;
    public Sprite Sprite_Gunner;
    public Sprite Sprite_Gunner_Selected;
    public Sprite Sprite_Sniper;
    public Sprite Sprite_Sniper_Selected;
    public Sprite Sprite_Turreter;
    public Sprite Sprite_Turreter_Selected;
    public Sprite Sprite_Bomber;
    public Sprite Sprite_Bomber_Selected;
    public Sprite Sprite_Sworder;
    public Sprite Sprite_Sworder_Selected;
    public Sprite Sprite_Shotgunner;
    public Sprite Sprite_Shotgunner_Selected;
    public Sprite Sprite_AirStriker;
    public Sprite Sprite_AirStriker_Selected;
    public Sprite Sprite_Archer;
    public Sprite Sprite_Archer_Selected;
    public Sprite Sprite_RedArcher;
    public Sprite Sprite_RedArcher_Selected;
    public Sprite Sprite_BigSworder;
    public Sprite Sprite_BigSworder_Selected;
    public Sprite Sprite_GunSworder;
    public Sprite Sprite_GunSworder_Selected;
    public Sprite Sprite_Sickler;
    public Sprite Sprite_Sickler_Selected;
    public Sprite Sprite_Axer;
    public Sprite Sprite_Axer_Selected;
    public Sprite Sprite_Wizard;
    public Sprite Sprite_Wizard_Selected;
    public Sprite Sprite_Icer;
    public Sprite Sprite_Icer_Selected;
    public Sprite Sprite_Ninja;
    public Sprite Sprite_Ninja_Selected;
    public Sprite Sprite_Hunter;
    public Sprite Sprite_Hunter_Selected;
    public Sprite Sprite_Buffer;
    public Sprite Sprite_Buffer_Selected;

    /// <summary>
    /// Icon_Empty plus one icon for each of the nineteen unit kinds, in the same order as the
    /// button groups. All of them are Inspector-assigned assets.
    /// </summary>
    public Sprite Icon_Empty;
    public Sprite Icon_Defender;
    public Sprite Icon_Gunner;
    public Sprite Icon_Sniper;
    public Sprite Icon_Turreter;
    public Sprite Icon_Bomber;
    public Sprite Icon_Sworder;
    public Sprite Icon_Shotgunner;
    public Sprite Icon_AirStriker;
    public Sprite Icon_Archer;
    public Sprite Icon_RedArcher;
    public Sprite Icon_BigSworder;
    public Sprite Icon_GunSworder;
    public Sprite Icon_Sickler;
    public Sprite Icon_Axer;
    public Sprite Icon_Wizard;
    public Sprite Icon_Icer;
    public Sprite Icon_Ninja;
    public Sprite Icon_Hunter;
    public Sprite Icon_Buffer;
    //Supports
    public Sprite Icon_Supporter_Speeder;
    /// <summary>
    /// With Icon_Supporter_Speeder above, these are four supporter icons. They are separate from
    /// the nineteen unit icons and have no matching buttons or flags in this class.
    /// </summary>
    public Sprite Icon_Supporter_Powerer;
    public Sprite Icon_Supporter_Bulleter;
    public Sprite Icon_Supporter_Healer;
    //Badges
    public Sprite Sprite_Badge_1;
    /// <summary>
    /// With Sprite_Badge_1 above, there are twenty-five badge sprites numbered 1 to 25. Each is a
    /// separate serialized field, so every one must be linked in the Inspector individually.
    /// </summary>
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
  
    //Gods
    public Sprite God_Item_a_1;
    /// <summary>
    /// The God_Item sprites form a grid of five letters, a to e, for each number from 1 to 61,
    /// which makes 305 serialized fields. Each row of five shares the same number suffix.
    /// </summary>
    public Sprite God_Item_b_1;
    public Sprite God_Item_c_1;
    public Sprite God_Item_d_1;
    public Sprite God_Item_e_1;

    public Sprite God_Item_a_2;
    public Sprite God_Item_b_2;
    public Sprite God_Item_c_2;
    public Sprite God_Item_d_2;
    public Sprite God_Item_e_2;

    public Sprite God_Item_a_3;
    public Sprite God_Item_b_3;
    public Sprite God_Item_c_3;
    public Sprite God_Item_d_3;
    public Sprite God_Item_e_3;

    public Sprite God_Item_a_4;
    public Sprite God_Item_b_4;
    public Sprite God_Item_c_4;
    public Sprite God_Item_d_4;
    public Sprite God_Item_e_4;

    public Sprite God_Item_a_5;
    public Sprite God_Item_b_5;
    public Sprite God_Item_c_5;
    public Sprite God_Item_d_5;
    public Sprite God_Item_e_5;

    /// <summary>
    /// The rows keep the same a-to-e order through every number, so a given letter and number name
    /// exactly one field.
    /// </summary>
    public Sprite God_Item_a_6;
    public Sprite God_Item_b_6;
    public Sprite God_Item_c_6;
    public Sprite God_Item_d_6;
    public Sprite God_Item_e_6;

    public Sprite God_Item_a_7;
    public Sprite God_Item_b_7;
    public Sprite God_Item_c_7;
    public Sprite God_Item_d_7;
    public Sprite God_Item_e_7;

    public Sprite God_Item_a_8;
    public Sprite God_Item_b_8;
    public Sprite God_Item_c_8;
    public Sprite God_Item_d_8;
    public Sprite God_Item_e_8;

    public Sprite God_Item_a_9;
    public Sprite God_Item_b_9;
    public Sprite God_Item_c_9;
    public Sprite God_Item_d_9;
    public Sprite God_Item_e_9;

    public Sprite God_Item_a_10;
    public Sprite God_Item_b_10;
    public Sprite God_Item_c_10;
    public Sprite God_Item_d_10;
    public Sprite God_Item_e_10;

    public Sprite God_Item_a_11;
    public Sprite God_Item_b_11;
    public Sprite God_Item_c_11;
    public Sprite God_Item_d_11;
    public Sprite God_Item_e_11;

    public Sprite God_Item_a_12;
    public Sprite God_Item_b_12;
    public Sprite God_Item_c_12;
    public Sprite God_Item_d_12;
    public Sprite God_Item_e_12;

    public Sprite God_Item_a_13;
    public Sprite God_Item_b_13;
    public Sprite God_Item_c_13;
    public Sprite God_Item_d_13;
    public Sprite God_Item_e_13;

    public Sprite God_Item_a_14;
    public Sprite God_Item_b_14;
    public Sprite God_Item_c_14;
    public Sprite God_Item_d_14;
    public Sprite God_Item_e_14;

    public Sprite God_Item_a_15;
    public Sprite God_Item_b_15;
    public Sprite God_Item_c_15;
    public Sprite God_Item_d_15;
    public Sprite God_Item_e_15;

    public Sprite God_Item_a_16;
    public Sprite God_Item_b_16;
    public Sprite God_Item_c_16;
    public Sprite God_Item_d_16;
    public Sprite God_Item_e_16;

    public Sprite God_Item_a_17;
    public Sprite God_Item_b_17;
    public Sprite God_Item_c_17;
    public Sprite God_Item_d_17;
    public Sprite God_Item_e_17;

    public Sprite God_Item_a_18;
    public Sprite God_Item_b_18;
    public Sprite God_Item_c_18;
    public Sprite God_Item_d_18;
    public Sprite God_Item_e_18;

    public Sprite God_Item_a_19;
    public Sprite God_Item_b_19;
    public Sprite God_Item_c_19;
    public Sprite God_Item_d_19;
    public Sprite God_Item_e_19;

    public Sprite God_Item_a_20;
    public Sprite God_Item_b_20;
    public Sprite God_Item_c_20;
    public Sprite God_Item_d_20;
    public Sprite God_Item_e_20;

    /// <summary>
    /// Every row from 1 to 61 declares all five letters. No number in the range is skipped or
    /// partial.
    /// </summary>
    public Sprite God_Item_a_21;
    public Sprite God_Item_b_21;
    public Sprite God_Item_c_21;
    public Sprite God_Item_d_21;
    public Sprite God_Item_e_21;

    public Sprite God_Item_a_22;
    public Sprite God_Item_b_22;
    public Sprite God_Item_c_22;
    public Sprite God_Item_d_22;
    public Sprite God_Item_e_22;

    public Sprite God_Item_a_23;
    public Sprite God_Item_b_23;
    public Sprite God_Item_c_23;
    public Sprite God_Item_d_23;
    public Sprite God_Item_e_23;

    public Sprite God_Item_a_24;
    public Sprite God_Item_b_24;
    public Sprite God_Item_c_24;
    public Sprite God_Item_d_24;
    public Sprite God_Item_e_24;

    public Sprite God_Item_a_25;
    public Sprite God_Item_b_25;
    public Sprite God_Item_c_25;
    public Sprite God_Item_d_25;
    public Sprite God_Item_e_25;

    public Sprite God_Item_a_26;
    public Sprite God_Item_b_26;
    public Sprite God_Item_c_26;
    public Sprite God_Item_d_26;
    public Sprite God_Item_e_26;

    public Sprite God_Item_a_27;
    public Sprite God_Item_b_27;
    public Sprite God_Item_c_27;
    public Sprite God_Item_d_27;
    public Sprite God_Item_e_27;

    public Sprite God_Item_a_28;
    public Sprite God_Item_b_28;
    public Sprite God_Item_c_28;
    public Sprite God_Item_d_28;
    public Sprite God_Item_e_28;

    public Sprite God_Item_a_29;
    public Sprite God_Item_b_29;
    public Sprite God_Item_c_29;
    public Sprite God_Item_d_29;
    public Sprite God_Item_e_29;

    public Sprite God_Item_a_30;
    public Sprite God_Item_b_30;
    public Sprite God_Item_c_30;
    public Sprite God_Item_d_30;
    public Sprite God_Item_e_30;

    public Sprite God_Item_a_31;
    public Sprite God_Item_b_31;
    public Sprite God_Item_c_31;
    public Sprite God_Item_d_31;
    public Sprite God_Item_e_31;

    public Sprite God_Item_a_32;
    public Sprite God_Item_b_32;
    public Sprite God_Item_c_32;
    public Sprite God_Item_d_32;
    public Sprite God_Item_e_32;

    public Sprite God_Item_a_33;
    public Sprite God_Item_b_33;
    public Sprite God_Item_c_33;
    public Sprite God_Item_d_33;
    public Sprite God_Item_e_33;

    public Sprite God_Item_a_34;
    public Sprite God_Item_b_34;
    public Sprite God_Item_c_34;
    public Sprite God_Item_d_34;
    public Sprite God_Item_e_34;

    public Sprite God_Item_a_35;
    public Sprite God_Item_b_35;
    public Sprite God_Item_c_35;
    public Sprite God_Item_d_35;
    public Sprite God_Item_e_35;

    public Sprite God_Item_a_36;
    public Sprite God_Item_b_36;
    public Sprite God_Item_c_36;
    public Sprite God_Item_d_36;
    public Sprite God_Item_e_36;

    public Sprite God_Item_a_37;
    public Sprite God_Item_b_37;
    public Sprite God_Item_c_37;
    public Sprite God_Item_d_37;
    public Sprite God_Item_e_37;

    public Sprite God_Item_a_38;
    public Sprite God_Item_b_38;
    public Sprite God_Item_c_38;
    public Sprite God_Item_d_38;
    public Sprite God_Item_e_38;

    public Sprite God_Item_a_39;
    public Sprite God_Item_b_39;
    public Sprite God_Item_c_39;
    public Sprite God_Item_d_39;
    public Sprite God_Item_e_39;

    public Sprite God_Item_a_40;
    public Sprite God_Item_b_40;
    public Sprite God_Item_c_40;
    public Sprite God_Item_d_40;
    public Sprite God_Item_e_40;

    /// <summary>
    /// Unity shows all of these fields in the Inspector in declaration order, so the grid appears
    /// row by row there.
    /// </summary>
    public Sprite God_Item_a_41;
    public Sprite God_Item_b_41;
    public Sprite God_Item_c_41;
    public Sprite God_Item_d_41;
    public Sprite God_Item_e_41;

    public Sprite God_Item_a_42;
    public Sprite God_Item_b_42;
    public Sprite God_Item_c_42;
    public Sprite God_Item_d_42;
    public Sprite God_Item_e_42;

    public Sprite God_Item_a_43;
    public Sprite God_Item_b_43;
    public Sprite God_Item_c_43;
    public Sprite God_Item_d_43;
    public Sprite God_Item_e_43;

    public Sprite God_Item_a_44;
    public Sprite God_Item_b_44;
    public Sprite God_Item_c_44;
    public Sprite God_Item_d_44;
    public Sprite God_Item_e_44;

    public Sprite God_Item_a_45;
    public Sprite God_Item_b_45;
    public Sprite God_Item_c_45;
    public Sprite God_Item_d_45;
    public Sprite God_Item_e_45;

    public Sprite God_Item_a_46;
    public Sprite God_Item_b_46;
    public Sprite God_Item_c_46;
    public Sprite God_Item_d_46;
    public Sprite God_Item_e_46;

    public Sprite God_Item_a_47;
    public Sprite God_Item_b_47;
    public Sprite God_Item_c_47;
    public Sprite God_Item_d_47;
    public Sprite God_Item_e_47;

    public Sprite God_Item_a_48;
    public Sprite God_Item_b_48;
    public Sprite God_Item_c_48;
    public Sprite God_Item_d_48;
    public Sprite God_Item_e_48;

    public Sprite God_Item_a_49;
    public Sprite God_Item_b_49;
    public Sprite God_Item_c_49;
    public Sprite God_Item_d_49;
    public Sprite God_Item_e_49;

    public Sprite God_Item_a_50;
    public Sprite God_Item_b_50;
    public Sprite God_Item_c_50;
    public Sprite God_Item_d_50;
    public Sprite God_Item_e_50;

    public Sprite God_Item_a_51;
    public Sprite God_Item_b_51;
    public Sprite God_Item_c_51;
    public Sprite God_Item_d_51;
    public Sprite God_Item_e_51;

    public Sprite God_Item_a_52;
    public Sprite God_Item_b_52;
    public Sprite God_Item_c_52;
    public Sprite God_Item_d_52;
    public Sprite God_Item_e_52;

    public Sprite God_Item_a_53;
    public Sprite God_Item_b_53;
    public Sprite God_Item_c_53;
    public Sprite God_Item_d_53;
    public Sprite God_Item_e_53;

    public Sprite God_Item_a_54;
    public Sprite God_Item_b_54;
    public Sprite God_Item_c_54;
    public Sprite God_Item_d_54;
    public Sprite God_Item_e_54;

    public Sprite God_Item_a_55;
    public Sprite God_Item_b_55;
    public Sprite God_Item_c_55;
    public Sprite God_Item_d_55;
    public Sprite God_Item_e_55;

    public Sprite God_Item_a_56;
    public Sprite God_Item_b_56;
    public Sprite God_Item_c_56;
    public Sprite God_Item_d_56;
    public Sprite God_Item_e_56;

    public Sprite God_Item_a_57;
    public Sprite God_Item_b_57;
    public Sprite God_Item_c_57;
    public Sprite God_Item_d_57;
    public Sprite God_Item_e_57;

    public Sprite God_Item_a_58;
    public Sprite God_Item_b_58;
    public Sprite God_Item_c_58;
    public Sprite God_Item_d_58;
    public Sprite God_Item_e_58;

    public Sprite God_Item_a_59;
    public Sprite God_Item_b_59;
    public Sprite God_Item_c_59;
    public Sprite God_Item_d_59;
    public Sprite God_Item_e_59;

    public Sprite God_Item_a_60;
    public Sprite God_Item_b_60;
    public Sprite God_Item_c_60;
    public Sprite God_Item_d_60;
    public Sprite God_Item_e_60;

    /// <summary>
    /// Row 61 is the last row of the grid. No God_Item field is declared above number 61.
    /// </summary>
    public Sprite God_Item_a_61;
    public Sprite God_Item_b_61;
    public Sprite God_Item_c_61;
    public Sprite God_Item_d_61;
    public Sprite God_Item_e_61;

    //YES or NO
    string Defender_Selected_YN = "No";
    /// <summary>
    /// Selection state is stored as strings rather than bools. Each flag starts as "No", and the
    /// nineteen plain-unit flags follow the same order as the buttons.
    /// </summary>
    string Gunner_Selected_YN = "No";
    string Sniper_Selected_YN = "No";
    string Turreter_Selected_YN = "No";
    string Bomber_Selected_YN = "No";
    string Sworder_Selected_YN = "No";
    string Shotgunner_Selected_YN = "No";
    string AirStriker_Selected_YN = "No";
    string Archer_Selected_YN = "No";
    string RedArcher_Selected_YN = "No";
    string BigSworder_Selected_YN = "No";
    string GunSworder_Selected_YN = "No";
    string Sickler_Selected_YN = "No";
    string Axer_Selected_YN = "No";
    string Wizard_Selected_YN = "No";
    string Icer_Selected_YN = "No";
    string Ninja_Selected_YN = "No";
    string Hunter_Selected_YN = "No";
    string Buffer_Selected_YN = "No";
    /// <summary>
    /// The nineteen Baby flags mirror the plain ones under a Baby_ prefix. There are no string
    /// flags for the Boss set.
    /// </summary>
    string Baby_Defender_Selected_YN = "No";
    string Baby_Gunner_Selected_YN = "No";
    string Baby_Sniper_Selected_YN = "No";
    string Baby_Turreter_Selected_YN = "No";
    string Baby_Bomber_Selected_YN = "No";
    string Baby_Sworder_Selected_YN = "No";
    string Baby_Shotgunner_Selected_YN = "No";
    string Baby_AirStriker_Selected_YN = "No";
    string Baby_Archer_Selected_YN = "No";
    string Baby_RedArcher_Selected_YN = "No";
    string Baby_BigSworder_Selected_YN = "No";
    string Baby_GunSworder_Selected_YN = "No";
    string Baby_Sickler_Selected_YN = "No";
    string Baby_Axer_Selected_YN = "No";
    string Baby_Wizard_Selected_YN = "No";
    string Baby_Icer_Selected_YN = "No";
    string Baby_Ninja_Selected_YN = "No";
    string Baby_Hunter_Selected_YN = "No";
    string Baby_Buffer_Selected_YN = "No";

    /// <summary>
    /// A GameObject with a separate Text component reference. Both must be assigned before any text
    /// is written through SystemInText.
    /// </summary>
    private GameObject System_Text = null;
    private Text SystemInText;
    /// <summary>
    /// An integer counter that starts at zero, with its name kept as spelled.
    /// </summary>
    private int SelectedSlotCoun = 0;

    /// <summary>
    /// A GameObject handle alongside DPMC, which is typed as this same controller class. The
    /// declaration alone does not show whether DPMC refers to this instance or to another one.
    /// </summary>
    private GameObject Defence_Position_Manager;
    private Defence_Position_Manager_Cntr DPMC;
    /// <summary>
    /// Public, so serialized and visible in the Inspector. A value set there replaces the null
    /// initializer when the object loads.
    /// </summary>
    public GameObject FirstSelectedObject = null;
    public GameObject SecondSelectedObject = null;

    /// <summary>
    /// A private handle that stays null until assigned, like the other scene references.
    /// </summary>
    private GameObject Chat_Princess;

    //Stage
    private GameObject BG;
    /// <summary>
    /// Sky and two numbered cloud objects, grouped with BG under the existing Stage heading.
    /// </summary>
    private GameObject Back_Sky;
    private GameObject Cloud_1;
    private GameObject Cloud_2;

    /// <summary>
    /// Stage_Button_Stage is an int that starts at zero until code sets it. Origin_Stage_Button is
    /// a GameObject, null until assigned.
    /// </summary>
    private GameObject Origin_Stage_Button;
    private int Stage_Button_Stage;
    /// <summary>
    /// There are three buttons on each side: a plain one, one suffixed _50 and one suffixed _100.
    /// They are declared as separate fields in matching left and right order.
    /// </summary>
    private GameObject Button_Stage_Left;
    private GameObject Button_Stage_Left_50;
    private GameObject Button_Stage_Left_100;
    private GameObject Button_Stage_Right;
    private GameObject Button_Stage_Right_50;
    private GameObject Button_Stage_Right_100;

    //Slime
    private GameObject Slime_Info;
    /// <summary>
    /// Two rank objects declared beside Slime_Info, all private and unassigned by default.
    /// </summary>
    private GameObject Slime_Rank;
    private GameObject Stage_Rank;

    /// <summary>
    /// A direct UI Text reference rather than a GameObject, so code can set its text without first
    /// fetching the component.
    /// </summary>
    private Text Text_Description_Position;

    /// <summary>
    /// A single handle for an enhance confirmation window object, null until assigned.
    /// </summary>
    private GameObject Enhance_Confirm_Window;

    /// <summary>
    /// A GameObject for the buy confirmation, paired with the string just below.
    /// </summary>
    private GameObject Buy_Confirm;
    /// <summary>
    /// HideInInspector keeps the public string serialized by Unity while hiding it from the
    /// Inspector. Its value is therefore set from code rather than edited by hand.
    /// </summary>
    [HideInInspector]
    public string Selected_Buying_Item_With_Confirm_Window;
    
    /// <summary>
    /// Public and serialized. A value saved in the Inspector overrides the 0 initializer when the
    /// scene loads, so the initializer is only the default for new instances.
    /// </summary>
    public int Focusing_Stage = 0;


    /// <summary>
    /// A private reference of type GPGS that stays null until assigned.
    /// </summary>
    private GPGS GPGSC;
}

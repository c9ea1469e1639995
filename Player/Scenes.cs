using System;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

/// <summary>
/// The scene table: for each scene, the root objects that the scripts look up by name and the
/// scripts on them. Everything else in the missing scenes comes from placeholders.
/// </summary>
public static class Scenes
{
    static readonly string[] Classes = { "Defender", "Gunner", "Sniper", "Turreter", "Bomber", "Sworder", "Shotgunner", "AirStriker", "Archer", "RedArcher", "BigSworder", "GunSworder", "Sickler", "Axer", "Wizard", "Icer", "Ninja", "Hunter", "Buffer" };

    public static void Register()
    {
        // the prefabs whose script the code can't pick by itself (it asks for the base class)
        foreach (string c in Classes)
        {
            Engine.RegisterPrefab("Prefab/Slimes/" + c, Type.GetType(c + "_Cntr, Assembly-CSharp"));
            Engine.RegisterPrefab("Prefab/NPC/" + c + "_NPC", Type.GetType("NPC_" + c + ", Assembly-CSharp"), Type.GetType(c + "_Cntr, Assembly-CSharp"));
        }
        Engine.RegisterScene("Title_1", Title_1);
        Engine.RegisterScene("Loading_1", Loading_1);
        Engine.RegisterScene("Position_1", Position_1);
        Engine.RegisterScene("Stage_1", Stage_1);
    }

    static void Title_1()
    {
        Put("Manager/Data_Manager", typeof(Data_Manager_Cntr));
        Put("Manager/Lang_Manager", typeof(Lang_Manager));
        Put("Manager/Device_Manager", typeof(Device_Manager));
        Put("Manager/Server_Manager", typeof(Server_Manager_Cntr));
        Put("Manager/GPGS", typeof(GPGS));
        Put("Front_Canvas/Saving_Window/Text_Title", typeof(Twinkle_Cntr));
    }

    static void Loading_1()
    {
        Put("Manager/Lang_Manager", typeof(Lang_Manager));
        Put("Manager/Stage_Load_Manager", typeof(Stage_Load_Manager));
    }

    static void Position_1()
    {
        Put("Manager/Lang_Manager", typeof(Lang_Manager));
        Put("Manager/Device_Manager", typeof(Device_Manager));
        Put("Manager/Sound_Manager", typeof(Sound_Manager_Cntr));
        Put("Manager/Common_Manager", typeof(Common_Manager_Cntr));
        Put("Manager/Levelup_Manager", typeof(Levelup_Manager_Cntr));
        Put("Manager/Defence_Position_Manager", typeof(Defence_Position_Manager_Cntr));
        Put("Manager/Enhance_Manager", typeof(Enhance_Manager_Cntr));
        Put("Manager/God_Manager", typeof(God_Manager_Cntr));
        Put("Manager/Shop_Manager", typeof(Shop_Manager_Cntr));
        Put("Manager/Purchase_Manager", typeof(Purchase));
        Put("Manager/Server_Manager", typeof(Server_Manager_Cntr));
        Put("Manager/AdMob_Manager", typeof(AdMob_Manager_Cntr));
        Put("Manager/Popup_Manager", typeof(Popup_Manager_Cntr));
        Put("Manager/GPGS", typeof(GPGS));
        Put("Chat_Princess", typeof(Chat_Cntr));
        Put("Front_Canvas/Saving_Window/Text_Title", typeof(Twinkle_Cntr));
        Put("Main_Camera", typeof(Camera)).tag = "MainCamera";
        // the lobby's screens and menu are one object each: Lang_Manager finds them under Canvas, the managers by name
        foreach (string screen in new[] { "Position", "Levelup", "Baby", "Boss", "Enhance", "God", "Shop" }) Put("Canvas/" + screen);
        Put("Canvas/Position/Scroll_Detail_Position/Main_Menu_Button");
        // the god gallery's sprites: child N of Sprite_God is god N, shown by God_Manager_Cntr.SelectPortrait
        for (int n = 0; n < Data_Manager_Cntr.Total_God_Class_Count; n++) Put("Canvas/God/Scroll_Detail_God/Viewport/Content_Detail_God/Sprite_God/" + n).SetActive(false);
        // the party's slots (tag Slot), named as SavePositionData keeps them; their lock types are Common.LockCheck's
        foreach (string slot in new[] { "First_Top", "First_Bottom", "Second_Top", "Second_Bottom", "Last_Top", "Last_Bottom" })
        {
            GameObject s = Put("Slot_" + slot, typeof(Slot_Cntr));
            s.tag = "Slot";
            s.GetComponent<Slot_Cntr>().Slot_Name = s.GetComponent<Slot_Cntr>().LockType = slot;
        }
        // lock covers (tag Lock) that Common.LockReset resets: the premium classes' and the 2nd and 3rd helper's
        foreach (string type in new[] { "Icer", "Ninja", "Hunter", "Buffer", "Baby_2", "Baby_3" })
        {
            GameObject l = Put("Lock_" + type, typeof(Lock_Cntr));
            l.tag = "Lock";
            l.GetComponent<Lock_Cntr>().LockType = type;
        }
        // the coupon field: what is typed shows in its text child, which CouponCheck reads
        Put("Front_Canvas/Input_Coupon_Window/InputField_Coupon", typeof(InputField)).GetComponent<InputField>().textComponent =
            Put("Front_Canvas/Input_Coupon_Window/InputField_Coupon/Text_Coupon", typeof(Text)).GetComponent<Text>();
        // the Enhance screen's weapon icons: Enhance_Manager_Cntr reaches weapon N of a class at
        // Enhance_Detail_<Class>/Weapon/N; its Item_Cntr shows that weapon (stage weapons, then the made ones)
        foreach (string c in Classes)
        {
            int stageWeapons = (int)typeof(Data_Manager_Cntr).GetField(c + "_Weapon_Total_Count").GetValue(null);
            for (int n = 1; n <= stageWeapons || typeof(Enhance_Manager_Cntr).GetField(c + "_Item_1_" + n) != null; n++)
            {
                Item_Cntr icon = Put("Enhance_Detail_" + c + "/Weapon/" + n, typeof(Item_Cntr)).GetComponent<Item_Cntr>();
                icon.Slime = c;
                icon.Weapon_No = n.ToString();
            }
        }
    }

    static void Stage_1()
    {
        // the party's slimes are made by Stage_Cntr.SetParty, not held by the scene
        foreach (string c in Classes) Engine.Absent("Slime_" + c);
        // nor the tutorial's enemy: Tuto_Manager_Cntr calls it in through Enemy_Manager_Cntr
        Engine.Absent("Tuto_Enemy");
        Put("Main_Camera", typeof(Camera), typeof(Camera_Cntr)).tag = "MainCamera";
        Put("Manager/Lang_Manager", typeof(Lang_Manager));
        Put("Manager/Device_Manager", typeof(Device_Manager));
        Put("Manager/Sound_Manager", typeof(Sound_Manager_Cntr));
        Put("Manager/Music_Manager", typeof(Music_Manager_Cntr));   // its track list: one blank placeholder track
        Put("Manager/Clip_Manager", typeof(Clip_Manager_Cntr));
        Put("Manager/Vibrate_Manager", typeof(Vibrate_Manager_Cntr));
        Put("Manager/Common_Manager", typeof(Common_Manager_Cntr));
        Put("Manager/GPGS", typeof(GPGS));             // its Start lights the pause menu's Google buttons before Stage_Cntr's Start hides the menu
        Put("Manager/Stage_Manager", typeof(Stage_Cntr));
        Put("Manager/Wave_Manager", typeof(Wave_Manager_Cntr));
        Put("Manager/Enemy_Manager", typeof(Enemy_Manager_Cntr));
        Put("Manager/Enemy_Bullet_Manager", typeof(Enemy_Bullet_Manager_Cntr));
        Put("Manager/Boss_Manager", typeof(Boss_Manager_Cntr));
        Put("Manager/NPC_Manager", typeof(NPC_Manager_Cntr));
        Put("Manager/Ani_Manager", typeof(Ani_Manager_Cntr));
        // no placeholder: Camera_Cntr falls back to it when the party is gone and asks it for a Slime_Default it holds not
        new GameObject("Blood_Manager", typeof(Blood_Cntr)).transform.SetParent(Put("Manager").transform, false);
        Put("Manager/Missile_Manager", typeof(Missile_Manager_Cntr));
        Put("Manager/Bullet_Manager", typeof(Bullet_Manager_Cntr));
        Put("Manager/BulletLine_Manager", typeof(BulletLineManager_Cntr));
        Put("Manager/Damage_Value_Manager", typeof(Damge_Value_Manager_Cntr));
        Put("Manager/AirStrike_Manager", typeof(AirStrike_Manager_Cntr));
        Put("Manager/Medal_Manager", typeof(Medal_Manager_Cntr));
        Put("Manager/Exp_Manager", typeof(Exp_Manager_Cntr));
        Put("Manager/Item_Manager", typeof(Item_Manager_Cntr));
        Put("Manager/Tuto_Manager", typeof(Tuto_Manager_Cntr));
        Put("Manager/Server_Manager", typeof(Server_Manager_Cntr));
        Put("Manager/AdMob_Manager", typeof(AdMob_Manager_Cntr));
        Put("Party_Manager", typeof(Party_Cntr));
        Put("Menu_Canvas/Chat_Princess", typeof(Chat_Cntr));
        Put("Menu_Canvas/Pause_Chat", typeof(Chat_Cntr));       // the pause menu's princess: Stage_Cntr tells it to Hide
        // the pause menu is found by name (Stage_Cntr) and under Menu_Canvas (Lang_Manager): one object at its path
        Put("Menu_Canvas/Screen_Puase_Menu/Button_Master_Audio");
        Put("Wall_Game/Wall_First_Line", typeof(Enemy_Wall_Cntr));
        Put("Wall_Game/Wall_Second_Line", typeof(Enemy_Wall_Cntr));
        Put("Wall_Game/Wall_Last_Line", typeof(Enemy_Wall_Cntr));
        Put("Wall_Game/Wall_Goal", typeof(Wall_Goal_Cntr));
    }

    // an object of the scene at this path (placeholders above it), with its scripts
    static GameObject Put(string path, params Type[] scripts)
    {
        Transform parent = null;
        GameObject made = null;
        foreach (string part in path.Split('/'))
        {
            Transform found = parent == null ? Engine.Lookup(part)?.transform : parent.Find(part);
            made = found != null ? found.gameObject : Engine.Placeholder(part);
            if (parent != null && made.transform.parent != parent) made.transform.SetParent(parent, false);
            parent = made.transform;
        }
        foreach (Type script in scripts) made.AddComponent(script);
        return made;
    }
}

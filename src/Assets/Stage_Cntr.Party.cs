/*
 * Builds the stage's slime party and the portrait column that goes with it. SetParty picks the
 * slot contents: for Control and Relay play it reads seven saved slot strings, and for Duo play it
 * draws two different random classes into the two first-line slots. It then spawns one prefab for
 * each non-empty slot and adds the spawn's name and its slot to two parallel lists, one entry
 * each. Through LinkSlime it also keeps one reference per class. SetPartyPortraits later walks
 * those two lists to show and place each class's portrait, so it must run after SetParty.
 * SetPortraitsDie is public and swaps a class's portrait button to its die sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour {
    /// <summary>
    /// Fills the seven Slot_ strings from the current PlayType, then spawns the party from them.
    /// The empty string means "no slime here", and every other value must be a class name that
    /// matches a prefab under Prefab/Slimes. Slot_Supporter is loaded in Control and Relay play,
    /// but nothing in this method spawns it.
    /// </summary>
    private void SetParty()
    {
        // Holds the class index for the slot being filled on the current pass of the Duo loop.
        // Nothing outside that loop reads it.
        int number = 0;

        // PlayType is read from ObscuredPrefs again at every check, not cached. For a PlayType
        // other than Control, Relay or Duo, neither branch runs and the Slot_ fields keep whatever
        // they held before the call.
        if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            // Control and Relay both take the party the player saved, slot by slot. The spawn step
            // below tells the two apart only by where it places each slime.
            Slot_Supporter = ObscuredPrefs.GetString("Slot_Supporter");
            Slot_First_Top = ObscuredPrefs.GetString("Slot_First_Top");
            Slot_Second_Top = ObscuredPrefs.GetString("Slot_Second_Top");
            Slot_Last_Top = ObscuredPrefs.GetString("Slot_Last_Top");
            Slot_First_Bottom = ObscuredPrefs.GetString("Slot_First_Bottom");
            Slot_Second_Bottom = ObscuredPrefs.GetString("Slot_Second_Bottom");
            Slot_Last_Bottom = ObscuredPrefs.GetString("Slot_Last_Bottom");
        }
        else if (ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
            // Every slot is cleared first so that only the two first-line slots chosen below can
            // spawn. Without this, slot values left from before the call would be spawned in Duo
            // play as well.
            Slot_Supporter = string.Empty;

            Slot_First_Top = string.Empty;
            Slot_Second_Top = string.Empty;
            Slot_Last_Top = string.Empty;
    
            Slot_First_Bottom = string.Empty;
            Slot_Second_Bottom = string.Empty;
            Slot_Last_Bottom = string.Empty;

            // The integer overload's upper bound is exclusive, so each draw is an index from 0 to
            // Total_Slime_Class_Count - 1. The switch below gives names to indexes 0 through 18.
            int Duo_Selector_Top = UnityEngine.Random.RandomRange(0, Data_Manager_Cntr.Total_Slime_Class_Count);
            int Duo_Selector_Bottom = UnityEngine.Random.RandomRange(0, Data_Manager_Cntr.Total_Slime_Class_Count);
            // The bottom index is drawn again until it differs from the top one, so Duo always
            // gets two different classes. For example, top 4 and bottom 4 forces a redraw; if the
            // redraw gives 9, the pair is Bomber on top and RedArcher on the bottom.
            while (Duo_Selector_Top.Equals(Duo_Selector_Bottom))
            {
                Duo_Selector_Bottom = UnityEngine.Random.RandomRange(0, Data_Manager_Cntr.Total_Slime_Class_Count);
            }

            // Pass 0 fills the top first-line slot from Duo_Selector_Top, and pass 1 fills the
            // bottom one from Duo_Selector_Bottom.
            for(int i = 0; i < 2; i++)
            {
                if (i.Equals(0))
                {
                    number = Duo_Selector_Top;
                }
                else if (i.Equals(1))
                {
                    number = Duo_Selector_Bottom;
                }

                // Each case writes the class name twice. The Slot_ field is what the spawn step
                // below reads. The Duo_Slot_ copy is not read anywhere in this method. An index
                // with no matching case leaves that Slot_ field empty, because of the clearing
                // above, so no slime spawns for that slot.
                switch (number)
                {
                    // Each case name is also the prefab name and the LinkSlime key, so it has to
                    // keep exactly this spelling and capitalisation.
                    case 0: // Defender
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Defender";
                            Duo_Slot_First_Top = "Defender";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Defender";
                            Duo_Slot_First_Bottom = "Defender";
                        }
                        break;
                    case 1: // Gunner
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Gunner";
                            Duo_Slot_First_Top = "Gunner";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Gunner";
                            Duo_Slot_First_Bottom = "Gunner";
                        }
                        break;
                    case 2: // Sniper
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Sniper";
                            Duo_Slot_First_Top = "Sniper";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Sniper";
                            Duo_Slot_First_Bottom = "Sniper";
                        }
                        break;
                    case 3: // Turreter
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Turreter";
                            Duo_Slot_First_Top = "Turreter";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Turreter";
                            Duo_Slot_First_Bottom = "Turreter";
                        }
                        break;
                    case 4: // Bomber
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Bomber";
                            Duo_Slot_First_Top = "Bomber";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Bomber";
                            Duo_Slot_First_Bottom = "Bomber";
                        }
                        break;
                    case 5: // Sworder
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Sworder";
                            Duo_Slot_First_Top = "Sworder";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Sworder";
                            Duo_Slot_First_Bottom = "Sworder";
                        }
                        break;
                    case 6: // Shotgunner
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Shotgunner";
                            Duo_Slot_First_Top = "Shotgunner";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Shotgunner";
                            Duo_Slot_First_Bottom = "Shotgunner";
                        }
                        break;
                    case 7: // AirStriker
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "AirStriker";
                            Duo_Slot_First_Top = "AirStriker";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "AirStriker";
                            Duo_Slot_First_Bottom = "AirStriker";
                        }
                        break;
                    case 8: // Archer
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Archer";
                            Duo_Slot_First_Top = "Archer";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Archer";
                            Duo_Slot_First_Bottom = "Archer";
                        }
                        break;
                    case 9: // RedArcher
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "RedArcher";
                            Duo_Slot_First_Top = "RedArcher";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "RedArcher";
                            Duo_Slot_First_Bottom = "RedArcher";
                        }
                        break;
                    case 10: // BigSworder
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "BigSworder";
                            Duo_Slot_First_Top = "BigSworder";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "BigSworder";
                            Duo_Slot_First_Bottom = "BigSworder";
                        }
                        break;
                    case 11: // GunSworder
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "GunSworder";
                            Duo_Slot_First_Top = "GunSworder";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "GunSworder";
                            Duo_Slot_First_Bottom = "GunSworder";
                        }
                        break;
                    case 12: // Sickler
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Sickler";
                            Duo_Slot_First_Top = "Sickler";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Sickler";
                            Duo_Slot_First_Bottom = "Sickler";
                        }
                        break;
                    case 13: // Axer
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Axer";
                            Duo_Slot_First_Top = "Axer";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Axer";
                            Duo_Slot_First_Bottom = "Axer";
                        }
                        break;
                    case 14: // Wizard
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Wizard";
                            Duo_Slot_First_Top = "Wizard";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Wizard";
                            Duo_Slot_First_Bottom = "Wizard";
                        }
                        break;
                    case 15: // Icer
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Icer";
                            Duo_Slot_First_Top = "Icer";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Icer";
                            Duo_Slot_First_Bottom = "Icer";
                        }
                        break;
                    case 16: // Ninja
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Ninja";
                            Duo_Slot_First_Top = "Ninja";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Ninja";
                            Duo_Slot_First_Bottom = "Ninja";
                        }
                        break;
                    case 17: // Hunter
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Hunter";
                            Duo_Slot_First_Top = "Hunter";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Hunter";
                            Duo_Slot_First_Bottom = "Hunter";
                        }
                        break;
                    case 18: // Buffer
                        if (i.Equals(0))
                        {
                            Slot_First_Top = "Buffer";
                            Duo_Slot_First_Top = "Buffer";
                        }
                        else if (i.Equals(1))
                        {
                            Slot_First_Bottom = "Buffer";
                            Duo_Slot_First_Bottom = "Buffer";
                        }
                        break;
                }
            }
        }
        
        // There is one spawn block per slot, run in the fixed order First_Top, First_Bottom,
        // Second_Top, Second_Bottom, Last_Top, Last_Bottom. That order sets the index order of
        // Selected_Slimes and Selected_Slimes_Position, and so the order in which portraits are
        // handled.
        if (Slot_First_Top != string.Empty)
        {
            // The prefab is loaded by its class name, for example Slot_First_Top "Gunner" loads
            // "Prefab/Slimes/Gunner". The loaded object is instantiated and cast to GameObject.
            GameObject Slime = Instantiate(Resources.Load("Prefab/Slimes/" + Slot_First_Top)) as GameObject;
            // In Relay play every spawned slime starts at Relay_Wait_Point rather than at its slot
            // anchor. DefencePosition below still records the real slot either way.
            if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
            {
                Slime.transform.position = Relay_Wait_Point.transform.position;
            }
            else
            {
                Slime.transform.position = First_Top.transform.position;
            }
            // The name is "Slime_" plus the class. SetPartyPortraits depends on that 6-character
            // prefix when it strips the name back to the class. If two slots hold the same class,
            // both slimes get the same name.
            Slime.name = "Slime_" + Slot_First_Top;
            // Every spawned slime is parented under Party_Manager, so the whole party sits under
            // one object in the hierarchy.
            Slime.transform.SetParent(Party_Manager.transform);
            // Tells the slime's Slime_Class which slot it belongs to, using the same slot string
            // that goes into Selected_Slimes_Position. The prefab must carry a Slime_Class
            // component for this line to work.
            Slime.GetComponent<Slime_Class>().DefencePosition = "First_Top";
            // The two lists are appended together, so entry i of Selected_Slimes (the name) and
            // entry i of Selected_Slimes_Position (the slot) describe the same slime. Any new
            // spawn path must add to both lists to keep them aligned.
            Selected_Slimes.Add("Slime_" + Slot_First_Top);
            Selected_Slimes_Position.Add("First_Top");
            // Stores the spawned object in the per-class field so that other code can reach it by
            // class instead of by searching the scene.
            LinkSlime(Slot_First_Top, Slime);
        }

        // This block and the ones below follow the First_Top pattern: load, place at the wait
        // point or the slot anchor, name, parent, tag the slot, append to both lists, and link.
        if (Slot_First_Bottom != string.Empty)
        {
            GameObject Slime = Instantiate(Resources.Load("Prefab/Slimes/" + Slot_First_Bottom)) as GameObject;
            if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
            {
                Slime.transform.position = Relay_Wait_Point.transform.position;
            }
            else
            {
                Slime.transform.position = First_Bottom.transform.position;
            }
            Slime.name = "Slime_" + Slot_First_Bottom;
            Slime.transform.SetParent(Party_Manager.transform);
            Slime.GetComponent<Slime_Class>().DefencePosition = "First_Bottom";
            Selected_Slimes.Add("Slime_" + Slot_First_Bottom);
            Selected_Slimes_Position.Add("First_Bottom");
            LinkSlime(Slot_First_Bottom, Slime);
        }

        // The second line uses the Second_Top anchor. Its list entries always come after those of
        // both first-line slots.
        if (Slot_Second_Top != string.Empty)
        {
            GameObject Slime = Instantiate(Resources.Load("Prefab/Slimes/" + Slot_Second_Top)) as GameObject;
            if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
            {
                Slime.transform.position = Relay_Wait_Point.transform.position;
            }
            else
            {
                Slime.transform.position = Second_Top.transform.position;
            }
            Slime.name = "Slime_" + Slot_Second_Top;
            Slime.transform.SetParent(Party_Manager.transform);
            Slime.GetComponent<Slime_Class>().DefencePosition = "Second_Top";
            Selected_Slimes.Add("Slime_" + Slot_Second_Top);
            Selected_Slimes_Position.Add("Second_Top");
            LinkSlime(Slot_Second_Top, Slime);
        }

        // For the Second_Bottom slot, the slime is placed at the Second_Bottom anchor outside
        // Relay play.
        if (Slot_Second_Bottom != string.Empty)
        {
            GameObject Slime = Instantiate(Resources.Load("Prefab/Slimes/" + Slot_Second_Bottom)) as GameObject;
            if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
            {
                Slime.transform.position = Relay_Wait_Point.transform.position;
            }
            else
            {
                Slime.transform.position = Second_Bottom.transform.position;
            }
            Slime.name = "Slime_" + Slot_Second_Bottom;
            Slime.transform.SetParent(Party_Manager.transform);
            Slime.GetComponent<Slime_Class>().DefencePosition = "Second_Bottom";
            Selected_Slimes.Add("Slime_" + Slot_Second_Bottom);
            Selected_Slimes_Position.Add("Second_Bottom");
            LinkSlime(Slot_Second_Bottom, Slime);
        }

        // On the last line, DefencePosition is set before SetParent. Both steps still happen
        // before the list appends and the link.
        if (Slot_Last_Top != string.Empty)
        {
            GameObject Slime = Instantiate(Resources.Load("Prefab/Slimes/" + Slot_Last_Top)) as GameObject;
            if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
            {
                Slime.transform.position = Relay_Wait_Point.transform.position;
            }
            else
            {
                Slime.transform.position = Last_Top.transform.position;
            }
            Slime.name = "Slime_" + Slot_Last_Top;
            Slime.GetComponent<Slime_Class>().DefencePosition = "Last_Top";
            Slime.transform.SetParent(Party_Manager.transform);
            Selected_Slimes.Add("Slime_" + Slot_Last_Top);
            Selected_Slimes_Position.Add("Last_Top");
            LinkSlime(Slot_Last_Top, Slime);
        }

        // This is the final slot spawned, so when it is used its entries are the last ones in both
        // lists.
        if (Slot_Last_Bottom != string.Empty)
        {
            GameObject Slime = Instantiate(Resources.Load("Prefab/Slimes/" + Slot_Last_Bottom)) as GameObject;
            if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
            {
                Slime.transform.position = Relay_Wait_Point.transform.position;
            }
            else
            {
                Slime.transform.position = Last_Bottom.transform.position;
            }
            Slime.name = "Slime_" + Slot_Last_Bottom;
            Slime.transform.SetParent(Party_Manager.transform);
            Slime.GetComponent<Slime_Class>().DefencePosition = "Last_Bottom";
            Selected_Slimes.Add("Slime_" + Slot_Last_Bottom);
            Selected_Slimes_Position.Add("Last_Bottom");
            LinkSlime(Slot_Last_Bottom, Slime);
        }
    }

    /// <summary>
    /// Maps a class name to its dedicated GameObject field.
    /// </summary>
    private void LinkSlime(string Type, GameObject Slime)
    {
        // If two slots hold the same class, the later spawn in the slot order overwrites the
        // earlier reference. A name that matches no case changes no field.
        switch (Type)
        {
            case "Defender":
                Slime_Defender = Slime;
                break;
            case "Gunner":
                Slime_Gunner = Slime;
                break;
            case "Sniper":
                Slime_Sniper = Slime;
                break;
            case "Turreter":
                Slime_Turreter = Slime;
                break;
            case "Bomber":
                Slime_Bomber = Slime;
                break;
            case "Sworder":
                Slime_Sworder = Slime;
                break;
            case "Shotgunner":
                Slime_Shotgunner = Slime;
                break;
            case "AirStriker":
                Slime_AirStriker = Slime;
                break;
            case "Archer":
                Slime_Archer = Slime;
                break;
            case "RedArcher":
                Slime_RedArcher = Slime;
                break;
            case "BigSworder":
                Slime_BigSworder = Slime;
                break;
            case "GunSworder":
                Slime_GunSworder = Slime;
                break;
            case "Sickler":
                Slime_Sickler = Slime;
                break;
            case "Axer":
                Slime_Axer = Slime;
                break;
            case "Wizard":
                Slime_Wizard = Slime;
                break;
            case "Icer":
                Slime_Icer = Slime;
                break;
            case "Ninja":
                Slime_Ninja = Slime;
                break;
            case "Hunter":
                Slime_Hunter = Slime;
                break;
            case "Buffer":
                Slime_Buffer = Slime;
                break;
        }
    }

    /// <summary>
    /// Marks one class as dead in the UI by swapping its portrait button sprite. It takes the bare
    /// class name, such as "Ninja", not the "Slime_" name, and a name that matches no case does
    /// nothing.
    /// </summary>
    public void SetPortraitsDie(string type)
    {
        switch (type)
        {
            case "Defender":
                // transform.Find with no path separator looks only among the portrait's direct
                // children, so each portrait needs a child named "<Class>_Button" with an Image on
                // it. The same pattern holds for every case below.
                Portrait_Defender.transform.Find("Defender_Button").GetComponent<Image>().sprite = Sprite_Portrait_Defender_Die;
                break;
            case "Gunner":
                Portrait_Gunner.transform.Find("Gunner_Button").GetComponent<Image>().sprite = Sprite_Portrait_Gunner_Die;
                break;
            case "Sniper":
                Portrait_Sniper.transform.Find("Sniper_Button").GetComponent<Image>().sprite = Sprite_Portrait_Sniper_Die;
                break;
            case "Turreter":
                Portrait_Turreter.transform.Find("Turreter_Button").GetComponent<Image>().sprite = Sprite_Portrait_Turreter_Die;
                break;
            case "Bomber":
                Portrait_Bomber.transform.Find("Bomber_Button").GetComponent<Image>().sprite = Sprite_Portrait_Bomber_Die;
                break;
            case "Sworder":
                Portrait_Sworder.transform.Find("Sworder_Button").GetComponent<Image>().sprite = Sprite_Portrait_Sworder_Die;
                break;
            case "Shotgunner":
                Portrait_Shotgunner.transform.Find("Shotgunner_Button").GetComponent<Image>().sprite = Sprite_Portrait_Shotgunner_Die;
                break;
            case "AirStriker":
                Portrait_AirStriker.transform.Find("AirStriker_Button").GetComponent<Image>().sprite = Sprite_Portrait_AirStriker_Die;
                break;
            case "Archer":
                Portrait_Archer.transform.Find("Archer_Button").GetComponent<Image>().sprite = Sprite_Portrait_Archer_Die;
                break;
            case "RedArcher":
                Portrait_RedArcher.transform.Find("RedArcher_Button").GetComponent<Image>().sprite = Sprite_Portrait_RedArcher_Die;
                break;
            case "BigSworder":
                Portrait_BigSworder.transform.Find("BigSworder_Button").GetComponent<Image>().sprite = Sprite_Portrait_BigSworder_Die;
                break;
            case "GunSworder":
                Portrait_GunSworder.transform.Find("GunSworder_Button").GetComponent<Image>().sprite = Sprite_Portrait_GunSworder_Die;
                break;
            case "Sickler":
                Portrait_Sickler.transform.Find("Sickler_Button").GetComponent<Image>().sprite = Sprite_Portrait_Sickler_Die;
                break;
            case "Axer":
                Portrait_Axer.transform.Find("Axer_Button").GetComponent<Image>().sprite = Sprite_Portrait_Axer_Die;
                break;
            case "Wizard":
                Portrait_Wizard.transform.Find("Wizard_Button").GetComponent<Image>().sprite = Sprite_Portrait_Wizard_Die;
                break;
            case "Icer":
                Portrait_Icer.transform.Find("Icer_Button").GetComponent<Image>().sprite = Sprite_Portrait_Icer_Die;
                break;
            case "Ninja":
                Portrait_Ninja.transform.Find("Ninja_Button").GetComponent<Image>().sprite = Sprite_Portrait_Ninja_Die;
                break;
            case "Hunter":
                Portrait_Hunter.transform.Find("Hunter_Button").GetComponent<Image>().sprite = Sprite_Portrait_Hunter_Die;
                break;
            case "Buffer":
                Portrait_Buffer.transform.Find("Buffer_Button").GetComponent<Image>().sprite = Sprite_Portrait_Buffer_Die;
                break;
        }
    }

    /// <summary>
    /// Shows a portrait for each spawned slime and moves it into the group for its line. It reads
    /// the lists that SetParty built, so it has to be called after SetParty.
    /// </summary>
    private void SetPartyPortraits()
    {
        // Walks the lists in spawn order, and uses the same index i to read the slime's name and
        // its slot.
        for(int i = 0; i < Selected_Slimes.Count; i++)
        {
            // The lists hold objects, so each entry is cast back to a string before use.
            string Selected_Slime = (string)Selected_Slimes[i];
            // Strips the 6-character "Slime_" prefix to get the class. For example, "Slime_Gunner"
            // has length 12, so Substring(6, 6) gives "Gunner".
            switch (Selected_Slime.Substring(6, Selected_Slime.Length - 6))
            {
                case "Defender":
                    Portrait = Portrait_Defender;
                    // Every case sets the chosen portrait to unit x and y scale. The z component
                    // is 0 because the portrait is a flat UI element.
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Gunner":
                    Portrait = Portrait_Gunner;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Sniper":
                    Portrait = Portrait_Sniper;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Turreter":
                    Portrait = Portrait_Turreter;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Bomber":
                    Portrait = Portrait_Bomber;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Sworder":
                    Portrait = Portrait_Sworder;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Shotgunner":
                    Portrait = Portrait_Shotgunner;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "AirStriker":
                    Portrait = Portrait_AirStriker;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Archer":
                    Portrait = Portrait_Archer;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "RedArcher":
                    Portrait = Portrait_RedArcher;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "BigSworder":
                    Portrait = Portrait_BigSworder;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "GunSworder":
                    Portrait = Portrait_GunSworder;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Sickler":
                    Portrait = Portrait_Sickler;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Axer":
                    Portrait = Portrait_Axer;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Wizard":
                    Portrait = Portrait_Wizard;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Icer":
                    Portrait = Portrait_Icer;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Ninja":
                    Portrait = Portrait_Ninja;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Hunter":
                    Portrait = Portrait_Hunter;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
                case "Buffer":
                    Portrait = Portrait_Buffer;
                    Portrait.transform.localScale = new Vector3(1.0f, 1.0f, 0.0f);
                    break;
            }

            // Portrait is a class-level field, so its value comes from this iteration's switch or
            // from an earlier assignment.
            if (Portrait != null)
            {
                // The slot entry at the same index decides where the portrait goes. Top and bottom
                // slots of a line share one line container and differ only in their y offset.
                Portrait.SetActive(true);
                switch (Selected_Slimes_Position[i].ToString())
                {
                    case "First_Top":
                        // The y offsets step down the column: 50 apart within a line, with a 70
                        // gap between lines. For example, First_Bottom is at -117, which is -67 -
                        // 50, and Second_Top is at -187, which is -117 - 70.
                        Portrait.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -67.0f, 0.0f);
                        // The local position is set first, relative to the current parent.
                        // SetParent then keeps the world position by default, so the portrait
                        // keeps that on-screen spot when it moves under the line container.
                        Portrait.transform.SetParent(Portrait_FirstLine.transform);
                        break;
                    case "First_Bottom":
                        Portrait.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -117.0f, 0.0f);
                        Portrait.transform.SetParent(Portrait_FirstLine.transform);
                        break;
                    case "Second_Top":
                        Portrait.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -187.0f, 0.0f);
                        // Second-line portraits go under Portrait_SecondLine, at -187 for the top
                        // slot and -237 for the bottom slot.
                        Portrait.transform.SetParent(Portrait_SecondLine.transform);
                        break;
                    case "Second_Bottom":
                        Portrait.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -237.0f, 0.0f);
                        Portrait.transform.SetParent(Portrait_SecondLine.transform);
                        break;
                    case "Last_Top":
                        Portrait.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -307.0f, 0.0f);
                        // Last-line portraits go under Portrait_LastLine, at -307 for the top slot
                        // and -357 for the bottom slot.
                        Portrait.transform.SetParent(Portrait_LastLine.transform);
                        break;
                    case "Last_Bottom":
                        Portrait.GetComponent<RectTransform>().localPosition = new Vector3(0.0f, -357.0f, 0.0f);
                        Portrait.transform.SetParent(Portrait_LastLine.transform);
                        break;
                }
            }
            else
            {
                Portrait.SetActive(false);
            }
        }
    }
}

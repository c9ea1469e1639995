/*
 * Carries out one stat step for the currently selected character class, or turns it down with a
 * chat line sent to Chat_Princess. LevelUp works on state the rest of the class keeps:
 * Selected_Class and Slelected_Stat name the target, Price_Star, Price_Medal and Can_Star hold
 * costs and budget, Max_Level caps every stat, and arr is a reusable message list. Four refusal
 * checks run in a fixed order, and the first one that fails sends its message and returns. A call
 * that passes them moves one per-class level field by one step, or for LEVEL adds one to two
 * stored counters. It then sends a Happy line and calls SaveData, Show_Stat_Level, DoCheckOutPrice
 * and GetHave in that order.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using Rayark.Mast;
using UnityEngine;
using UnityEngine.UI;

public partial class Levelup_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Moves the selected stat one step in the direction named by UpOrDown. Only the exact string
    /// "UP" takes the raising branch. Any other value, such as "DOWN", "up" or null, takes the
    /// lowering branch, because string == is an ordinal, case-sensitive compare and null simply
    /// compares false. Raising stops at Max_Level and lowering stops at 0. The LEVEL stat ignores
    /// the direction and always counts up. Results come back only as side effects: a changed field
    /// or pref, a chat message and the closing calls.
    /// </summary>
    public void LevelUp(string UpOrDown)
    {
        // First check: no stat chosen yet. Equals is called on Slelected_Stat itself, so a null
        // value throws NullReferenceException here instead of being treated as empty. Only the
        // empty string leads to the princess_chat_17 reply with the Normal mood.
        if (Slelected_Stat.Equals(string.Empty))
        {
            // Every refusal closes the confirm window before replying. At that point no level
            // field, pref or currency value has been written, so a refused call leaves all of them
            // as they were.
            Levelup_Confirm_Window.SetActive(false);
            // arr is shared by every message in this method; clearing it first keeps entries from
            // an earlier call from being sent again.
            arr.Clear();
            // Entries are added in pairs, a mood tag followed by the text for that mood; this
            // reply is a single pair.
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_17"));
            // Unity's SendMessage looks up a method named Say at run time on the receiving game
            // object's scripts and passes arr as its one argument. Renaming that method is
            // therefore not caught by the compiler.
            Chat_Princess.SendMessage("Say", arr);
            // Returning here skips the later checks, so each call sends at most one refusal, and
            // the earliest failing check decides which one.
            return;
        }
        // Second check: the stored level under Selected_Class + "_" + Slelected_Stat + "_Level",
        // e.g. Gunner_POWER_Level for Gunner and POWER. A missing key reads as 0, as with
        // PlayerPrefs. The test is exact equality, so with Max_Level 10 a stored 10 is refused
        // with princess_chat_18, while a stored 11 is not caught here. It runs for both
        // directions, so a stat whose stored value sits at the cap can't be lowered through this
        // method either.
        if (ObscuredPrefs.GetInt(Selected_Class + "_" + Slelected_Stat + "_Level").Equals(Max_Level))
        {
            // For the LEVEL stat the same pattern builds keys such as Defender_LEVEL_Level. This
            // check is the only place in the method that reads a per-stat stored key; everything
            // in the switch works on fields or on the class-level keys.
            Levelup_Confirm_Window.SetActive(false);
            arr.Clear();
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_18"));
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
        // Third check, on stars, with a cost that depends on the stat. LEVEL compares
        // Data_Manager_Cntr.LevelupLevelStar_int against Can_Star, and every other stat compares
        // Price_Star. Because the second test hangs off the else, Price_Star is never consulted
        // for LEVEL. Example: Can_Star 5 with LevelupLevelStar_int 6 refuses LEVEL, while
        // Price_Star 3 with the same Can_Star lets POWER through.
        if (Slelected_Stat.Equals("LEVEL"))
        {
            // The compare is strictly greater, so a cost equal to the budget passes: 5 stars
            // against a cost of 5 is enough.
            if (Data_Manager_Cntr.LevelupLevelStar_int > Can_Star)
            {
                Levelup_Confirm_Window.SetActive(false);
                arr.Clear();
                // This refusal sends two pairs in one list, Cry with princess_chat_19 then Normal
                // with princess_chat_20, so the receiver gets four entries.
                arr.Add("Cry");
                arr.Add(LC.GetText("princess_chat_19"));
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_20"));
                Chat_Princess.SendMessage("Say", arr);
                return;
            }
        }
        else if (Price_Star > Can_Star)
        {
            Levelup_Confirm_Window.SetActive(false);
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("princess_chat_19"));
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_20"));
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
        // Fourth check, on medals, applies to every stat including LEVEL and reads the stored
        // Medal_Count on each call. A missing key reads as 0, so any positive Price_Medal is
        // refused until the key exists. Equality passes, so 2 medals against a price of 2 goes
        // through. None of the four checks subtracts stars or medals; they only compare.
        if (Price_Medal > ObscuredPrefs.GetInt("Medal_Count"))
        {
            Levelup_Confirm_Window.SetActive(false);
            arr.Clear();
            arr.Add("Cry");
            // The medal refusal uses the Cry mood with princess_chat_21 as a single pair.
            arr.Add(LC.GetText("princess_chat_21"));
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
        // Two-level dispatch: the outer switch picks one of 19 class names, the inner one a stat
        // name, both by exact, case-sensitive match. A class or stat with no case here changes
        // nothing, yet control still drops out to the success tail, which sends the Happy line and
        // calls SaveData. Every non-LEVEL stat case applies one pattern to the class's own field:
        // raise while below Max_Level, otherwise lower while above 0. A field that starts in
        // 0..Max_Level therefore stays there.
        switch (Selected_Class)
        {
            // Defender accepts HP, MOVE_SPEED, JUMP_HEIGHT, SHIELD_HP, SHIELD_SIZE, KNOCKBACK and
            // LEVEL. It is the only class with SHIELD_HP and SHIELD_SIZE and the only one without
            // POWER, so a POWER selection falls through here with no field changed.
            case "Defender":
                // Each inner case ends in break, so one call touches exactly one field, or for
                // LEVEL one pair of keys, and never falls into a neighbouring stat.
                switch (Slelected_Stat)
                {
                    // HP and MOVE_SPEED have a case under all 19 classes, and JUMP_HEIGHT under
                    // all but Turreter. The other stat names belong to only some classes.
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            // This cap test is separate from the stored-value check before the
                            // switch; it bounds the field itself. If Max_Level were 0, the stored
                            // check would already refuse any stat still reading 0, so this branch
                            // would never run.
                            if (Defender_HP_Level < Max_Level)
                            {
                                Defender_HP_Level++;
                            }
                        }
                        else if (Defender_HP_Level > 0)
                        {
                            // += -1 is the same one-step decrement the other stats write as --. At
                            // 0 the surrounding test fails and the field stays 0, yet the call
                            // still reaches the Happy message and SaveData.
                            Defender_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Defender_MOVE_SPEED_Level < Max_Level)
                            {
                                Defender_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Defender_MOVE_SPEED_Level > 0)
                        {
                            Defender_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Defender_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Defender_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Defender_JUMP_HEIGHT_Level > 0)
                        {
                            Defender_JUMP_HEIGHT_Level--;
                        }
                        break;
                    // Trace with Max_Level 10: SHIELD_HP at 0 and "UP" gives 1. At 1 and "DOWN" it
                    // returns to 0, and a further "DOWN" leaves it at 0.
                    case "SHIELD_HP":
                        if (UpOrDown == "UP")
                        {
                            if (Defender_SHIELD_HP_Level < Max_Level)
                            {
                                Defender_SHIELD_HP_Level++;
                            }
                        }
                        else if (Defender_SHIELD_HP_Level > 0)
                        {
                            Defender_SHIELD_HP_Level--;
                        }
                        break;
                    case "SHIELD_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (Defender_SHIELD_SIZE_Level < Max_Level)
                            {
                                Defender_SHIELD_SIZE_Level++;
                            }
                        }
                        else if (Defender_SHIELD_SIZE_Level > 0)
                        {
                            Defender_SHIELD_SIZE_Level--;
                        }
                        break;
                    // KNOCKBACK has a case only here and under AirStriker, each writing its own
                    // class's field.
                    case "KNOCKBACK":
                        if (UpOrDown == "UP")
                        {
                            if (Defender_KNOCKBACK_Level < Max_Level)
                            {
                                Defender_KNOCKBACK_Level++;
                            }
                        }
                        else if (Defender_KNOCKBACK_Level > 0)
                        {
                            Defender_KNOCKBACK_Level--;
                        }
                        break;
                    // LEVEL writes no Defender field. It adds one to the stored Defender_Level and
                    // Defender_Level_By_Star values, whatever UpOrDown holds, with no Max_Level
                    // test in this case. Each SetInt reads the current value first, so 3 and 3
                    // become 4 and 4, and missing keys go from 0 to 1.
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Gunner takes HP, MOVE_SPEED, JUMP_HEIGHT, BULLET_COUNT, POWER, SHOT_SPEED and LEVEL.
            // Shotgunner's case lists exactly the same names, but each class writes only its own
            // fields.
            case "Gunner":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Gunner_HP_Level < Max_Level)
                            {
                                Gunner_HP_Level++;
                            }
                        }
                        else if (Gunner_HP_Level > 0)
                        {
                            // Example: Gunner_HP_Level at 4 becomes 3 on a "DOWN" call. Any other
                            // non-"UP" string gives the same result, including the empty string.
                            Gunner_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Gunner_MOVE_SPEED_Level < Max_Level)
                            {
                                Gunner_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Gunner_MOVE_SPEED_Level > 0)
                        {
                            Gunner_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Gunner_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Gunner_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Gunner_JUMP_HEIGHT_Level > 0)
                        {
                            Gunner_JUMP_HEIGHT_Level--;
                        }
                        break;
                    // BULLET_COUNT is handled under Gunner, Sniper, Turreter, Shotgunner,
                    // AirStriker and GunSworder; raising Gunner's counter leaves the other five
                    // untouched.
                    case "BULLET_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (Gunner_BULLET_COUNT_Level < Max_Level)
                            {
                                Gunner_BULLET_COUNT_Level++;
                            }
                        }
                        else if (Gunner_BULLET_COUNT_Level > 0)
                        {
                            Gunner_BULLET_COUNT_Level--;
                        }
                        break;
                    // POWER has a case under 18 of the 19 classes, all but Defender, so the same
                    // stat name reaches a different field for each Selected_Class.
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Gunner_POWER_Level < Max_Level)
                            {
                                Gunner_POWER_Level++;
                            }
                        }
                        else if (Gunner_POWER_Level > 0)
                        {
                            Gunner_POWER_Level--;
                        }
                        break;
                    // SHOT_SPEED is handled under Gunner, Turreter, Shotgunner, AirStriker, Archer
                    // and RedArcher; Sniper has RANGE in this position instead.
                    case "SHOT_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Gunner_SHOT_SPEED_Level < Max_Level)
                            {
                                Gunner_SHOT_SPEED_Level++;
                            }
                        }
                        else if (Gunner_SHOT_SPEED_Level > 0)
                        {
                            Gunner_SHOT_SPEED_Level--;
                        }
                        break;
                    // The two keys come from Selected_Class, so this case writes Gunner_Level and
                    // Gunner_Level_By_Star. Both counters rise together, so this method never
                    // changes the difference between them.
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Sniper takes HP, MOVE_SPEED, JUMP_HEIGHT, BULLET_COUNT, POWER, RANGE and LEVEL:
            // Gunner's names with RANGE in place of SHOT_SPEED. A SHOT_SPEED selection reaches no
            // case here.
            case "Sniper":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Sniper_HP_Level < Max_Level)
                            {
                                Sniper_HP_Level++;
                            }
                        }
                        else if (Sniper_HP_Level > 0)
                        {
                            Sniper_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Sniper_MOVE_SPEED_Level < Max_Level)
                            {
                                Sniper_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Sniper_MOVE_SPEED_Level > 0)
                        {
                            Sniper_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Sniper_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Sniper_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Sniper_JUMP_HEIGHT_Level > 0)
                        {
                            Sniper_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (Sniper_BULLET_COUNT_Level < Max_Level)
                            {
                                // Example with Max_Level 8: Sniper_BULLET_COUNT_Level at 7 becomes
                                // 8. The next "UP" finds 8 < 8 false and leaves it at 8.
                                Sniper_BULLET_COUNT_Level++;
                            }
                        }
                        else if (Sniper_BULLET_COUNT_Level > 0)
                        {
                            Sniper_BULLET_COUNT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Sniper_POWER_Level < Max_Level)
                            {
                                Sniper_POWER_Level++;
                            }
                        }
                        else if (Sniper_POWER_Level > 0)
                        {
                            Sniper_POWER_Level--;
                        }
                        break;
                    // RANGE has a case only under Sniper and Bomber.
                    case "RANGE":
                        if (UpOrDown == "UP")
                        {
                            if (Sniper_RANGE_Level < Max_Level)
                            {
                                Sniper_RANGE_Level++;
                            }
                        }
                        else if (Sniper_RANGE_Level > 0)
                        {
                            Sniper_RANGE_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Turreter has no JUMP_HEIGHT case, only HP, MOVE_SPEED, BULLET_COUNT, POWER,
            // SHOT_SPEED and LEVEL. A JUMP_HEIGHT selection with Turreter chosen that passes the
            // four checks changes no field and still gets the Happy reply.
            case "Turreter":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Turreter_HP_Level < Max_Level)
                            {
                                Turreter_HP_Level++;
                            }
                        }
                        else if (Turreter_HP_Level > 0)
                        {
                            Turreter_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Turreter_MOVE_SPEED_Level < Max_Level)
                            {
                                Turreter_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Turreter_MOVE_SPEED_Level > 0)
                        {
                            Turreter_MOVE_SPEED_Level--;
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (Turreter_BULLET_COUNT_Level < Max_Level)
                            {
                                // Raising happens only while the field is strictly below
                                // Max_Level, so with Max_Level 6 the highest value this branch can
                                // produce is 6.
                                Turreter_BULLET_COUNT_Level++;
                            }
                        }
                        else if (Turreter_BULLET_COUNT_Level > 0)
                        {
                            Turreter_BULLET_COUNT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Turreter_POWER_Level < Max_Level)
                            {
                                Turreter_POWER_Level++;
                            }
                        }
                        else if (Turreter_POWER_Level > 0)
                        {
                            Turreter_POWER_Level--;
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Turreter_SHOT_SPEED_Level < Max_Level)
                            {
                                Turreter_SHOT_SPEED_Level++;
                            }
                        }
                        else if (Turreter_SHOT_SPEED_Level > 0)
                        {
                            Turreter_SHOT_SPEED_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Bomber takes eight names: HP, MOVE_SPEED, JUMP_HEIGHT, BOMB_COUNT, POWER, RANGE,
            // BOMB_SIZE and LEVEL. BOMB_COUNT and BOMB_SIZE have a case nowhere else.
            case "Bomber":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Bomber_HP_Level < Max_Level)
                            {
                                Bomber_HP_Level++;
                            }
                        }
                        else if (Bomber_HP_Level > 0)
                        {
                            Bomber_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Bomber_MOVE_SPEED_Level < Max_Level)
                            {
                                Bomber_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Bomber_MOVE_SPEED_Level > 0)
                        {
                            Bomber_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Bomber_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Bomber_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Bomber_JUMP_HEIGHT_Level > 0)
                        {
                            Bomber_JUMP_HEIGHT_Level--;
                        }
                        break;
                    // Bomber_BOMB_COUNT_Level and Bomber_BOMB_SIZE_Level are separate fields with
                    // separate cap tests, so raising one to Max_Level leaves the other free to
                    // rise.
                    case "BOMB_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (Bomber_BOMB_COUNT_Level < Max_Level)
                            {
                                Bomber_BOMB_COUNT_Level++;
                            }
                        }
                        else if (Bomber_BOMB_COUNT_Level > 0)
                        {
                            Bomber_BOMB_COUNT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Bomber_POWER_Level < Max_Level)
                            {
                                Bomber_POWER_Level++;
                            }
                        }
                        else if (Bomber_POWER_Level > 0)
                        {
                            Bomber_POWER_Level--;
                        }
                        break;
                    case "RANGE":
                        if (UpOrDown == "UP")
                        {
                            if (Bomber_RANGE_Level < Max_Level)
                            {
                                Bomber_RANGE_Level++;
                            }
                        }
                        else if (Bomber_RANGE_Level > 0)
                        {
                            Bomber_RANGE_Level--;
                        }
                        break;
                    case "BOMB_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (Bomber_BOMB_SIZE_Level < Max_Level)
                            {
                                Bomber_BOMB_SIZE_Level++;
                            }
                        }
                        else if (Bomber_BOMB_SIZE_Level > 0)
                        {
                            Bomber_BOMB_SIZE_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Sworder takes HP, MOVE_SPEED, JUMP_HEIGHT, POWER, SWORD_HP, SWORD_SIZE and LEVEL.
            // SWORD_HP exists only here, while SWORD_SIZE is also handled under BigSworder,
            // GunSworder, Sickler, Axer and Buffer.
            case "Sworder":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Sworder_HP_Level < Max_Level)
                            {
                                Sworder_HP_Level++;
                            }
                        }
                        else if (Sworder_HP_Level > 0)
                        {
                            Sworder_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Sworder_MOVE_SPEED_Level < Max_Level)
                            {
                                Sworder_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Sworder_MOVE_SPEED_Level > 0)
                        {
                            Sworder_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Sworder_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Sworder_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Sworder_JUMP_HEIGHT_Level > 0)
                        {
                            Sworder_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Sworder_POWER_Level < Max_Level)
                            {
                                Sworder_POWER_Level++;
                            }
                        }
                        else if (Sworder_POWER_Level > 0)
                        {
                            Sworder_POWER_Level--;
                        }
                        break;
                    case "SWORD_HP":
                        if (UpOrDown == "UP")
                        {
                            if (Sworder_SWORD_HP_Level < Max_Level)
                            {
                                Sworder_SWORD_HP_Level++;
                            }
                        }
                        else if (Sworder_SWORD_HP_Level > 0)
                        {
                            Sworder_SWORD_HP_Level--;
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (Sworder_SWORD_SIZE_Level < Max_Level)
                            {
                                Sworder_SWORD_SIZE_Level++;
                            }
                        }
                        else if (Sworder_SWORD_SIZE_Level > 0)
                        {
                            Sworder_SWORD_SIZE_Level--;
                        }
                        break;
                    // Example: stored Sworder_Level 7 and Sworder_Level_By_Star 2 become 8 and 3
                    // after this case.
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Shotgunner repeats Gunner's seven names against Shotgunner_ fields, so the two
            // classes level independently even for the same stat name.
            case "Shotgunner":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Shotgunner_HP_Level < Max_Level)
                            {
                                Shotgunner_HP_Level++;
                            }
                        }
                        else if (Shotgunner_HP_Level > 0)
                        {
                            Shotgunner_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Shotgunner_MOVE_SPEED_Level < Max_Level)
                            {
                                Shotgunner_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Shotgunner_MOVE_SPEED_Level > 0)
                        {
                            Shotgunner_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Shotgunner_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Shotgunner_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Shotgunner_JUMP_HEIGHT_Level > 0)
                        {
                            Shotgunner_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (Shotgunner_BULLET_COUNT_Level < Max_Level)
                            {
                                Shotgunner_BULLET_COUNT_Level++;
                            }
                        }
                        else if (Shotgunner_BULLET_COUNT_Level > 0)
                        {
                            Shotgunner_BULLET_COUNT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Shotgunner_POWER_Level < Max_Level)
                            {
                                Shotgunner_POWER_Level++;
                            }
                        }
                        else if (Shotgunner_POWER_Level > 0)
                        {
                            Shotgunner_POWER_Level--;
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Shotgunner_SHOT_SPEED_Level < Max_Level)
                            {
                                Shotgunner_SHOT_SPEED_Level++;
                            }
                        }
                        else if (Shotgunner_SHOT_SPEED_Level > 0)
                        {
                            Shotgunner_SHOT_SPEED_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // AirStriker takes Gunner's seven names plus KNOCKBACK: HP, MOVE_SPEED, JUMP_HEIGHT,
            // BULLET_COUNT, POWER, SHOT_SPEED, KNOCKBACK and LEVEL.
            case "AirStriker":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (AirStriker_HP_Level < Max_Level)
                            {
                                AirStriker_HP_Level++;
                            }
                        }
                        else if (AirStriker_HP_Level > 0)
                        {
                            AirStriker_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (AirStriker_MOVE_SPEED_Level < Max_Level)
                            {
                                AirStriker_MOVE_SPEED_Level++;
                            }
                        }
                        else if (AirStriker_MOVE_SPEED_Level > 0)
                        {
                            AirStriker_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (AirStriker_JUMP_HEIGHT_Level < Max_Level)
                            {
                                AirStriker_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (AirStriker_JUMP_HEIGHT_Level > 0)
                        {
                            AirStriker_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (AirStriker_BULLET_COUNT_Level < Max_Level)
                            {
                                AirStriker_BULLET_COUNT_Level++;
                            }
                        }
                        else if (AirStriker_BULLET_COUNT_Level > 0)
                        {
                            AirStriker_BULLET_COUNT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (AirStriker_POWER_Level < Max_Level)
                            {
                                AirStriker_POWER_Level++;
                            }
                        }
                        else if (AirStriker_POWER_Level > 0)
                        {
                            AirStriker_POWER_Level--;
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (AirStriker_SHOT_SPEED_Level < Max_Level)
                            {
                                AirStriker_SHOT_SPEED_Level++;
                            }
                        }
                        else if (AirStriker_SHOT_SPEED_Level > 0)
                        {
                            AirStriker_SHOT_SPEED_Level--;
                        }
                        break;
                    case "KNOCKBACK":
                        if (UpOrDown == "UP")
                        {
                            if (AirStriker_KNOCKBACK_Level < Max_Level)
                            {
                                AirStriker_KNOCKBACK_Level++;
                            }
                        }
                        else if (AirStriker_KNOCKBACK_Level > 0)
                        {
                            AirStriker_KNOCKBACK_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Archer takes HP, MOVE_SPEED, JUMP_HEIGHT, ARROW_COUNT, POWER, SHOT_SPEED and LEVEL.
            // ARROW_COUNT is handled only here and under RedArcher.
            case "Archer":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Archer_HP_Level < Max_Level)
                            {
                                Archer_HP_Level++;
                            }
                        }
                        else if (Archer_HP_Level > 0)
                        {
                            Archer_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Archer_MOVE_SPEED_Level < Max_Level)
                            {
                                Archer_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Archer_MOVE_SPEED_Level > 0)
                        {
                            Archer_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Archer_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Archer_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Archer_JUMP_HEIGHT_Level > 0)
                        {
                            Archer_JUMP_HEIGHT_Level--;
                        }
                        break;
                    // Trace with Max_Level 5: Archer_ARROW_COUNT_Level at 4 and "UP" gives 5. A
                    // later "UP" leaves 5, because 5 < 5 is false.
                    case "ARROW_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (Archer_ARROW_COUNT_Level < Max_Level)
                            {
                                Archer_ARROW_COUNT_Level++;
                            }
                        }
                        else if (Archer_ARROW_COUNT_Level > 0)
                        {
                            Archer_ARROW_COUNT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Archer_POWER_Level < Max_Level)
                            {
                                Archer_POWER_Level++;
                            }
                        }
                        else if (Archer_POWER_Level > 0)
                        {
                            Archer_POWER_Level--;
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Archer_SHOT_SPEED_Level < Max_Level)
                            {
                                Archer_SHOT_SPEED_Level++;
                            }
                        }
                        else if (Archer_SHOT_SPEED_Level > 0)
                        {
                            Archer_SHOT_SPEED_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // RedArcher repeats Archer's list against RedArcher_ fields. Class names must match
            // exactly, so a near spelling such as "Redarcher" reaches no case and falls straight
            // to the success tail.
            case "RedArcher":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (RedArcher_HP_Level < Max_Level)
                            {
                                RedArcher_HP_Level++;
                            }
                        }
                        else if (RedArcher_HP_Level > 0)
                        {
                            RedArcher_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (RedArcher_MOVE_SPEED_Level < Max_Level)
                            {
                                RedArcher_MOVE_SPEED_Level++;
                            }
                        }
                        else if (RedArcher_MOVE_SPEED_Level > 0)
                        {
                            RedArcher_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (RedArcher_JUMP_HEIGHT_Level < Max_Level)
                            {
                                RedArcher_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (RedArcher_JUMP_HEIGHT_Level > 0)
                        {
                            RedArcher_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "ARROW_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (RedArcher_ARROW_COUNT_Level < Max_Level)
                            {
                                RedArcher_ARROW_COUNT_Level++;
                            }
                        }
                        else if (RedArcher_ARROW_COUNT_Level > 0)
                        {
                            RedArcher_ARROW_COUNT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (RedArcher_POWER_Level < Max_Level)
                            {
                                RedArcher_POWER_Level++;
                            }
                        }
                        else if (RedArcher_POWER_Level > 0)
                        {
                            RedArcher_POWER_Level--;
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (RedArcher_SHOT_SPEED_Level < Max_Level)
                            {
                                RedArcher_SHOT_SPEED_Level++;
                            }
                        }
                        else if (RedArcher_SHOT_SPEED_Level > 0)
                        {
                            RedArcher_SHOT_SPEED_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // BigSworder takes six names: HP, MOVE_SPEED, JUMP_HEIGHT, POWER, SWORD_SIZE and
            // LEVEL. That is as many as Turreter and fewer than any other class.
            case "BigSworder":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (BigSworder_HP_Level < Max_Level)
                            {
                                BigSworder_HP_Level++;
                            }
                        }
                        else if (BigSworder_HP_Level > 0)
                        {
                            BigSworder_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (BigSworder_MOVE_SPEED_Level < Max_Level)
                            {
                                BigSworder_MOVE_SPEED_Level++;
                            }
                        }
                        else if (BigSworder_MOVE_SPEED_Level > 0)
                        {
                            BigSworder_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (BigSworder_JUMP_HEIGHT_Level < Max_Level)
                            {
                                BigSworder_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (BigSworder_JUMP_HEIGHT_Level > 0)
                        {
                            BigSworder_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (BigSworder_POWER_Level < Max_Level)
                            {
                                BigSworder_POWER_Level++;
                            }
                        }
                        else if (BigSworder_POWER_Level > 0)
                        {
                            BigSworder_POWER_Level--;
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (BigSworder_SWORD_SIZE_Level < Max_Level)
                            {
                                BigSworder_SWORD_SIZE_Level++;
                            }
                        }
                        else if (BigSworder_SWORD_SIZE_Level > 0)
                        {
                            BigSworder_SWORD_SIZE_Level--;
                        }
                        break;
                    // Each GetInt is evaluated inside its own SetInt call, so BigSworder_Level is
                    // written before BigSworder_Level_By_Star is read; neither write depends on
                    // the other.
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // GunSworder takes HP, MOVE_SPEED, JUMP_HEIGHT, POWER, SWORD_SIZE, SHOT_POWER,
            // BULLET_COUNT and LEVEL. SHOT_POWER exists only here and is a different case from
            // POWER, so the two have separate fields, each capped on its own.
            case "GunSworder":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (GunSworder_HP_Level < Max_Level)
                            {
                                GunSworder_HP_Level++;
                            }
                        }
                        else if (GunSworder_HP_Level > 0)
                        {
                            GunSworder_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (GunSworder_MOVE_SPEED_Level < Max_Level)
                            {
                                GunSworder_MOVE_SPEED_Level++;
                            }
                        }
                        else if (GunSworder_MOVE_SPEED_Level > 0)
                        {
                            GunSworder_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (GunSworder_JUMP_HEIGHT_Level < Max_Level)
                            {
                                GunSworder_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (GunSworder_JUMP_HEIGHT_Level > 0)
                        {
                            GunSworder_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (GunSworder_POWER_Level < Max_Level)
                            {
                                GunSworder_POWER_Level++;
                            }
                        }
                        else if (GunSworder_POWER_Level > 0)
                        {
                            GunSworder_POWER_Level--;
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (GunSworder_SWORD_SIZE_Level < Max_Level)
                            {
                                GunSworder_SWORD_SIZE_Level++;
                            }
                        }
                        else if (GunSworder_SWORD_SIZE_Level > 0)
                        {
                            GunSworder_SWORD_SIZE_Level--;
                        }
                        break;
                    case "SHOT_POWER":
                        if (UpOrDown == "UP")
                        {
                            if (GunSworder_SHOT_POWER_Level < Max_Level)
                            {
                                GunSworder_SHOT_POWER_Level++;
                            }
                        }
                        else if (GunSworder_SHOT_POWER_Level > 0)
                        {
                            GunSworder_SHOT_POWER_Level--;
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown == "UP")
                        {
                            if (GunSworder_BULLET_COUNT_Level < Max_Level)
                            {
                                GunSworder_BULLET_COUNT_Level++;
                            }
                        }
                        else if (GunSworder_BULLET_COUNT_Level > 0)
                        {
                            GunSworder_BULLET_COUNT_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Sickler takes HP, MOVE_SPEED, JUMP_HEIGHT, POWER, SWORD_SIZE, RAGE_SPEED and LEVEL.
            // RAGE_SPEED is handled only here and under Axer.
            case "Sickler":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Sickler_HP_Level < Max_Level)
                            {
                                Sickler_HP_Level++;
                            }
                        }
                        else if (Sickler_HP_Level > 0)
                        {
                            Sickler_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Sickler_MOVE_SPEED_Level < Max_Level)
                            {
                                Sickler_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Sickler_MOVE_SPEED_Level > 0)
                        {
                            Sickler_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Sickler_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Sickler_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Sickler_JUMP_HEIGHT_Level > 0)
                        {
                            Sickler_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Sickler_POWER_Level < Max_Level)
                            {
                                Sickler_POWER_Level++;
                            }
                        }
                        else if (Sickler_POWER_Level > 0)
                        {
                            Sickler_POWER_Level--;
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (Sickler_SWORD_SIZE_Level < Max_Level)
                            {
                                Sickler_SWORD_SIZE_Level++;
                            }
                        }
                        else if (Sickler_SWORD_SIZE_Level > 0)
                        {
                            Sickler_SWORD_SIZE_Level--;
                        }
                        break;
                    // Trace: Sickler_RAGE_SPEED_Level at 0 with "DOWN" stays 0. With "UP" and
                    // Max_Level at least 1 it becomes 1.
                    case "RAGE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Sickler_RAGE_SPEED_Level < Max_Level)
                            {
                                Sickler_RAGE_SPEED_Level++;
                            }
                        }
                        else if (Sickler_RAGE_SPEED_Level > 0)
                        {
                            Sickler_RAGE_SPEED_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Axer has the same seven names as Sickler, each wired to an Axer_ field.
            case "Axer":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Axer_HP_Level < Max_Level)
                            {
                                Axer_HP_Level++;
                            }
                        }
                        else if (Axer_HP_Level > 0)
                        {
                            Axer_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Axer_MOVE_SPEED_Level < Max_Level)
                            {
                                Axer_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Axer_MOVE_SPEED_Level > 0)
                        {
                            Axer_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Axer_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Axer_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Axer_JUMP_HEIGHT_Level > 0)
                        {
                            Axer_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Axer_POWER_Level < Max_Level)
                            {
                                Axer_POWER_Level++;
                            }
                        }
                        else if (Axer_POWER_Level > 0)
                        {
                            Axer_POWER_Level--;
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (Axer_SWORD_SIZE_Level < Max_Level)
                            {
                                Axer_SWORD_SIZE_Level++;
                            }
                        }
                        else if (Axer_SWORD_SIZE_Level > 0)
                        {
                            Axer_SWORD_SIZE_Level--;
                        }
                        break;
                    case "RAGE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Axer_RAGE_SPEED_Level < Max_Level)
                            {
                                Axer_RAGE_SPEED_Level++;
                            }
                        }
                        else if (Axer_RAGE_SPEED_Level > 0)
                        {
                            Axer_RAGE_SPEED_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Wizard takes HP, MOVE_SPEED, JUMP_HEIGHT, POWER, MAGIC_SPEED, MANA_REGEN_SPEED, MP
            // and LEVEL. MAGIC_SPEED has a case nowhere else.
            case "Wizard":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Wizard_HP_Level < Max_Level)
                            {
                                Wizard_HP_Level++;
                            }
                        }
                        else if (Wizard_HP_Level > 0)
                        {
                            Wizard_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Wizard_MOVE_SPEED_Level < Max_Level)
                            {
                                Wizard_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Wizard_MOVE_SPEED_Level > 0)
                        {
                            Wizard_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Wizard_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Wizard_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Wizard_JUMP_HEIGHT_Level > 0)
                        {
                            Wizard_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Wizard_POWER_Level < Max_Level)
                            {
                                Wizard_POWER_Level++;
                            }
                        }
                        else if (Wizard_POWER_Level > 0)
                        {
                            Wizard_POWER_Level--;
                        }
                        break;
                    case "MAGIC_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Wizard_MAGIC_SPEED_Level < Max_Level)
                            {
                                Wizard_MAGIC_SPEED_Level++;
                            }
                        }
                        else if (Wizard_MAGIC_SPEED_Level > 0)
                        {
                            Wizard_MAGIC_SPEED_Level--;
                        }
                        break;
                    // MANA_REGEN_SPEED and MP are handled under Wizard, Icer, Ninja, Hunter and
                    // Buffer. MANA_REGEN_SPEED and MAGIC_SPEED are separate cases with separate
                    // Wizard fields.
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Wizard_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Wizard_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else if (Wizard_MANA_REGEN_SPEED_Level > 0)
                        {
                            Wizard_MANA_REGEN_SPEED_Level--;
                        }
                        break;
                    // MP is lowered with -- while HP uses += -1; both subtract exactly one.
                    case "MP":
                        if (UpOrDown == "UP")
                        {
                            if (Wizard_MP_Level < Max_Level)
                            {
                                Wizard_MP_Level++;
                            }
                        }
                        else if (Wizard_MP_Level > 0)
                        {
                            Wizard_MP_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Icer takes HP, MOVE_SPEED, JUMP_HEIGHT, POWER, MANA_REGEN_SPEED, MP and LEVEL, which
            // is Wizard's list without MAGIC_SPEED. Ninja and Hunter use the same seven names.
            case "Icer":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Icer_HP_Level < Max_Level)
                            {
                                Icer_HP_Level++;
                            }
                        }
                        else if (Icer_HP_Level > 0)
                        {
                            Icer_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Icer_MOVE_SPEED_Level < Max_Level)
                            {
                                Icer_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Icer_MOVE_SPEED_Level > 0)
                        {
                            Icer_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Icer_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Icer_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Icer_JUMP_HEIGHT_Level > 0)
                        {
                            Icer_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Icer_POWER_Level < Max_Level)
                            {
                                Icer_POWER_Level++;
                            }
                        }
                        else if (Icer_POWER_Level > 0)
                        {
                            Icer_POWER_Level--;
                        }
                        break;
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Icer_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Icer_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else if (Icer_MANA_REGEN_SPEED_Level > 0)
                        {
                            Icer_MANA_REGEN_SPEED_Level--;
                        }
                        break;
                    case "MP":
                        if (UpOrDown == "UP")
                        {
                            if (Icer_MP_Level < Max_Level)
                            {
                                Icer_MP_Level++;
                            }
                        }
                        else if (Icer_MP_Level > 0)
                        {
                            Icer_MP_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Ninja's seven names match Icer's; every write here goes to a Ninja_ field.
            case "Ninja":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Ninja_HP_Level < Max_Level)
                            {
                                Ninja_HP_Level++;
                            }
                        }
                        else if (Ninja_HP_Level > 0)
                        {
                            Ninja_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Ninja_MOVE_SPEED_Level < Max_Level)
                            {
                                Ninja_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Ninja_MOVE_SPEED_Level > 0)
                        {
                            Ninja_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Ninja_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Ninja_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Ninja_JUMP_HEIGHT_Level > 0)
                        {
                            Ninja_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Ninja_POWER_Level < Max_Level)
                            {
                                Ninja_POWER_Level++;
                            }
                        }
                        else if (Ninja_POWER_Level > 0)
                        {
                            Ninja_POWER_Level--;
                        }
                        break;
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Ninja_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Ninja_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else if (Ninja_MANA_REGEN_SPEED_Level > 0)
                        {
                            // Lowering from 3 takes one call per step: three non-"UP" calls bring
                            // Ninja_MANA_REGEN_SPEED_Level to 0, and a fourth changes nothing.
                            Ninja_MANA_REGEN_SPEED_Level--;
                        }
                        break;
                    case "MP":
                        if (UpOrDown == "UP")
                        {
                            if (Ninja_MP_Level < Max_Level)
                            {
                                Ninja_MP_Level++;
                            }
                        }
                        else if (Ninja_MP_Level > 0)
                        {
                            Ninja_MP_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Hunter's cases match Icer's and Ninja's name for name, writing Hunter_ fields.
            case "Hunter":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Hunter_HP_Level < Max_Level)
                            {
                                Hunter_HP_Level++;
                            }
                        }
                        else if (Hunter_HP_Level > 0)
                        {
                            Hunter_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Hunter_MOVE_SPEED_Level < Max_Level)
                            {
                                Hunter_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Hunter_MOVE_SPEED_Level > 0)
                        {
                            Hunter_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Hunter_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Hunter_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Hunter_JUMP_HEIGHT_Level > 0)
                        {
                            Hunter_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Hunter_POWER_Level < Max_Level)
                            {
                                Hunter_POWER_Level++;
                            }
                        }
                        else if (Hunter_POWER_Level > 0)
                        {
                            Hunter_POWER_Level--;
                        }
                        break;
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Hunter_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Hunter_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else if (Hunter_MANA_REGEN_SPEED_Level > 0)
                        {
                            Hunter_MANA_REGEN_SPEED_Level--;
                        }
                        break;
                    case "MP":
                        if (UpOrDown == "UP")
                        {
                            // Trace with Max_Level 1: Hunter_MP_Level goes from 0 to 1 on "UP",
                            // and the next "UP" is stopped by this test. Once the stored
                            // Hunter_MP_Level also reads 1, the earlier equality check refuses
                            // before reaching this point.
                            if (Hunter_MP_Level < Max_Level)
                            {
                                Hunter_MP_Level++;
                            }
                        }
                        else if (Hunter_MP_Level > 0)
                        {
                            Hunter_MP_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
            // Buffer takes HP, MOVE_SPEED, JUMP_HEIGHT, POWER, SWORD_SIZE, MANA_REGEN_SPEED, MP
            // and LEVEL. It is the only class that has both SWORD_SIZE and MP.
            case "Buffer":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown == "UP")
                        {
                            if (Buffer_HP_Level < Max_Level)
                            {
                                Buffer_HP_Level++;
                            }
                        }
                        else if (Buffer_HP_Level > 0)
                        {
                            Buffer_HP_Level += -1;
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Buffer_MOVE_SPEED_Level < Max_Level)
                            {
                                Buffer_MOVE_SPEED_Level++;
                            }
                        }
                        else if (Buffer_MOVE_SPEED_Level > 0)
                        {
                            Buffer_MOVE_SPEED_Level--;
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown == "UP")
                        {
                            if (Buffer_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Buffer_JUMP_HEIGHT_Level++;
                            }
                        }
                        else if (Buffer_JUMP_HEIGHT_Level > 0)
                        {
                            Buffer_JUMP_HEIGHT_Level--;
                        }
                        break;
                    case "POWER":
                        if (UpOrDown == "UP")
                        {
                            if (Buffer_POWER_Level < Max_Level)
                            {
                                Buffer_POWER_Level++;
                            }
                        }
                        else if (Buffer_POWER_Level > 0)
                        {
                            Buffer_POWER_Level--;
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown == "UP")
                        {
                            if (Buffer_SWORD_SIZE_Level < Max_Level)
                            {
                                Buffer_SWORD_SIZE_Level++;
                            }
                        }
                        else if (Buffer_SWORD_SIZE_Level > 0)
                        {
                            Buffer_SWORD_SIZE_Level--;
                        }
                        break;
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown == "UP")
                        {
                            if (Buffer_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Buffer_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else if (Buffer_MANA_REGEN_SPEED_Level > 0)
                        {
                            Buffer_MANA_REGEN_SPEED_Level--;
                        }
                        break;
                    case "MP":
                        if (UpOrDown == "UP")
                        {
                            if (Buffer_MP_Level < Max_Level)
                            {
                                Buffer_MP_Level++;
                            }
                        }
                        else if (Buffer_MP_Level > 0)
                        {
                            Buffer_MP_Level--;
                        }
                        break;
                    case "LEVEL":
                        ObscuredPrefs.SetInt(Selected_Class + "_Level", ObscuredPrefs.GetInt(Selected_Class + "_Level") + 1);
                        ObscuredPrefs.SetInt(Selected_Class + "_Level_By_Star", ObscuredPrefs.GetInt(Selected_Class + "_Level_By_Star") + 1);
                        break;
                }
                break;
        }
        // The success tail runs after every switch path, matched or not. The Happy reply with
        // princess_chat_22 goes out even when nothing changed, e.g. when lowering a stat already
        // at 0 or naming a stat the class lacks.
        arr.Clear();
        arr.Add("Happy");
        arr.Add(LC.GetText("princess_chat_22"));
        Chat_Princess.SendMessage("Say", arr);
        // Here the window closes after the reply is sent, the reverse of the order used on the
        // refusal paths.
        Levelup_Confirm_Window.SetActive(false);
        // The field or pref change has already happened when SaveData and the three calls after it
        // run, so each of them runs against the post-step state.
        SaveData();
        // Show_Stat_Level is passed Selected_Class, the same class the switch just handled.
        Show_Stat_Level(Selected_Class);
        // DoCheckOutPrice and GetHave run last, in that order, and take no arguments.
        DoCheckOutPrice();
        GetHave();
    }
}

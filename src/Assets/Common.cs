/*
 * Shared static helpers for the game. They format numbers, check unlocks, build physics layer
 * masks, compute weapon damage and buff values, redeem coupons and track god badges and relics,
 * all using ObscuredPrefs keys as the saved state. GetGodRelics maps the selected god and an event
 * number to a badge, and BadgeGet records it. checkGodRelics then recomputes every god's
 * completion keys, which getGodRelicBuff later turns into a bonus. CouponCheck can set the
 * purchase flags that LockCheck reads, and the collection buffs count the same God_N_YN flags that
 * LockCheck's God cases test. Several methods look up scene objects by name, so those objects must
 * exist when they run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;



/// <summary>
/// Derives from MonoBehaviour, but every member shown is static, so callers use Common.Method
/// without an instance. The class holds no fields. Every value that must survive between calls is
/// read from and written to ObscuredPrefs under string keys, so key spelling is the contract
/// between these methods and the rest of the game.
/// </summary>
public class Common : MonoBehaviour {
	
	/// <summary>
    /// 돈 단위 변환 .            ①
    /// </summary>     
    public static string ChangeToMoney(double Money)
    {
        // Drops any fractional part before formatting by cutting the text at the first "." and
        // parsing it back. This rounds toward zero rather than down: 1234.56 becomes 1234, and
        // -7.9 becomes -7. Whole numbers have no "." in their text and skip this step.
        if (Money.ToString().IndexOf(".") != -1)
        {
            // Position is the index of the separator, so Substring(0, Position) keeps only the
            // integer digits; for "98765.4" the index is 5, giving "98765".
            int Position = Money.ToString().IndexOf(".");
            Money = double.Parse(Money.ToString().Substring(0, Position));
		}		
	   		
		// Stays empty unless one of the ranges below matches. Values of 100,000,000,000 or more
		// match none of them, so the method returns an empty string for those.
		string Result = string.Empty;		

		// Each branch covers one digit count and slices the plain digit string into groups of
		// three, with a first group of one, two or three digits. Below 1000 the number is returned
		// with no separator. This includes zero and any negative value after truncation, so -5000
		// comes back as "-5000".
		if (Money < 1000)
        {
			Result = Money.ToString();
		}
		else if(Money >= 1000 && Money < 10000) 
        { 
            // Four digits: one leading digit, then three. The text "4321" splits into "4" and
            // "321", giving "4,321".
            Result = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3);
		}
		else if(Money >= 10000 && Money < 100000)
        {
            // Five digits split two and three: 98765 gives "98,765".
            Result = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3);
        }
		else if(Money >= 100000 && Money < 1000000) 
        {
            // Six digits split three and three: 123456 gives "123,456".
            Result = Money.ToString().Substring(0, 3) + "," + Money.ToString().Substring(3, 3);
        }
		else if(Money >= 1000000 && Money < 10000000) 
        {            
            // Seven digits use offsets 1 and 4: 1234567 splits into "1", "234" and "567", giving
            // "1,234,567".
            Result = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3) + "," + Money.ToString().Substring(4, 3);
        }
		else if(Money >= 10000000 && Money < 100000000) 
        {
            // Eight digits use offsets 2 and 5: 12345678 gives "12,345,678".
            Result = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3) + "," + Money.ToString().Substring(5, 3);
        }
		else if(Money >= 100000000 && Money < 1000000000) 
        {
            // Nine digits use offsets 3 and 6: 123456789 gives "123,456,789".
            Result = Money.ToString().Substring(0, 3) + "," + Money.ToString().Substring(3, 3) + "," + Money.ToString().Substring(6, 3);
        }
		else if(Money >= 1000000000 && Money < 10000000000) 
        {
            // Ten digits use offsets 1, 4 and 7: 1234567890 gives "1,234,567,890".
            Result = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3) + "," + Money.ToString().Substring(4, 3) + "," + Money.ToString().Substring(7, 3);
        }
        else if (Money >= 10000000000 && Money < 100000000000)
        {
            // Eleven digits is the highest range handled, using offsets 2, 5 and 8: 12345678901
            // gives "12,345,678,901".
            Result = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3) + "," + Money.ToString().Substring(5, 3) + "," + Money.ToString().Substring(8, 3);
        }

        return Result;
	}

	/// <summary>
    /// 현재 잠김상태 체크.            ②
    /// </summary>     
    public static string LockCheck(string Type)
    {
        // The saved player level drives most of the checks below. An unset key reads as 0, and 0
        // already passes every threshold of 0 in this method.
        int Level = ObscuredPrefs.GetInt("Level");

        // Callers must read the returned string, not a bool. "true" means open, a number string is
        // the level still needed, "buy" means a purchase is needed, and "false" is a locked God
        // entry. This initial "true" is also returned unchanged for any Type not listed in the
        // switch, so an unknown name counts as unlocked. Matching is exact and case-sensitive.
        string Result = "true";
		
		switch(Type) {
		// Level-gated entry: at or above the threshold the result is "true", otherwise the
		// threshold itself is returned as text. Sniper's threshold is 0, so only a negative stored
		// level locks it.
		case "Sniper" :
            if(Level >= 0) {
				Result = "true";
			}
			else {
				Result = "0";
			}  
			break;
		// Character thresholds rise by one, from Turreter at 2 to Wizard at 13. At Level 1 this
		// case returns "2", telling the caller which level opens it.
		case "Turreter" :
            if (Level >= 2){
				Result = "true";
			}
			else {
				Result = "2";
			}  
			break;
		case "Bomber" :
            if (Level >= 3){
				Result = "true";
			}
			else {
				Result = "3";
			}  
			break;
		case "Sworder" :
            if (Level >= 4) {
				Result = "true";
			}
			else {
				Result = "4";
			}  
			break;
		case "Shotgunner" :
            if (Level >= 5) {
				Result = "true";
			}
			else {
				Result = "5";
			}  
			break;
		case "AirStriker" :
            if (Level >= 6) {
				Result = "true";
			}
			else {
				Result = "6";
			}  
			break;
		// Worked example for the plain character list: at Level 7 Archer returns "true" and
		// RedArcher, the next case, returns "8".
		case "Archer" :
            if (Level >= 7) {
				Result = "true";
			}
			else {
				Result = "7";
			}  
			break;
		case "RedArcher" :
            if (Level >= 8) {
				Result = "true";
			}
			else {
				Result = "8";
			}  
			break;
		case "BigSworder" :
            if (Level >= 9) {
				Result = "true";
			}
			else {
				Result = "9";
			}  
			break;
		case "GunSworder" :
            if (Level >= 10) {
				Result = "true";
			}
			else {
				Result = "10";
			}  
			break;
		case "Sickler" :
            if (Level >= 11) {
				Result = "true";
			}
			else {
				Result = "11";
			}  
			break;
		case "Axer" :
            if (Level >= 12) {
				Result = "true";
			}
			else {
				Result = "12";
			}  
			break;
		// Wizard has the highest plain character threshold, 13. Levels from 13 up open every
		// level-gated character in this first list.
		case "Wizard" :
            if (Level >= 13) {
				Result = "true";
			}
			else {
				Result = "13";
			}  
			break;
		// Purchasable characters ignore Level and test the saved purchase flag instead. An unset
		// flag does not read as "Y", so the character stays locked until a purchase, or for three
		// of the four characters CouponCheck, writes "Y".
		case "Icer" :
            if(ObscuredPrefs.GetString("Icer_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                // Besides returning "buy", this stores which item the confirm window should sell,
                // on the Defence_Position_Manager_Cntr component of the scene object named
                // Defence_Position_Manager. GameObject.Find returns null when no active object has
                // that name, and the chained GetComponent call then throws. This branch therefore
                // needs that object present in the scene.
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Icer";
            }  
			break;
		case "Ninja" :
            if(ObscuredPrefs.GetString("Ninja_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Ninja";
            }  
			break;
		case "Hunter" :
            if(ObscuredPrefs.GetString("Hunter_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Hunter";
            }  
			break;
		case "Buffer" :
            if(ObscuredPrefs.GetString("Buffer_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Buffer";
            }  
			break;
		// Upgrade, Baby, Enhance, Second_Top and Second_Bottom all use threshold 0. They are open
		// at any non-negative level and return "0" only for a negative one.
		case "Upgrade" :
            if(Level >= 0) {
				Result = "true";
			}
			else
            {
				Result = "0";
			}  
			break;
		case "Baby" :
            if(Level >= 0) {
				Result = "true";
			}
			else {
				Result = "0";
			}  
			break;
		// Boss mode opens at Level 60, so below that the caller gets "60". Boss_Gunner's own
		// threshold of 65 means Boss mode opens before any Boss character does.
		case "Boss" :
            if(Level >= 60) {
				Result = "true";
			}
			else {
				Result = "60";
			}  
			break;
		case "Enhance" :
            if(Level >= 0) {
				Result = "true";
			}
			else {
				Result = "0";
			}  
			break;
			
		case "Second_Top" :
            if (Level >= 0)
            {
				Result = "true";
			}
			else {
				Result = "0";
			}  
			break;
		
		case "Second_Bottom" :
            if(Level >= 0) {
				Result = "true";
			}
			else {
				Result = "0";
			}  
			break;
		
		// Last_Top and Last_Bottom share threshold 10, so they always open together, at the same
		// level as Auto.
		case "Last_Top" :
            if(Level >= 10) {
				Result = "true";
			}
			else {
				Result = "10";
			}  
			break;
			
		case "Last_Bottom" :
            if(Level >= 10) {
				Result = "true";
			}
			else {
				Result = "10";
			}  
			break;
		
		// God entries never return a level. They test the per-god ownership flag God_N_YN and
		// return "true" or "false". getCollectDamageBuff and getCollectCollBuff count the same
		// flags, so setting one also raises those buffs.
		case "God_1" :
            if(ObscuredPrefs.GetString("God_1_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_2" :
            if(ObscuredPrefs.GetString("God_2_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_3" :
            if(ObscuredPrefs.GetString("God_3_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_4" :
            if(ObscuredPrefs.GetString("God_4_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_5" :
            if(ObscuredPrefs.GetString("God_5_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_6" :
            if(ObscuredPrefs.GetString("God_6_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_7" :
            if(ObscuredPrefs.GetString("God_7_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_8" :
            if(ObscuredPrefs.GetString("God_8_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_9" :
            if(ObscuredPrefs.GetString("God_9_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_10" :
            if(ObscuredPrefs.GetString("God_10_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_11" :
            if(ObscuredPrefs.GetString("God_11_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_12" :
            if(ObscuredPrefs.GetString("God_12_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_13" :
            if(ObscuredPrefs.GetString("God_13_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_14" :
            if(ObscuredPrefs.GetString("God_14_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_15" :
            if(ObscuredPrefs.GetString("God_15_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_16" :
            if(ObscuredPrefs.GetString("God_16_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_17" :
            if(ObscuredPrefs.GetString("God_17_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_18" :
            if(ObscuredPrefs.GetString("God_18_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_19" :
            if(ObscuredPrefs.GetString("God_19_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_20" :
            if(ObscuredPrefs.GetString("God_20_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_21" :
            if(ObscuredPrefs.GetString("God_21_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_22" :
            if(ObscuredPrefs.GetString("God_22_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_23" :
            if(ObscuredPrefs.GetString("God_23_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_24" :
            if(ObscuredPrefs.GetString("God_24_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_25" :
            if(ObscuredPrefs.GetString("God_25_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_26" :
            if(ObscuredPrefs.GetString("God_26_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_27" :
            if(ObscuredPrefs.GetString("God_27_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_28" :
            if(ObscuredPrefs.GetString("God_28_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_29" :
            if(ObscuredPrefs.GetString("God_29_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
		case "God_30" :
            if(ObscuredPrefs.GetString("God_30_YN").Equals("Y")) {
				Result = "true";
			}
			else {
				Result = "false";
			}  
			break;
	        // God_31 through God_60 follow the same flag pattern as the cases above. No "God_0"
	        // case exists, so that Type reaches no branch and returns the default "true".
	        case "God_31":
                    if (ObscuredPrefs.GetString("God_31_YN").Equals("Y"))
                    { 
                            Result = "true"; 
                    } 
                    else 
                    {     
                            Result = "false";  
                    } 
                    break; 
            case "God_32":     
                    if (ObscuredPrefs.GetString("God_32_YN").Equals("Y")) 
                    { 
                            Result = "true";    
                    } 
                    else
                    { 
                            Result = "false";  
                    }   
                    break;
            case "God_33": 
                    if (ObscuredPrefs.GetString("God_33_YN").Equals("Y")) 
                    {
                            Result = "true";  
                    } 
                    else
                    {  
                            Result = "false"; 
                    } 
                    break; 
			case "God_34":
                    if (ObscuredPrefs.GetString("God_34_YN").Equals("Y")) 
                    {
                            Result = "true";  
                    } 
                    else 
                    { 
                            Result = "false"; 
                    }
                    break; 
			case "God_35":
                    if (ObscuredPrefs.GetString("God_35_YN").Equals("Y")) 
                    {
                            Result = "true"; 
                    } 
                    else 
                    {  
                            Result = "false"; 
                    } 
                    break;
            case "God_36":
                    if (ObscuredPrefs.GetString("God_36_YN").Equals("Y"))
                    { 
                            Result = "true";  
                    } 
                    else
                    { 
                            Result = "false"; 
                    } 
                    break; 
            case "God_37": 
                    if (ObscuredPrefs.GetString("God_37_YN").Equals("Y")) 
                    { 
                            Result = "true"; 
                    } 
                    else
                    { 
                            Result = "false";  
                    } 
                    break;
            case "God_38":
                    if (ObscuredPrefs.GetString("God_38_YN").Equals("Y")) 
                    { 
                            Result = "true";  
                    } 
                    else 
                    {
                            Result = "false";
                    } 
                    break; 
            case "God_39":
                    if (ObscuredPrefs.GetString("God_39_YN").Equals("Y")) 
                    {
                            Result = "true";
                    } 
                    else
                    { 
                            Result = "false";
                    }
                    break;
            case "God_40":
                    if (ObscuredPrefs.GetString("God_40_YN").Equals("Y")) 
                    {
                            Result = "true"; 
                    } 
                    else
                    { 
                            Result = "false";
                    }
                    break;
            case "God_41":  
                    if (ObscuredPrefs.GetString("God_41_YN").Equals("Y"))
                    { 
                            Result = "true"; 
                    } 
                    else 
                    {      
                            Result = "false"; 
                    } 
                    break; 
            case "God_42":     
                    if (ObscuredPrefs.GetString("God_42_YN").Equals("Y")) 
                    { 
                            Result = "true";  
                    } 
                    else
                    { 
                            Result = "false"; 
                    }    
                    break;
            case "God_43": 
                    if (ObscuredPrefs.GetString("God_43_YN").Equals("Y")) 
                    {
                            Result = "true";  
                    } 
                    else 
                    {  
                            Result = "false"; 
                    } 
                    break; 
			case "God_44": 
                    if (ObscuredPrefs.GetString("God_44_YN").Equals("Y")) 
                    { 
                            Result = "true"; 
                    } 
                    else 
                    { 
                            Result = "false";  
                    } 
                    break; 
			case "God_45":
                    if (ObscuredPrefs.GetString("God_45_YN").Equals("Y")) 
                    { 
                            Result = "true"; 
                    } 
                    else 
                    {  
                            Result = "false";
                    } 
                    break;
            case "God_46":  
                    if (ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
                    { 
                            Result = "true";  
                    } 
                    else 
                    {      
                            Result = "false"; 
                    } 
                    break; 
            case "God_47":     
                    if (ObscuredPrefs.GetString("God_47_YN").Equals("Y")) 
                    { 
                            Result = "true";   
                    } 
                    else 
                    {    
                            Result = "false"; 
                    }    
                    break;
            case "God_48": 
                    if (ObscuredPrefs.GetString("God_48_YN").Equals("Y")) 
                    {
                            Result = "true";  
                    } 
                    else 
                    {  
                            Result = "false";
                    } 
                    break; 
			case "God_49": 
                    if (ObscuredPrefs.GetString("God_49_YN").Equals("Y")) 
                    { 
                            Result = "true"; 
                    } 
                    else 
                    {
                            Result = "false"; 
                    } 
                    break; 
			case "God_50":
                    if (ObscuredPrefs.GetString("God_50_YN").Equals("Y")) 
                    { 
                            Result = "true";  
                    } 
                    else 
                    {
                            Result = "false"; 
                    }
                    break;
            case "God_51":  
                    if (ObscuredPrefs.GetString("God_51_YN").Equals("Y"))
                    { 
                            Result = "true"; 
                    } 
                    else
                    {      
                            Result = "false";
                    } 
                    break; 
            case "God_52":     
                    if (ObscuredPrefs.GetString("God_52_YN").Equals("Y")) 
                    { 
                            Result = "true"; 
                    } 
                    else
     {      
                            Result = "false"; 
                    }    
                    break;
            case "God_53": 
                    if (ObscuredPrefs.GetString("God_53_YN").Equals("Y")) 
                    {
                            Result = "true";  
                    } 
                    else 
                    {  
                            Result = "false"; 
                    } 
                    break; 
			case "God_54":
                    if (ObscuredPrefs.GetString("God_54_YN").Equals("Y")) 
                    { 
                            Result = "true";  
                    } 
                    else 
                    {
                            Result = "false";  
                    } 
                    break;
            case "God_55":  
                    if (ObscuredPrefs.GetString("God_55_YN").Equals("Y"))
                    { 
                            Result = "true"; 
                    } 
                    else 
                    {      
                            Result = "false"; 
                    } 
                    break; 
            case "God_56":    
                    if (ObscuredPrefs.GetString("God_56_YN").Equals("Y")) 
                    { 
                            Result = "true";   
                    } 
                    else 
                    {    
                            Result = "false"; 
                    }   
                    break;
            case "God_57": 
                    if (ObscuredPrefs.GetString("God_57_YN").Equals("Y")) 
                    {
                            Result = "true"; 
                    } 
                    else 
                    {  
                            Result = "false"; 
                    }   
                    break; 
			case "God_58":
                    if (ObscuredPrefs.GetString("God_58_YN").Equals("Y")) 
                    { 
                            Result = "true";  
                    } 
                    else 
                    {
                            Result = "false";  
                    } 
                    break;
            case "God_59":  
                    if (ObscuredPrefs.GetString("God_59_YN").Equals("Y"))
                    { 
                            Result = "true"; 
                    } 
                    else 
                    {      
                            Result = "false"; 
                    } 
                    break; 
            case "God_60":     
                    if (ObscuredPrefs.GetString("God_60_YN").Equals("Y")) 
                    { 
                            Result = "true";   
                    } 
                    else 
                    {    
                            Result = "false"; 
                    }          
                    break; 			   
		// Not a lock check but a capacity lookup: it returns how many babies are allowed, as "1",
		// "2" or "3". The three ifs run in order and later ones overwrite earlier ones, so Level
		// 45 passes all three and ends at "3", and Level 25 ends at "2". A negative Level passes
		// none and keeps the default "true".
		case "Baby_Count_Max" :
            if (Level >= 0) {
				Result = "1";
			}
            if (Level >= 20) {
				Result = "2";
			}
            if (Level >= 40) {
				Result = "3";
			}
			break;
		// Baby slot unlocks match the capacity steps above: slot 1 at 0, slot 2 at 20, slot 3 at
		// 40. For any non-negative level, a slot is open exactly when Baby_Count_Max has reached
		// its number.
		case "Baby_1" :
            if(Level >= 0) {
				Result = "true";
			}
			else {
				Result = "0";
			}  
			break;
		case "Baby_2" :
            if(Level >= 20) {
				Result = "true";
			}
			else {
				Result = "20";
			}  
			break;
		case "Baby_3" :
            if(Level >= 40) {
				Result = "true";
			}
			else {
				Result = "40";
			}  
			break;
		// Baby character thresholds start with Gunner at 0, then climb in steps of 5 from Sniper
		// at 10 up to Wizard at 70, in the same character order as the main list. At Level 33, for
		// example, Baby_Shotgunner is open and Baby_AirStriker returns "35".
		case "Baby_Gunner" :
            if(Level >= 0) {
				Result = "true";
			}
			else {
				Result = "0";
			}  
			break;
		case "Baby_Sniper" :
            if(Level >= 10) {
				Result = "true";
			}
			else {
				Result = "10";
			}  
			break;
		case "Baby_Turreter" :
            if(Level >= 15) {
				Result = "true";
			}
			else {
				Result = "15";
			}  
			break;
		case "Baby_Bomber" :
            if(Level >= 20) {
				Result = "true";
			}
			else {
				Result = "20";
			}  
			break;
		case "Baby_Sworder" :
            if(Level >= 25) {
				Result = "true";
			}
			else {
				Result = "25";
			}  
			break;
		case "Baby_Shotgunner" :
            if(Level >= 30) {
				Result = "true";
			}
			else {
				Result = "30";
			}  
			break;
		case "Baby_AirStriker" :
            if(Level >= 35) {
				Result = "true";
			}
			else {
				Result = "35";
			}  
			break;
		case "Baby_Archer" :
            if(Level >= 40) {
				Result = "true";
			}
			else {
				Result = "40";
			}  
			break;
		case "Baby_RedArcher" :
            if(Level >= 45) {
				Result = "true";
			}
			else {
				Result = "45";
			}  
			break;
		case "Baby_BigSworder" :
            if(Level >= 50) {
				Result = "true";
			}
			else {
				Result = "50";
			}  
			break;
		case "Baby_GunSworder" :
            if(Level >= 55) {
				Result = "true";
			}
			else {
				Result = "55";
			}  
			break;
		case "Baby_Sickler" :
            if(Level >= 60) {
				Result = "true";
			}
			else {
				Result = "60";
			}  
			break;
		case "Baby_Axer" :
            if(Level >= 65) {
				Result = "true";
			}
			else {
				Result = "65";
			}  
			break;
		case "Baby_Wizard" :
            if(Level >= 70) {
				Result = "true";
			}
			else {
				Result = "70";
			}  
			break;
		// Baby purchasable variants read the same purchase flags as the main characters and set
		// the same confirm-window item name. One purchase therefore unlocks the character in the
		// main, Baby and Boss lists at once.
		case "Baby_Icer" :
            if(ObscuredPrefs.GetString("Icer_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Icer";
			}  
			break;
		case "Baby_Ninja" :
            if(ObscuredPrefs.GetString("Ninja_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Ninja";
            }  
			break;
		case "Baby_Hunter" :
            if(ObscuredPrefs.GetString("Hunter_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Hunter";
            }  
			break;
		case "Baby_Buffer" :
            if(ObscuredPrefs.GetString("Buffer_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Buffer";
            }  
			break;
		
		// Boss character thresholds continue the Baby sequence: Gunner at 65 up to Wizard at 130,
		// in steps of 5. Every one of them is above the Boss mode threshold of 60, so reaching
		// Boss mode alone opens none of these characters.
		case "Boss_Gunner" :
            if (Level >= 65) {
				Result = "true";
			}
			else {
				Result = "65";
			}  
			break;
		case "Boss_Sniper" :
            if(Level >= 70) {
				Result = "true";
			}
			else {
				Result = "70";
			}  
			break;
		case "Boss_Turreter" :
            if(Level >= 75) {
				Result = "true";
			}
			else {
				Result = "75";
			}  
			break;
		case "Boss_Bomber" :
            if(Level >= 80) {
				Result = "true";
			}
			else {
				Result = "80";
			}  
			break;
		case "Boss_Sworder" :
            if(Level >= 85) {
				Result = "true";
			}
			else {
				Result = "85";
			}  
			break;
		case "Boss_Shotgunner" :
            if(Level >= 90) {
				Result = "true";
			}
			else {
				Result = "90";
			}  
			break;
		case "Boss_AirStriker" :
            if(Level >= 95) {
				Result = "true";
			}
			else {
				Result = "95";
			}  
			break;
		case "Boss_Archer" :
            if(Level >= 100) {
				Result = "true";
			}
			else {
				Result = "100";
			}  
			break;
		case "Boss_RedArcher" :
            if(Level >= 105) {
				Result = "true";
			}
			else {
				Result = "105";
			}  
			break;
		case "Boss_BigSworder" :
            if(Level >= 110) {
				Result = "true";
			}
			else {
				Result = "110";
			}  
			break;
		case "Boss_GunSworder" :
            if(Level >= 115) {
				Result = "true";
			}
			else {
				Result = "115";
			}  
			break;
		case "Boss_Sickler" :
            if(Level >= 120) {
				Result = "true";
			}
			else {
				Result = "120";
			}  
			break;
		case "Boss_Axer" :
            if(Level >= 125) {
				Result = "true";
			}
			else {
				Result = "125";
			}  
			break;
		case "Boss_Wizard" :
            if(Level >= 130) {
				Result = "true";
			}
			else {
				Result = "130";
			}  
			break;
		// Boss purchasable variants share the purchase flag and confirm-window item name with the
		// main and Baby lists, so the same "buy" flow runs whichever list asked.
		case "Boss_Icer" :
            if(ObscuredPrefs.GetString("Icer_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Icer";
            }  
			break;
		case "Boss_Ninja" :
            if(ObscuredPrefs.GetString("Ninja_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Ninja";
            }  
			break;
		case "Boss_Hunter" :
            if(ObscuredPrefs.GetString("Hunter_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Hunter";
            }  
			break;
		case "Boss_Buffer" :
            if(ObscuredPrefs.GetString("Buffer_Buy_YN").Equals("Y")) {
				Result = "true";
			}
			else {
                Result = "buy";
                GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Buffer";
            }  
			break;
		
		// Auto, Duo and Relay open at Levels 10, 20 and 30. A caller at Level 25 gets "true",
		// "true" and "30" for them.
		case "Auto" :
            if(Level >= 10) {
				Result = "true";
			}
			else {
				Result = "10";
			}  
			break;
		case "Relay" :
            if(Level >= 30) {
				Result = "true";
			}
			else {
				Result = "30";
			}  
			break;
		case "Duo" :
            if(Level >= 20) {
				Result = "true";
			}
			else {
				Result = "20";
			}  
			break;
			
		}  
		return Result;
	}

	/// <summary>
    /// 각종 감지에서 사용할 Mask 타입 구분.            ③
    /// </summary>     
    public static int GetLayerMask(string Type) {
	
	// Zero is an empty mask. It is returned for any Type not listed, and a physics query given it
	// reports nothing.
	int Result = 0;  	
	
	// Each case ORs one bit per layer, 1 shifted left by the index LayerMask.NameToLayer returns.
	// If Enemy were layer 8 and Enemy Ignore Tile layer 9, for instance, the Slime_Axe result
	// would be 256 | 512 = 768. Every name used here must exist as a layer in the project.
	// NameToLayer returns -1 for an unknown name, and C# masks an int shift count to its low five
	// bits, so that term would set bit 31.
	switch(Type) {		
		// Five-layer set: shield, both enemy body layers, and both Enemy Bullet layers. Sickle,
		// Sword, and the Turreter and Shotgunner line guns use it, so queries with these masks
		// also report enemy bullets.
		case "Slime_Sickle" :    	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield") 
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile")
			| 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile")
			| 1 << LayerMask.NameToLayer("Enemy Bullet"));
			break;
		// Axe, Sword_Dash, ElecBall and IceWall use only the two enemy body layers and leave out
		// Enemy Shield and the bullet layers. Shield and bullet colliders are therefore not
		// reported by queries with these masks.
		case "Slime_Axe" :    	
			Result = ( 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
			break;
		case "Sword_Dash" :    	
			Result = ( 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
			break;
		// Three-layer set: Enemy Shield plus both enemy body layers. BigSword, GunSword, the plain
		// line gun and Bomb use it.
		case "Slime_BigSword" :    	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield") 
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
			break;
		case "Slime_GunSword" :    	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield") 
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
			break;
		case "Slime_Sword" : 	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield")
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile")
			| 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile")
			| 1 << LayerMask.NameToLayer("Enemy Bullet"));
		    break;
		case "Slime_Line_Gun" : 	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield")
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
		    break;		
		case "Slime_Line_Gun_Turreter" : 	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield")
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile")
			| 1 << LayerMask.NameToLayer("Enemy Bullet")	
			| 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile") );
		    break;			
		case "Slime_Line_Gun_Shotgunner" : 	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield")
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile")
			| 1 << LayerMask.NameToLayer("Enemy Bullet")	
			| 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile") );
		    break;			
		case "Slime_Bomb" : 	
			Result = ( 1 << LayerMask.NameToLayer("Enemy Shield")
			| 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
		    break;
		// The only mask aimed at the player side. It selects the Slime and Party's Shield layers
		// plus Land and Tile, so a query with it also reports terrain.
		case "Enemy_Line_Gun" : 	
			Result = ( 1 << LayerMask.NameToLayer("Slime")
			| 1 << LayerMask.NameToLayer("Party's Shield")
			| 1 << LayerMask.NameToLayer("Land")
			| 1 << LayerMask.NameToLayer("Tile"));
		    break;			
		// Buffer's mask selects only the friendly Slime layer, unlike the attack masks, which
		// select enemy layers.
		case "Slime_Buffer" : 	
			Result = ( 1 << LayerMask.NameToLayer("Slime"));
		    break;
		case "Slime_ElecBall" : 	
			Result = ( 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
		    break;			
		case "Slime_IceWall" : 	
			Result = ( 1 << LayerMask.NameToLayer("Enemy")
			| 1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
		    break;			
		}  		
	return Result;
	}


	/// <summary>
    /// 무기 데미지 계산기.            ④
    /// </summary>     
	public static int WeaponDamageCheck(string Type, int WeaponNo, int EnhanceNo) {	
	
		// Returned as 0 for any Type not in the switch.
		int Result = 0; 
		
		// Enhancement bonus as a fraction; the formulas below multiply by 1 plus this value.
		float EnhanceFloat = 0;
		
		// Each enhancement level i adds (i + 1) times Weapon_Enhance_float, so the total is
		// Weapon_Enhance_float × n(n+1)/2. With EnhanceNo 3 that is (1 + 2 + 3) = 6 steps. A zero
		// or negative EnhanceNo skips the loop and leaves the bonus at 0.
		for(int i = 0; i < EnhanceNo; i++) {
			EnhanceFloat = EnhanceFloat + ( (i +1 )  * Data_Manager_Cntr.Weapon_Enhance_float);
		}
		
		// Every case applies one formula with a different base power per character: base × (1 +
		// (WeaponNo − 1) × Weapon_Grade_Int) × (1 + EnhanceFloat), rounded to the nearest int.
		// WeaponNo 1 keeps the grade factor at 1. Take a base of 10, a grade step of 1 and an
		// enhance step of 0.1: WeaponNo 2 with EnhanceNo 3 gives 10 × 2 × 1.6 = 32.
		switch(Type) {
            // The Type strings match the character names used by LockCheck. They also include
            // Defender and Gunner, which LockCheck does not list.
            case "Defender":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Defender_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Gunner":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Gunner_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Sniper":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Sniper_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Turreter":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Turreter_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Bomber":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Bomber_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Sworder":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Sworder_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Shotgunner":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Shotgunner_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "AirStriker":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.AirStriker_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Archer":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Archer_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "RedArcher":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.RedArcher_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "BigSworder":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.BigSworder_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "GunSworder":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.GunSworder_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Sickler":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Sickler_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Axer":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Axer_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Wizard":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Wizard_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            // Purchasable characters use the same formula, and their purchase flags are not
            // checked here.
            case "Icer":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Icer_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Ninja":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Ninja_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Hunter":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Hunter_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;
            case "Buffer":
                Result = Mathf.RoundToInt(Data_Manager_Cntr.Buffer_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + EnhanceFloat));
                break;  
		}	  
	return Result;
	}	

	/// <summary>
    /// 신 유물 획득 체크.            ⑤
    /// </summary>     
	public static void GetGodRelics(int Type) {
	
		// The badge table is chosen by the currently selected god rather than by a parameter. The
		// same event Type can therefore award different badges depending on which god is selected
		// when it fires.
		int Now_Slime_No = ObscuredPrefs.GetInt("Selected_God_No");
	
		// The outer switch is the selected god number, 0 to 60; the inner switch maps an event
		// Type to a badge number, 1 to 4, for that god. A Type missing from a god's inner switch
		// awards nothing. A god number outside 0–60 awards nothing and goes straight to the
		// completion check.
		switch(Now_Slime_No) {
			case  0:  
				// Badge numbers follow listing order, not Type order: for god 0, Types 10, 12, 13
				// and 15 give badges 1 to 4.
				switch(Type) {
                    case 10:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 12:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 13:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 15:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}  
				break; 
            // Worked example: with god 1 selected, event Type 17 awards badge 3. The same Type 17
            // awards badge 4 when god 10 is selected, and nothing when god 0 is selected.
            case 1:
                switch (Type)
                {
                    case 4:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 8:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 17:
                        BadgeGet(Now_Slime_No, 3);
                        break;    
                    case 22:
                        BadgeGet(Now_Slime_No, 4);
                        break;          
				}
				break; 
            case 2:  
                switch (Type)
                {
                    case 3:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 21:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 22:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 23:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}  
				break; 
            case 3:   
                switch (Type)
                {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 9:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 13:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 20:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}   
				break; 
            case 4:
                switch (Type)
                {
                    // God 4 has a single badge, so one Type 21 event is enough for checkGodRelics
                    // to mark its relic complete.
                    case 21:
                        BadgeGet(Now_Slime_No, 1);
                        break;                    
				}
				break; 
            case 5:
                switch (Type)
                {
                    case 8:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 21:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 22:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
				}
				break; 
            case 6:
                switch (Type)
                {
                    case 21:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 22:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 23:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
				}
				break; 
            case 7:  
                switch (Type)
                {
                    case 8:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 21:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 22:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
				}  
				break; 
            case 8:
                switch (Type)
                {
                    case 10:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 11:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 12:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 25:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 9:
                switch (Type)
                {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 2:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 9:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 20:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 10:
                switch (Type)
                {
                    case 4:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 6:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 8:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 17:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 11:
                switch (Type)
                {
                    case 8:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 10:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 11:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 12:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 12:
                switch (Type)
                {
                    case 3:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 21:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 22:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
				}
				break; 
			case 13:  
				switch(Type) {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 2:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 9:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 16:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}  
				break;
            case 14:
                switch (Type)
                {
                    case 10:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 12:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 14:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 25:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 15:
                switch (Type)
                {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 2:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 7:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 9:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
                    // Type 8 is listed for god 15 but awards nothing, the same as an unlisted
                    // Type.
                    case 8:
                        break; 
				}
				break; 
            // From god 16 onward most gods have one or two badges. Gods 39, 45, 46, 47, 54, 55 and
            // 56 still have four.
            case 16:
                switch (Type)
                {
                    case 9:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 17:
                switch (Type)
                {
                    case 5:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 18:
                switch (Type)
                {
                    case 21:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 22:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
				}
				break; 
            case 19:
                switch (Type)
                {
                    case 8:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 20:
                switch (Type)
                {
                    case 11:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 23:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
				}
				break; 
            case 21:
                switch (Type)
                {
                    case 4:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 22:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
				}
				break; 
            case 22:
                switch (Type)
                {
                    case 17:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 23:
                switch (Type)
                {
                    case 12:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 24:
                switch (Type)
                {
                    case 17:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 25:
                switch (Type)
                {
                    case 11:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 23:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
				}
				break; 
            case 26:
                switch (Type)
                {
                    case 16:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 27:
                switch (Type)
                {
                    case 12:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 28:
                switch (Type)
                {
                    case 16:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 29:
                switch (Type)
                {
                    case 3:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 10:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
				}
				break; 
            case 30:
                switch (Type)
                {
                    case 7:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 21:
                        BadgeGet(Now_Slime_No, 2);
                        break;                     
				}
				break; 
			case 31:
                switch(Type) {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 9:
                        BadgeGet(Now_Slime_No, 2);
                        break; 				
				}  
				break;
            case 32:
                switch (Type)
                {
                    case 9:
                        BadgeGet(Now_Slime_No, 1);
                        break;  
				}
				break; 
            case 33:
                switch (Type)
                {
                    case 17:
                        BadgeGet(Now_Slime_No, 1);
                        break;             
				}
				break; 
            case 34:
                switch (Type)
                {
                    case 25:
                        BadgeGet(Now_Slime_No, 1);
                        break;    
				}
				break; 
            case 35:
                switch (Type)
                {
                    case 11:
                        BadgeGet(Now_Slime_No, 1);
                        break;  
				}
				break; 
            case 36:
                switch (Type)
                {
                    case 19:
                        BadgeGet(Now_Slime_No, 1);
                        break;  
				}
				break; 
            case 37:
                switch (Type)
                {
                    case 17:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 18:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
				}
				break; 
            case 38:
                switch (Type)
                {
                    case 6:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 39:
                switch (Type)
                {
                    case 4:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 17:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 24:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 25:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 40:
                switch (Type)
                {
                    case 4:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 41:
                switch (Type)
                {
                    case 19:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 42:
                switch (Type)
                {
                    case 13:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 43:
                switch (Type)
                {
                    case 19:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 44:
                switch (Type)
                {
                    case 23:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 45:
                switch (Type)
                {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 2:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 5:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 21:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 46:
                switch (Type)
                {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 3:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 5:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 7:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 47:
                switch (Type)
                {
                    case 9:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 18:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 24:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 25:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 48:
                switch (Type)
                {
                    case 21:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 49:
                switch (Type)
                {
                    case 22:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 50:
                switch (Type)
                {
                    case 8:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break;  
            case 51:
                switch (Type)
                {
                    case 8:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 52:
                switch (Type)
                {
                    case 3:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 53:
                switch (Type)
                {
                    case 3:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 54:
                switch (Type)
                {
                    case 5:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 7:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 13:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 15:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
                    // Type 14 is listed for god 54 but awards nothing.
                    case 14:
                        break; 
				}
				break; 
            case 55:
                switch (Type)
                {
                    case 5:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 7:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 20:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 25:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
				}
				break; 
            case 56:
                switch (Type)
                {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
                    case 2:
                        BadgeGet(Now_Slime_No, 2);
                        break; 
                    case 16:
                        BadgeGet(Now_Slime_No, 3);
                        break; 
                    case 18:
                        BadgeGet(Now_Slime_No, 4);
                        break; 
                    // Type 17 is listed for god 56 but awards nothing.
                    case 17:
                        break; 
				}
				break; 
            case 57:
                switch (Type)
                {
                    case 5:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 58:
                switch (Type)
                {
                    case 2:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 59:
                switch (Type)
                {
                    case 9:
                        BadgeGet(Now_Slime_No, 1);
                        break; 
				}
				break; 
            case 60:
                switch (Type)
                {
                    case 1:
                        BadgeGet(Now_Slime_No, 1);
                        break;                     
				}
				break; 
		} 
        // Runs after every call, even when no badge was awarded, and re-evaluates all gods, not
        // just the selected one.
        checkGodRelics();
    }

    /// <summary>
    /// The first award of a badge sets God_&lt;GodNo&gt;_Badge_&lt;BadgeNo&gt; to "Y". Every later
    /// award instead increments the matching _More counter, up to Data_Manager_Cntr.Max_Badge_More.
    /// With a cap of 2, awards one to four leave the flag at "Y" and the counter at 0, 1, 2 and 2.
    /// Badges are keyed by god number, so any caller may pass any god.
    /// </summary>
    public static void BadgeGet(int GodNo, int BadgeNo)
    {
        if (ObscuredPrefs.GetString("God_" + GodNo + "_Badge_" + BadgeNo).Equals("Y"))
        {
            // The counter is compared before it is incremented, so it never passes the cap.
            if (ObscuredPrefs.GetInt("God_" + GodNo + "_Badge_" + BadgeNo + "_More") < Data_Manager_Cntr.Max_Badge_More)
            {
                ObscuredPrefs.SetInt("God_" + GodNo + "_Badge_" + BadgeNo + "_More", ObscuredPrefs.GetInt("God_" + GodNo + "_Badge_" + BadgeNo + "_More") + 1);
            }
            else
            {
                // At or above the cap, the counter is written back as exactly the cap. This also
                // pulls down any larger stored value.
                ObscuredPrefs.SetInt("God_" + GodNo + "_Badge_" + BadgeNo + "_More", Data_Manager_Cntr.Max_Badge_More);
            }
        }
        else
        {
            ObscuredPrefs.SetString("God_" + GodNo + "_Badge_" + BadgeNo, "Y");
        }

    }

	/// <summary>
    /// 신 유물 완성 체크.            ⑥
    /// </summary>     
    public static void checkGodRelics() {

	
		// First pass: a god's relic is complete, with God_N_Ok set to "Y", when every badge it can
		// earn is "Y". The number of badges tested per god, from one to four, matches the number
		// of distinct badges GetGodRelics can award that god, so both methods must change
		// together. This method only sets the flag and never clears it.
		if(ObscuredPrefs.GetString("God_0_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_0_Ok", "Y");
		}		

		if(ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_1_Ok", "Y");
		}
	

		if(ObscuredPrefs.GetString("God_2_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_2_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_3_Ok", "Y");
		}
		
		// God 4 needs only its single badge.
		if(ObscuredPrefs.GetString("God_4_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_4_Ok", "Y");
		}
		
		// Gods 5, 6, 7 and 12 need three badges each, matching the three Types GetGodRelics maps
		// for them.
		if(ObscuredPrefs.GetString("God_5_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_5_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_5_Badge_3").Equals("Y")) {
			ObscuredPrefs.SetString("God_5_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_6_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_6_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_6_Badge_3").Equals("Y")) {
			ObscuredPrefs.SetString("God_6_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_7_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_7_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_7_Badge_3").Equals("Y")) {
			ObscuredPrefs.SetString("God_7_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_8_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_9_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_10_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_11_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_11_Ok", "Y");
		}

		if(ObscuredPrefs.GetString("God_12_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_12_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_12_Badge_3").Equals("Y")) {
			ObscuredPrefs.SetString("God_12_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_13_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_13_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_14_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y")) {
			ObscuredPrefs.SetString("God_15_Ok", "Y");
		}
	
		if(ObscuredPrefs.GetString("God_16_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_16_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_17_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_17_Ok", "Y");
		}
		
		// Two-badge gods here are 18, 20, 21, 25, 29, 30, 31 and 37.
		if(ObscuredPrefs.GetString("God_18_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_18_Badge_2").Equals("Y")) {
			ObscuredPrefs.SetString("God_18_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_19_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_19_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y")) {
			ObscuredPrefs.SetString("God_20_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_21_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_21_Badge_2").Equals("Y")) {
			ObscuredPrefs.SetString("God_21_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_22_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_22_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_23_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_23_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_24_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_24_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y")) {
			ObscuredPrefs.SetString("God_25_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_26_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_26_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_27_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_28_Badge_1").Equals("Y")) {
			ObscuredPrefs.SetString("God_28_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_29_Badge_2").Equals("Y")) {
			ObscuredPrefs.SetString("God_29_Ok", "Y");
		}
		
		if(ObscuredPrefs.GetString("God_30_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_30_Badge_2").Equals("Y")) {
			ObscuredPrefs.SetString("God_30_Ok", "Y");
		}

        if (ObscuredPrefs.GetString("God_31_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_31_Badge_2").Equals("Y"))
        {
            ObscuredPrefs.SetString("God_31_Ok", "Y");
        }

        if (ObscuredPrefs.GetString("God_32_Badge_1").Equals("Y"))
        {
            ObscuredPrefs.SetString("God_32_Ok", "Y");
        }

        if (ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y"))
        {
            ObscuredPrefs.SetString("God_33_Ok", "Y");
        }

			// From god 34 on, single-badge gods are the rule. The four-badge exceptions are 39,
			// 45, 46, 47, 54, 55 and 56.
			if( ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_34_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_35_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_36_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_36_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_37_Badge_1").Equals("Y") &&  ObscuredPrefs.GetString("God_37_Badge_2").Equals("Y")) {
				ObscuredPrefs.SetString("God_37_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_38_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_38_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_39_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_39_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_39_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_39_Badge_4").Equals("Y") ) {
				ObscuredPrefs.SetString("God_39_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_40_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_40_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_41_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_42_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_42_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_43_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_44_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y") ) {
				ObscuredPrefs.SetString("God_45_Ok", "Y");
			}

            if (ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
            {
                ObscuredPrefs.SetString("God_46_Ok", "Y");
            }

            if (ObscuredPrefs.GetString("God_47_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_47_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_47_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_47_Badge_4").Equals("Y"))
            {
                ObscuredPrefs.SetString("God_47_Ok", "Y");
            }

            if( ObscuredPrefs.GetString("God_48_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_48_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_49_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_49_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_50_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_50_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_51_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_51_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_52_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_52_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_53_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_53_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y") ) {
				ObscuredPrefs.SetString("God_54_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y") ) {
				ObscuredPrefs.SetString("God_55_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y")
                && ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y") ) {
				ObscuredPrefs.SetString("God_56_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_57_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_57_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_58_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_58_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_59_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_59_Ok", "Y");
			}

			if( ObscuredPrefs.GetString("God_60_Badge_1").Equals("Y") ) {
				ObscuredPrefs.SetString("God_60_Ok", "Y");
			}
		
		
		// Second pass: it tests the same badge sets, but against the repeat counters kept by
		// BadgeGet. When every required counter is above 0, God_N_Ok_More becomes 1. The "Y" flags
		// are not tested again, because BadgeGet only raises a counter after its flag is set.
		if(ObscuredPrefs.GetInt("God_0_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_0_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_0_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_0_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_0_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_1_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_1_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_1_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_1_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_1_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_2_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_2_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_2_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_2_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_2_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_3_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_3_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_3_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_3_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_3_Ok_More", 1);
		}
		
		// For a one-badge god such as god 4, level 1 needs two awards of that badge: one sets the
		// flag and one raises the counter to 1.
		if(ObscuredPrefs.GetInt("God_4_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_4_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_5_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_5_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_5_Badge_3_More") > 0) {
			ObscuredPrefs.SetInt("God_5_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_6_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_6_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_6_Badge_3_More") > 0) {
			ObscuredPrefs.SetInt("God_6_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_7_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_7_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_7_Badge_3_More") > 0) {
			ObscuredPrefs.SetInt("God_7_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_8_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_8_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_8_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_8_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_8_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_9_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_9_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_9_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_9_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_9_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_10_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_10_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_10_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_10_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_10_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_11_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_11_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_11_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_11_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_11_Ok_More", 1);
		}

		if(ObscuredPrefs.GetInt("God_12_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_12_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_12_Badge_3_More") > 0) {
			ObscuredPrefs.SetInt("God_12_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_13_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_13_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_13_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_13_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_13_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_14_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_14_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_14_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_14_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_14_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_15_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_15_Badge_2_More") > 0 && ObscuredPrefs.GetInt("God_15_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_15_Badge_4_More") > 0) {
			ObscuredPrefs.SetInt("God_15_Ok_More", 1);
		}
	
		if(ObscuredPrefs.GetInt("God_16_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_16_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_17_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_17_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_18_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_18_Badge_2_More") > 0) {
			ObscuredPrefs.SetInt("God_18_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_19_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_19_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_20_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_20_Badge_2_More") > 0) {
			ObscuredPrefs.SetInt("God_20_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_21_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_21_Badge_2_More") > 0) {
			ObscuredPrefs.SetInt("God_21_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_22_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_22_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_23_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_23_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_24_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_24_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_25_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_25_Badge_2_More") > 0) {
			ObscuredPrefs.SetInt("God_25_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_26_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_26_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_27_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_27_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_28_Badge_1_More") > 0) {
			ObscuredPrefs.SetInt("God_28_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_29_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_29_Badge_2_More") > 0) {
			ObscuredPrefs.SetInt("God_29_Ok_More", 1);
		}
		
		if(ObscuredPrefs.GetInt("God_30_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_30_Badge_2_More") > 0) {
			ObscuredPrefs.SetInt("God_30_Ok_More", 1);
		}

        if (ObscuredPrefs.GetInt("God_31_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_31_Badge_2_More") > 0)
        {
            ObscuredPrefs.SetInt("God_31_Ok_More", 1);
        }

        if (ObscuredPrefs.GetInt("God_32_Badge_1_More") > 0)
        {
            ObscuredPrefs.SetInt("God_32_Ok_More", 1);
        }

        if (ObscuredPrefs.GetInt("God_33_Badge_1_More") > 0)
        {
            ObscuredPrefs.SetInt("God_33_Ok_More", 1);
        }

			if( ObscuredPrefs.GetInt("God_34_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_34_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_35_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_35_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_36_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_36_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_37_Badge_1_More") > 0 &&  ObscuredPrefs.GetInt("God_37_Badge_2_More") > 0) {
				ObscuredPrefs.SetInt("God_37_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_38_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_38_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_39_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_39_Badge_2_More") > 0
                && ObscuredPrefs.GetInt("God_39_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_39_Badge_4_More") > 0) {
				ObscuredPrefs.SetInt("God_39_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_40_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_40_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_41_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_41_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_42_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_42_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_43_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_43_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_44_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_44_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_45_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_45_Badge_2_More") > 0
                && ObscuredPrefs.GetInt("God_45_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_45_Badge_4_More") > 0) {
				ObscuredPrefs.SetInt("God_45_Ok_More", 1);
			}
			           
            if (ObscuredPrefs.GetInt("God_46_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_46_Badge_2_More") > 0
                 && ObscuredPrefs.GetInt("God_46_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_46_Badge_4_More") > 0)
            {
                ObscuredPrefs.SetInt("God_46_Ok_More", 1);
            }

            if (ObscuredPrefs.GetInt("God_47_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_47_Badge_2_More") > 0
                && ObscuredPrefs.GetInt("God_47_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_47_Badge_4_More") > 0)
            {
                ObscuredPrefs.SetInt("God_47_Ok_More", 1);
            }

            

            if( ObscuredPrefs.GetInt("God_48_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_48_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_49_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_49_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_50_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_50_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_51_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_51_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_52_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_52_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_53_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_53_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_54_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_54_Badge_2_More") > 0
				&& ObscuredPrefs.GetInt("God_54_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_54_Badge_4_More") > 0) {
				ObscuredPrefs.SetInt("God_54_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_55_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_55_Badge_2_More") > 0
				&& ObscuredPrefs.GetInt("God_55_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_55_Badge_4_More") > 0) {
				ObscuredPrefs.SetInt("God_55_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_56_Badge_1_More") > 0 && ObscuredPrefs.GetInt("God_56_Badge_2_More") > 0
				&& ObscuredPrefs.GetInt("God_56_Badge_3_More") > 0 && ObscuredPrefs.GetInt("God_56_Badge_4_More") > 0) {
				ObscuredPrefs.SetInt("God_56_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_57_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_57_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_58_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_58_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_59_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_59_Ok_More", 1);
			}

			if( ObscuredPrefs.GetInt("God_60_Badge_1_More") > 0 ) {
				ObscuredPrefs.SetInt("God_60_Ok_More", 1);
			}
		
		
		// Third pass, which must follow the second: when every required counter exceeds 1, the
		// level becomes 2. In that case the second pass has just written 1 and this pass raises it
		// to 2, so swapping the passes would leave 1 where 2 is earned. getGodRelicBuff turns
		// levels 1 and 2 into bonuses of 10 and 30.
		if(ObscuredPrefs.GetInt("God_0_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_0_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_0_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_0_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_0_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_1_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_1_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_1_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_1_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_1_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_2_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_2_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_2_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_2_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_2_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_3_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_3_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_3_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_3_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_3_Ok_More", 2);
		}
		
		// God 4 reaches level 2 after three awards of its badge: the flag, then the counter at 1
		// and 2, provided Max_Badge_More is at least 2.
		if(ObscuredPrefs.GetInt("God_4_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_4_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_5_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_5_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_5_Badge_3_More") > 1) {
			ObscuredPrefs.SetInt("God_5_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_6_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_6_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_6_Badge_3_More") > 1) {
			ObscuredPrefs.SetInt("God_6_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_7_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_7_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_7_Badge_3_More") > 1) {
			ObscuredPrefs.SetInt("God_7_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_8_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_8_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_8_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_8_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_8_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_9_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_9_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_9_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_9_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_9_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_10_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_10_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_10_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_10_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_10_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_11_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_11_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_11_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_11_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_11_Ok_More", 2);
		}

		if(ObscuredPrefs.GetInt("God_12_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_12_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_12_Badge_3_More") > 1) {
			ObscuredPrefs.SetInt("God_12_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_13_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_13_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_13_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_13_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_13_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_14_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_14_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_14_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_14_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_14_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_15_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_15_Badge_2_More") > 1 && ObscuredPrefs.GetInt("God_15_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_15_Badge_4_More") > 1) {
			ObscuredPrefs.SetInt("God_15_Ok_More", 2);
		}
	
		if(ObscuredPrefs.GetInt("God_16_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_16_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_17_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_17_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_18_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_18_Badge_2_More") > 1) {
			ObscuredPrefs.SetInt("God_18_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_19_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_19_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_20_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_20_Badge_2_More") > 1) {
			ObscuredPrefs.SetInt("God_20_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_21_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_21_Badge_2_More") > 1) {
			ObscuredPrefs.SetInt("God_21_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_22_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_22_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_23_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_23_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_24_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_24_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_25_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_25_Badge_2_More") > 1) {
			ObscuredPrefs.SetInt("God_25_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_26_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_26_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_27_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_27_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_28_Badge_1_More") > 1) {
			ObscuredPrefs.SetInt("God_28_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_29_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_29_Badge_2_More") > 1) {
			ObscuredPrefs.SetInt("God_29_Ok_More", 2);
		}
		
		if(ObscuredPrefs.GetInt("God_30_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_30_Badge_2_More") > 1) {
			ObscuredPrefs.SetInt("God_30_Ok_More", 2);
		}

        if (ObscuredPrefs.GetInt("God_31_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_31_Badge_2_More") > 1)
        {
            ObscuredPrefs.SetInt("God_31_Ok_More", 2);
        }

        if (ObscuredPrefs.GetInt("God_32_Badge_1_More") > 1)
        {
            ObscuredPrefs.SetInt("God_32_Ok_More", 2);
        }

        if (ObscuredPrefs.GetInt("God_33_Badge_1_More") > 1)
        {
            ObscuredPrefs.SetInt("God_33_Ok_More", 2);
        }

			if( ObscuredPrefs.GetInt("God_34_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_34_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_35_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_35_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_36_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_36_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_37_Badge_1_More") > 1 &&  ObscuredPrefs.GetInt("God_37_Badge_2_More") > 1) {
				ObscuredPrefs.SetInt("God_37_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_38_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_38_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_39_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_39_Badge_2_More") > 1
                && ObscuredPrefs.GetInt("God_39_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_39_Badge_4_More") > 1) {
				ObscuredPrefs.SetInt("God_39_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_40_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_40_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_41_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_41_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_42_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_42_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_43_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_43_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_44_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_44_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_45_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_45_Badge_2_More") > 1
                && ObscuredPrefs.GetInt("God_45_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_45_Badge_4_More") > 1) {
				ObscuredPrefs.SetInt("God_45_Ok_More", 2);
			}

            if (ObscuredPrefs.GetInt("God_46_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_46_Badge_2_More") > 1
                && ObscuredPrefs.GetInt("God_46_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_46_Badge_4_More") > 1)
            {
                ObscuredPrefs.SetInt("God_46_Ok_More", 2);
            }

            if (ObscuredPrefs.GetInt("God_47_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_47_Badge_2_More") > 1
                && ObscuredPrefs.GetInt("God_47_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_47_Badge_4_More") > 1)
            {
                ObscuredPrefs.SetInt("God_47_Ok_More", 2);
            }

            

            if( ObscuredPrefs.GetInt("God_48_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_48_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_49_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_49_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_50_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_50_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_51_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_51_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_52_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_52_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_53_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_53_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_54_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_54_Badge_2_More") > 1
				&& ObscuredPrefs.GetInt("God_54_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_54_Badge_4_More") > 1) {
				ObscuredPrefs.SetInt("God_54_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_55_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_55_Badge_2_More") > 1
				&& ObscuredPrefs.GetInt("God_55_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_55_Badge_4_More") > 1) {
				ObscuredPrefs.SetInt("God_55_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_56_Badge_1_More") > 1 && ObscuredPrefs.GetInt("God_56_Badge_2_More") > 1
				&& ObscuredPrefs.GetInt("God_56_Badge_3_More") > 1 && ObscuredPrefs.GetInt("God_56_Badge_4_More") > 1) {
				ObscuredPrefs.SetInt("God_56_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_57_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_57_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_58_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_58_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_59_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_59_Ok_More", 2);
			}

			if( ObscuredPrefs.GetInt("God_60_Badge_1_More") > 1 ) {
				ObscuredPrefs.SetInt("God_60_Ok_More", 2);
			}
	}




	/// <summary>
    /// 신 이름 변환.            ⑦
    /// </summary>     
    public static string getGodName(int God_No, string Lang) {

		// Looks up the scene object named Lang_Manager on every call, including "EN" calls that do
		// not use it. Find returns null when no such object is active, and the .gameObject access
		// then throws.
		GameObject Lang_Manager_Obj = GameObject.Find("Lang_Manager").gameObject;
		Lang_Manager Lang_Manager_Cntr   = Lang_Manager_Obj.GetComponent<Lang_Manager>();

		// Stays empty for a language other than "KO" or "EN", and for a god number outside 0–60.
		string result = string.Empty;
		
		// Every god has the same two branches. "KO" asks Lang_Manager.GetText for the key
		// god_name_<N>, built from the number, and "EN" returns a fixed string held in this
		// method. Adding a god means adding both the case here and the matching god_name_<N> text
		// entry.
		switch(God_No) {
			case 0:		  		         	     
				switch(Lang) {
					// Language matching is exact and case-sensitive, so "ko" or "en" yields an
					// empty string.
					case "KO":
						result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
						break;
						
					case "EN":
						result = "Eism";
						break;
				}  
			break;
            case 1:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Eablos";
                        break;
                }
                break;
            case 2:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Anonna";
                        break;
                }
                break;
            case 3:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Iseana";
                        break;
                }
                break;
            case 4:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Zelia";
                        break;
                }
                break;
            case 5:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Enidd";
                        break;
                }
                break;
            case 6:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Caciota";
                        break;
                }
                break;
            case 7:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Stenyar";
                        break;
                }
                break;
            case 8:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Bradana";
                        break;
                }
                break;
            case 9:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Seas";
                        break;
                }
                break;
            case 10:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Crister";
                        break;
                }
                break;
            case 11:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Godeuna";
                        break;
                }
                break;
            case 12:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Avis";
                        break;
                }
                break;
            case 13:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Xectavina";
                        break;
                }
                break;
            case 14:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Jurannyn";
                        break;
                }
                break;
            case 15:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Grimagga";
                        break;
                }
                break;
            case 16:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Blaith";
                        break;
                }
                break;
            case 17:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Sijurdol";
                        break;
                }
                break;
            case 18:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Rinn&Renn";
                        break;
                }
                break;
            case 19:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Bibertagh";
                        break;
                }
                break;
            case 20:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Katlandi";
                        break;
                }
                break;
            case 21:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Argesa";
                        break;
                }
                break;
            case 22:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Saer";
                        break;
                }
                break;
            case 23:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Heloise";
                        break;
                }
                break;
            case 24:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Pheonix";
                        break;
                }
                break;
            case 25:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Zorah";
                        break;
                }
                break;
            case 26:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Agatha";
                        break;
                }
                break;
            case 27:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Hazel";
                        break;
                }
                break;
            case 28:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Irene";
                        break;
                }
                break;
            case 29:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Chloe";
                        break;
                }
                break;
            case 30:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Astrid";
                        break;
                }
                break;
            case 31:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Bernis";
                        break;
                }
                break;
            case 32:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Cherry";
                        break;
                }
                break;
            case 33:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Genevieve";
                        break;
                }
                break;
            case 34:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Martina";
                        break;
                }
                break;
            case 35:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Castint";
                        break;
                }
                break;
            case 36:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Waehea";
                        break;
                }
                break;
            case 37:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Carmasoren";
                        break;
                }
                break;
            case 38:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Missia";
                        break;
                }
                break;
            case 39:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Boyna";
                        break;
                }
                break;
            case 40:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Tiane";
                        break;
                }
                break;
            case 41:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Soprespar";
                        break;
                }
                break;
            case 42:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Contiannes";
                        break;
                }
                break;
            case 43:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Alshallen";
                        break;
                }
                break;
            case 44:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Ulvera";
                        break;
                }
                break;
            case 45:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Arya";
                        break;
                }
                break;
            case 46:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Aigris";
                        break;
                }
                break;
            case 47:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Azurena";
                        break;
                }
                break;
            case 48:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Kunomina";
                        break;
                }
                break;
            case 49:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Gelliona";
                        break;
                }
                break;
            case 50:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Itort";
                        break;
                }
                break;
            case 51:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Arvaldo";
                        break;
                }
                break;
            case 52:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Belize";
                        break;
                }
                break;
            case 53:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Sharrowena";
                        break;
                }
                break;
            case 54:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Bleigh";
                        break;
                }
                break;
            case 55:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Calika";
                        break;
                }
                break;
            case 56:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Efrevalain";
                        break;
                }
                break;
            case 57:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Careryn";
                        break;
                }
                break;
            case 58:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Neidi";
                        break;
                }
                break;
            case 59:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Llywelly";
                        break;
                }
                break;
            case 60:
                switch (Lang)
                {
                    case "KO":
                        result = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                        break;

                    case "EN":
                        result = "Affis";
                        break;
                }
                break;
        }

		return result;
	}
	

	/// <summary>
    /// 조건 충족시 잠금장치 자동 해제 함수.            ⑧
    /// </summary>     
    public static void LockReset() {
		
		// Collects every active object tagged Lock. FindGameObjectsWithTag does not return
		// inactive objects, so those are not reset.
		GameObject[] Objects = GameObject.FindGameObjectsWithTag("Lock");     
		
		// The loop bound re-runs the tag search on every pass, while the loop body indexes the
		// array from the first search. The two agree only while no Reset call activates, creates
		// or destroys a Lock-tagged object.
		for(int i=0; i < GameObject.FindGameObjectsWithTag("Lock").Length; i++) {			
			// SendMessage calls a method named Reset on every component of that object. With the
			// default options Unity logs an error when no component has one, so each Lock object
			// should carry a component with Reset.
			Objects[i].gameObject.SendMessage("Reset");
		}		
	}
	

	/// <summary>
    /// 게임 로딩시 음소거 설정 체크.            ⑨
    /// </summary>     
    public static void AudioVolumeSetting() {
	
		// On first launch no switch key exists, so sound is set to on at full volume 1 before the
		// stored values are applied below.
		if(!ObscuredPrefs.HasKey("Master_Audio_OnOff")) {
			ObscuredPrefs.SetString("Master_Audio_OnOff" , "ON" );
			ObscuredPrefs.SetFloat("Audio_Volume" , 1);
		}   
		
		// Treats "ON" and an empty stored string alike and applies the saved volume. Any other
		// value mutes the game by setting the global AudioListener.volume to 0. Audio_Volume
		// itself is left untouched, so a later call with the switch back on restores the previous
		// level.
		if(ObscuredPrefs.GetString("Master_Audio_OnOff")=="ON" || ObscuredPrefs.GetString("Master_Audio_OnOff")==string.Empty ) {	
			AudioListener.volume = ObscuredPrefs.GetFloat("Audio_Volume");
		}
		else
        {
			AudioListener.volume = 0;
		}
	}

	/// <summary>
    /// 쿠폰 확인.            ⑩
    /// </summary>     
    public static string CouponCheck(string Coupon_Number) {

		// Lang_Manager supplies the localized reward words. As in getGodName, this call throws if
		// that scene object is absent, even for codes whose result text does not use it.
		GameObject Lang_Manager_Obj = GameObject.Find("Lang_Manager").gameObject;
		Lang_Manager Lang_Manager_Cntr   = Lang_Manager_Obj.GetComponent<Lang_Manager>();

		// Returned unchanged for an unknown code, and for the two chained codes at the end when
		// their prerequisite is not met. Other results are "Already", a reward description, a
		// character name, or a fixed status text.
		string result = "false";
		
		 // Codes match exactly and case-sensitively. Each one-time code checks its own Coupon_
		 // flag first, grants rewards only when the flag is not "Y", then sets the flag, so a
		 // second entry returns "Already" and grants nothing. The flag key does not always match
		 // the code text; some keys drop the code's trailing digits.
		 switch(Coupon_Number) { 
		
			 case "smallandbigcoupon": 
                if (ObscuredPrefs.GetString("Coupon_smallandbigcoupon").Equals("Y"))
                {
					result = "Already";
				}
				else {
                    // Medal and gem totals are read, increased and written back. The reward text
                    // is built from the same amounts with the localized coupon_0 and coupon_1
                    // words, in the form "100000 <coupon_0> 5 <coupon_1>". If the amounts here
                    // change, the text must change with them.
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredPrefs.SetString("Coupon_smallandbigcoupon", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 					
			 	break; 			
			 
			 
			 case "ddoddo": 
                if (ObscuredPrefs.GetString("Coupon_ddoddo").Equals("Y"))
                {
					result = "Already";
				}
				else {		
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredPrefs.SetString("Coupon_ddoddo", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 
			 
			 
			 case "defendercoupon": 
                if (ObscuredPrefs.GetString("Coupon_defendercoupon").Equals("Y"))
                {
					result = "Already";
				}
				else {		
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredPrefs.SetString("Coupon_defendercoupon", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 
			 	
			 
			 case "backdash": 
                if (ObscuredPrefs.GetString("Coupon_backdash").Equals("Y"))
                {
					result = "Already";
				}
				else {	
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredPrefs.SetString("Coupon_backdash", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 
			 
			 
			 case "doublepoo": 
                if (ObscuredPrefs.GetString("Coupon_doublepoo").Equals("Y"))
                {
					result = "Already";
				}
				else {		
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredPrefs.SetString("Coupon_doublepoo", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 
			 
			 
			 case "doublego": 
                if (ObscuredPrefs.GetString("Coupon_doublego").Equals("Y"))
                {
					result = "Already";
				}
				else {		
                    // This code doubles the usual grant, to 200000 medals and 10 gems.
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 200000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 10);
                    ObscuredPrefs.SetString("Coupon_doublego", "Y");
                    result = "200000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 10 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 			 
			 
			 case "yesterday809": 
                if (ObscuredPrefs.GetString("Coupon_yesterday").Equals("Y"))
                {
					result = "Already";
				}
				else {
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 200000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 10);
                    ObscuredPrefs.SetString("Coupon_yesterday", "Y");
                    result = "200000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 10 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 
			 
			 case "sorry": 
                if (ObscuredPrefs.GetString("Coupon_sorry").Equals("Y"))
                {
					result = "Already";
				}
				else {		
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 5);
			 		ObscuredPrefs.SetString("Coupon_sorry", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
				} 
			 	break; 
			 
			 case "regame": 
                if (ObscuredPrefs.GetString("Coupon_regame").Equals("Y"))
                {
					result = "Already";
				}
				else {		
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredPrefs.SetString("Coupon_regame", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 
			 
			 case "medalcomeon": 
                if (ObscuredPrefs.GetString("Coupon_medalcomeon").Equals("Y"))
                {
					result = "Already";
				}
				else {
                    // Larger medal grant, 1000000, but only 1 gem.
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 1);
                    ObscuredPrefs.SetString("Coupon_medalcomeon", "Y");
                    result = "1000000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 1 " + Lang_Manager_Cntr.GetText("coupon_1");
				} 
			 	break; 
			 
			 
			 case "iceheart890": 
                if (ObscuredPrefs.GetString("Coupon_iceheart").Equals("Y"))
                {
					result = "Already";
				}
				else {
                    // Character codes set the purchase flag LockCheck reads for that character, so
                    // the "buy" branch stops firing for it in all three lists. The result is the
                    // character's English display name, not a reward count.
                    ObscuredPrefs.SetString("Icer_Buy_YN", "Y");
                    ObscuredPrefs.SetString("Coupon_iceheart", "Y");
					result = "Ice Slime";
				} 
			 	break; 
			 
			 
			 case "ninjadot890": 
                if (ObscuredPrefs.GetString("Coupon_ninjadot").Equals("Y"))
                {
					result = "Already";
				}
				else {		
                    ObscuredPrefs.SetString("Ninja_Buy_YN", "Y");
                    ObscuredPrefs.SetString("Coupon_ninjadot", "Y");
					result = "Ninja Slime";
				} 
			 	break; 
			
			 case "hunterdrop890": 
                if (ObscuredPrefs.GetString("Coupon_hunterdrop").Equals("Y"))
                {
					result = "Already";
				}
				else {
                    ObscuredPrefs.SetString("Hunter_Buy_YN", "Y");
                    ObscuredPrefs.SetString("Coupon_hunterdrop", "Y");
					result = "Hunter Slime";
				} 
			 	break;
				
			 case "resetitem": 
                // These two codes have no used flag and can be entered any number of times. Each
                // deletes and rewrites the Ad key, one to "Y" and the other to "N", and returns a
                // fixed Korean status text.
                ObscuredPrefs.DeleteKey("Ad");
                ObscuredPrefs.SetString("Ad", "Y");
                result = "광고 아이템 리셋"; 
			 	break; 	
			 
			 case "removeadnow890": 
                ObscuredPrefs.DeleteKey("Ad");
                ObscuredPrefs.SetString("Ad", "N");
                result = "광고 제거"; 
			 	break; 		
			 
			 
			 // Chained code: it grants only when the next case's flag is already "Y". Otherwise
			 // neither branch runs, "false" is returned, and its own flag stays unset, so it can
			 // be entered again later.
			 case "normalsorry2": 
                if (ObscuredPrefs.GetString("Coupon_normalsorry2").Equals("Y"))
                {
					result = "Already";
				}
                else if (ObscuredPrefs.GetString("Coupon_normalsorry").Equals("Y"))
                {
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 10);
                    ObscuredPrefs.SetString("Coupon_normalsorry2", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 10 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 	

			 // Grants only when the Ad key is "N", the state set by the second of the two
			 // repeatable codes above. Otherwise "false" is returned and the flag stays unset.
			 case "normalsorry": 
                if (ObscuredPrefs.GetString("Coupon_normalsorry").Equals("Y"))
                {
					result = "Already";
				}
                else if (ObscuredPrefs.GetString("Ad").Equals("N"))
                {
                    ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + 10);
                    ObscuredPrefs.SetString("Coupon_normalsorry", "Y");
                    result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 10 " + Lang_Manager_Cntr.GetText("coupon_1"); 
				} 
			 	break; 		
		 	} 
        
		return result;
	}

	/// <summary>
    /// 데미지 수집가 체크.            ⑪
    /// </summary>     
    public static float getCollectDamageBuff() {		
	
		int God_Class_Count = 0;
		
	
		// Counts owned gods, those whose God_<i>_YN flag is "Y", for i from 0 up to
		// Total_God_Class_Count − 1. These are the same flags LockCheck's God cases read.
		for( int i = 0; i < Data_Manager_Cntr.Total_God_Class_Count ; i++) {

            if (ObscuredPrefs.GetString("God_" + i + "_YN").Equals("Y"))
            {
				God_Class_Count = God_Class_Count + 1;
			}	
		}
		
		// Three percent per owned god, with no upper limit: 5 gods give 15, returned as 0.15.
		int Buff_0 = God_Class_Count * 3;  
        
		return Buff_0 * 0.01f;
	}

	/// <summary>
    /// 수집가 체크.            ⑫
    /// </summary>     
    public static float getCollectCollBuff() {		
	
		int God_Class_Count = 0;
		
	
		// Same ownership count as getCollectDamageBuff.
		for( int i = 0; i < Data_Manager_Cntr.Total_God_Class_Count ; i++) {

            if (ObscuredPrefs.GetString("God_" + i + "_YN").Equals("Y"))
            {
				God_Class_Count = God_Class_Count + 1;
			}	
		}
		
		// Two percent per owned god, capped at 50 so the fraction never exceeds 0.5. The cap is
		// reached at 25 gods, and 30 gods still give 0.5.
		int Buff_0 = God_Class_Count * 2;  		
		
		if(Buff_0 > 50) {		
			Buff_0 = 50;
		}	
        
		return Buff_0 * 0.01f;
	}

	/// <summary>
    /// 상점 아이템 체크.            ⑬
    /// </summary>     
    public static int getGodItemBuff(int Type) {		
	
		int Result = 0;
		
		// Item keys are numbered from 1, so Type 0 reads the God_Item_*_1 slots. getGodRankBuff
		// and getGodRelicBuff use Type unchanged in their keys. Result starts as the sum of the
		// five item values, a to e.
		Result = ObscuredPrefs.GetInt("God_Item_a_" + (Type + 1)) 
            + ObscuredPrefs.GetInt("God_Item_b_" + (Type + 1)) 
            + ObscuredPrefs.GetInt("God_Item_c_" + (Type + 1)) 
            + ObscuredPrefs.GetInt("God_Item_d_" + (Type + 1)) 
            + ObscuredPrefs.GetInt("God_Item_e_" + (Type + 1));

        // A set bonus of 5 is added only when none of the five values is zero. Values 1, 1, 1, 1,
        // 1 sum to 5, and the bonus makes 10; if one of them is 0, the sum is 4 and no bonus
        // applies.
        if (ObscuredPrefs.GetInt("God_Item_a_" + (Type + 1)) != 0 
            && ObscuredPrefs.GetInt("God_Item_b_" + (Type + 1)) != 0 
            && ObscuredPrefs.GetInt("God_Item_c_" + (Type + 1)) != 0 
            && ObscuredPrefs.GetInt("God_Item_d_" + (Type + 1)) != 0 
            && ObscuredPrefs.GetInt("God_Item_e_" + (Type + 1)) != 0)
        {
			Result = Result + 5;
		}		
		
		// The total is doubled, so the two examples above return 20 and 8.
		return (Result * 2);		
	}

	/// <summary>
    /// 신 랭크 체크.            ⑭
    /// </summary>     
    public static int getGodRankBuff(int Type) {
	
		int Buff_0 = 0;
		
        // An unset rank reads as 0.
        int God_Rank_No = ObscuredPrefs.GetInt("God_Rank_" + Type);
		
		// Rank 1 earns nothing: rank r yields r − 1 steps.
		God_Rank_No = God_Rank_No - 1;
		
		// Only -1, from a rank of 0 or an unset key, is raised to 0.
		if(God_Rank_No.Equals((-1))) {
			God_Rank_No = 0;
		}
		
		// Each step is worth Data_Manager_Cntr.God_Rank_Int.
		Buff_0 = God_Rank_No * Data_Manager_Cntr.God_Rank_Int;
		
		// Each Buff_God_Rank point adds 10 percent of that amount, rounded to the nearest int.
		// With a step of 5, rank 4 gives 15, and Buff_God_Rank 2 adds 15 × 0.2 = 3, returning 18.
		Buff_0 = Buff_0 + Mathf.RoundToInt(Buff_0 * (ObscuredPrefs.GetInt("Buff_God_Rank") * 0.1f));
        
		return Buff_0;
	}

	/// <summary>
    /// 신유물 체크.            ⑮
    /// </summary>     
    public static int getGodRelicBuff(int Type) {
	
		int Buff_0 = 0;
		
        // Reads the relic level checkGodRelics stored for god Type. A level of 0 or an unset key
        // gives 0, 1 gives 10, and 2 or more gives 30, because the second test overrides the
        // first.
        if (ObscuredPrefs.GetInt("God_" + Type + "_Ok_More") > 0)
        {
			Buff_0 = 10;
		} 
        
        if (ObscuredPrefs.GetInt("God_" + Type + "_Ok_More") > 1)
        {
			Buff_0 = 30;
		}                
        
		return Buff_0;
	}	
	
	
}

/*
 * Shows one weapon entry of an item list. Its Image switches to a not-obtained sprite unless
 * ObscuredPrefs marks the weapon as obtained, and a child text shows its enhance level. Every
 * saved key is built as Slime + "_Item_1_" + Weapon_No plus a suffix. Sprites come from the
 * Enhance_Manager_Cntr found in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Item_Cntr : MonoBehaviour {
    GameObject Enhance_Manager;
    Enhance_Manager_Cntr ENHANCEMANAGERC;
    public string Slime;
    /// <summary>
    /// Kept as a string for building keys, but both checks parse it with int.Parse, so a
    /// non-integer value throws a FormatException.
    /// </summary>
    public string Weapon_No; // 등급 번호
	
	void Awake () {
        Enhance_Manager = GameObject.Find("Enhance_Manager");
        ENHANCEMANAGERC = Enhance_Manager.GetComponent<Enhance_Manager_Cntr>();
    }
	
	void Start () {
        CheckGet();
        ShowEnhanceLevel();
    }

    /// <summary> 무기를 얻었는지 얻지 않았는지 체크하는 함수 </summary>
    public void CheckGet()
    {
        // Weapon numbers of 1 and below are never changed, so they keep the sprite set in the
        // editor.
        if (int.Parse(Weapon_No) > 1)
        {
            // Only the value "Y" counts as obtained. This method only ever switches to the
            // not-obtained sprite; CheckGetByMake is what puts the real one back.
            if (!ObscuredPrefs.GetString(Slime + "_Item_1_" + Weapon_No + "_Get").Equals("Y"))
            {
                GetComponent<Image>().sprite = ENHANCEMANAGERC.Sprite_Item_No_Get;
            }
        }
    }

    /// <summary> 무기를 얻었을 때, 스프라이트를 변경시켜주는 함수 </summary>
    public void CheckGetByMake()
    {
        if (int.Parse(Weapon_No) > 1)
        {
            if (ObscuredPrefs.GetString(Slime + "_Item_1_" + Weapon_No + "_Get").Equals("Y"))
            {
                // Looks up the weapon's sprite in HS_Sprite under the same key without a suffix.
                GetComponent<Image>().sprite = (Sprite)ENHANCEMANAGERC.HS_Sprite[Slime + "_Item_1_" + Weapon_No];
            }
            else
            {
                GetComponent<Image>().sprite = ENHANCEMANAGERC.Sprite_Item_No_Get;
            }
        }
    }

    /// <summary> +?로 강화 레벨을 UI로 보여주는 함수 </summary>
    public void ShowEnhanceLevel()
    { 
        // A level of 0 clears the text, and any other level shows with a plus sign, so 3 becomes
        // "+3". A child named Text_Enhance_Level is required.
        if(ObscuredPrefs.GetInt(Slime + "_Item_1_" + Weapon_No + "_Enhance").Equals(0))
        {
            transform.Find("Text_Enhance_Level").GetComponent<Text>().text = string.Empty;
        }
        else
        {
            transform.Find("Text_Enhance_Level").GetComponent<Text>().text = "+" + ObscuredPrefs.GetInt(Slime + "_Item_1_" + Weapon_No + "_Enhance").ToString();
        }
    }
}

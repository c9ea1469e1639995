/*
 * Tracks the player's level and experience, kept in ObscuredPrefs under "Level", "Current_Exp" and
 * "Target_Exp". Awake looks up the scene objects, and Start shows the level and begins a
 * half-second refresh of the exp text and bar. getExp adds experience and levels up in a loop,
 * starting LevelUp for each step, which raises the level, plays a sound and shows a system
 * message.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class Exp_Manager_Cntr : MonoBehaviour
{  
    /// <summary>
    /// Reused message buffers, cleared before each SendMessage.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();
    
    GameObject Lang_Manager;
    Lang_Manager LC;
    GameObject Stage_Manager;
    GameObject Sound_Manager;
    GameObject Exp;
    Text Text_Level;
    Text Text_Exp;			//레벨업 수치표시
    Common Common;
    Slider Expbar;
    
    void Awake()
    {
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();
        
        Stage_Manager = GameObject.Find("Stage_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Exp = GameObject.Find("Exp");
        Text_Level = Exp.transform.Find("Text_Level").GetComponent<Text>();
        Text_Exp = Exp.transform.Find("Text_Exp").GetComponent<Text>();
        Expbar = Exp.transform.Find("Expbar").GetComponent<Slider>();
    }
    
    void Start()
    {
        Text_Level.text = ObscuredPrefs.GetInt("Level").ToString();
        StartCoroutine("IE_ExpCount");
    }
    
    /// <summary>
    /// Refreshes the exp text and bar periodically
    /// </summary>
    public IEnumerator IE_ExpCount()
    {
        if (ObscuredPrefs.GetInt("Target_Exp").Equals(0))
        {
            // Seeds the first threshold as Level times Level_Exp_Int.
            ObscuredPrefs.SetInt("Target_Exp", ObscuredPrefs.GetInt("Level") * Data_Manager_Cntr.Level_Exp_Int);
        }

        while (true)
        {
            Text_Exp.text = ObscuredPrefs.GetInt("Current_Exp") + " / " + ObscuredPrefs.GetInt("Target_Exp");
            // Integer percentage, truncated: 70 of 400 gives 17.
            Expbar.value = (ObscuredPrefs.GetInt("Current_Exp") * 100) / ObscuredPrefs.GetInt("Target_Exp");
            yield return new WaitForSeconds(0.5f);
        }
    }

    public void getExp(int Amount)
    {
        int tmp_Amount = Amount;

        if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
        {
            // Auto play scales the gain before it is stored and tallied.
            tmp_Amount = Mathf.RoundToInt(tmp_Amount * Data_Manager_Cntr.Auto_Float);
        }
        ObscuredPrefs.SetInt("Current_Exp", (ObscuredPrefs.GetInt("Current_Exp") + tmp_Amount));

        if (ObscuredPrefs.GetInt("Level") < Data_Manager_Cntr.Team_Level_Limit)
        {
            // StartCoroutine runs LevelUp up to its first yield at once, so Level is already
            // raised when this check repeats. With Level 3, Level_Exp_Int 100 and exp 370/300: exp
            // becomes 70/400, Level becomes 4, and the loop stops.
            while (ObscuredPrefs.GetInt("Current_Exp") >= ObscuredPrefs.GetInt("Target_Exp") && ObscuredPrefs.GetInt("Level") < Data_Manager_Cntr.Team_Level_Limit)
            {
                ObscuredPrefs.SetInt("Current_Exp", (ObscuredPrefs.GetInt("Current_Exp") - ObscuredPrefs.GetInt("Target_Exp")));
                ObscuredPrefs.SetInt("Target_Exp", ((ObscuredPrefs.GetInt("Level") + 1) * Data_Manager_Cntr.Level_Exp_Int));
                StartCoroutine("LevelUp");
            }
        }
        else
        {
            // At the level limit, exp is pinned at the threshold.
            ObscuredPrefs.SetInt("Current_Exp", ObscuredPrefs.GetInt("Target_Exp"));
        }
        // Adds the scaled amount, even when capped.
        Data_Manager_Cntr.StageExpAmount += tmp_Amount;
    }

    public IEnumerator LevelUp()
    {
        ObscuredPrefs.SetInt("Level", ObscuredPrefs.GetInt("Level") + 1);
        Text_Level.text = ObscuredPrefs.GetInt("Level").ToString();

        arr.Clear();
        arr.Add("Sound_LevelUp");
        Sound_Manager.SendMessage("CallClip", arr);

        HT.Clear();
        HT.Add("Text", LC.GetText("system_text_0"));
        HT.Add("Color", "Blue");
        HT.Add("LastView", "N");
        Stage_Manager.SendMessage("SystemText", HT);
        yield return new WaitForSeconds(0f);
    }
}

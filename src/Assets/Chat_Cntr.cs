/*
 * Shows a dialogue box with a character portrait and plays a script of lines one after another.
 * Say takes an ArrayList whose entries are either emotion tokens (Happy, Angry, Cry, Fear_Small,
 * Fear_Big, Surprise, Normal) or text to display. It restarts the IE_Say coroutine, which makes
 * the box visible, swaps the portrait sprite for each token, shows each text line for a time based
 * on its length, and then hides the box. The sprite set used for a token depends on the saved
 * Princess_Grow value (0, 1 or 2). Visibility is switched by scaling the transform between zero
 * and one rather than by deactivating the object, so coroutines can still run on it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Chat_Cntr : MonoBehaviour
{
    //####################################################################################
    //####################################################################################
    // GameObject

    public Sprite Happy;
    public Sprite Angry;
    public Sprite Cry;
    public Sprite Fear_Small;
    public Sprite Fear_Big;
    public Sprite Surprise;
    public Sprite Normal;

    /// <summary>
    /// Portrait set used when Princess_Grow is 1; the unsuffixed set above serves 0 and the _2 set
    /// below serves 2.
    /// </summary>
    public Sprite Happy_1;
    public Sprite Angry_1;
    public Sprite Cry_1;
    public Sprite Fear_Small_1;
    public Sprite Fear_Big_1;
    public Sprite Surprise_1;
    public Sprite Normal_1;
    
    public Sprite Happy_2;
    public Sprite Angry_2;
    public Sprite Cry_2;
    public Sprite Fear_Small_2;
    public Sprite Fear_Big_2;
    public Sprite Surprise_2;
    public Sprite Normal_2;

    //####################################################################################
    //####################################################################################
    private GameObject Character;
    /// <summary>
    /// Both this field and Character are resolved once in Awake from children named Text and
    /// Character; Character must carry an Image, whose sprite IE_Say replaces.
    /// </summary>
    private Text text;

    void Awake()
    {

        // If either named child is absent, Find returns null and this line throws, so both
        // children must exist before Awake runs.
        Character =  transform.Find("Character").gameObject;
        text = transform.Find("Text").GetComponent<Text>();
    }

    // Use this for initialization
    void Start()
    {
        // Starts collapsed to zero scale, so the box stays invisible until Say is called.
        Hide();

    }

    /// <summary>
    /// Clears the text, cancels any script still playing and starts the new one; stopping by name
    /// only works because IE_Say is also started by name, so both calls must keep the string form.
    /// </summary>
    public void Say(ArrayList arr_Chat)
    {
        Init();
        StopCoroutine("IE_Say");
        StartCoroutine("IE_Say",arr_Chat);
    }
    /// <summary>
    /// Logs its argument once per second with no exit condition, so it runs until stopped or until
    /// its GameObject is deactivated or destroyed.
    /// </summary>
    public IEnumerator IE_Text(int aa)
    {
        while (true)
        {
            Debug.Log(aa);
        yield return new WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// Tokens change the portrait without yielding, so a token affects the text lines that follow
    /// it, while each text line stays on screen for its computed time before the next entry is
    /// read.
    /// </summary>
    public IEnumerator IE_Say(ArrayList arr_Chat)
    {
        float oneLineTime = 0f;
        int oneSecondForChar = 14;
        float endWait = 0f;
        Show();
        // Entries are converted with ToString up front, so objects of any type can be passed, but
        // a null entry throws here.
        string[] strarr_Chat = new string[arr_Chat.Count];

        for (int a = 0; a < arr_Chat.Count;a++)
        {
            strarr_Chat[a] = arr_Chat[a].ToString();
        }

        for (int i = 0; i < strarr_Chat.Length; i++)
        {
            // Clearing before every entry does not blank the box visibly after a token, because
            // tokens do not yield and the next text line is set in the same frame.
            Init();
            if (strarr_Chat[i].ToString().Equals("Happy") || strarr_Chat[i].ToString().Equals("Angry")
                || strarr_Chat[i].ToString().Equals("Cry") || strarr_Chat[i].ToString().Equals("Fear_Small")
                || strarr_Chat[i].ToString().Equals("Fear_Big") || strarr_Chat[i].ToString().Equals("Surprise")
                || strarr_Chat[i].ToString().Equals("Normal"))
            {
                // A Princess_Grow value other than 0, 1 or 2 matches no case and leaves the
                // current sprite unchanged.
                switch (ObscuredPrefs.GetInt("Princess_Grow"))
                {
                    case 0:
                        switch (strarr_Chat[i].ToString())
                        {
                            case "Happy":
                                Character.GetComponent<Image>().sprite = Happy;
                                break;
                            case "Angry":
                                Character.GetComponent<Image>().sprite = Angry;
                                break;
                            case "Cry":
                                Character.GetComponent<Image>().sprite = Cry;
                                break;
                            case "Fear_Small":
                                Character.GetComponent<Image>().sprite = Fear_Small;
                                break;
                            case "Fear_Big":
                                Character.GetComponent<Image>().sprite = Fear_Big;
                                break;
                            case "Surprise":
                                Character.GetComponent<Image>().sprite = Surprise;
                                break;
                            case "Normal":
                                Character.GetComponent<Image>().sprite = Normal;
                                break;
                        }
                        break;
                    case 1:
                        switch (strarr_Chat[i].ToString())
                        {
                            case "Happy":
                                Character.GetComponent<Image>().sprite = Happy_1;
                                break;
                            case "Angry":
                                Character.GetComponent<Image>().sprite = Angry_1;
                                break;
                            case "Cry":
                                Character.GetComponent<Image>().sprite = Cry_1;
                                break;
                            case "Fear_Small":
                                Character.GetComponent<Image>().sprite = Fear_Small_1;
                                break;
                            case "Fear_Big":
                                Character.GetComponent<Image>().sprite = Fear_Big_1;
                                break;
                            case "Surprise":
                                Character.GetComponent<Image>().sprite = Surprise_1;
                                break;
                            case "Normal":
                                Character.GetComponent<Image>().sprite = Normal_1;
                                break;
                        }
                        break;
                    case 2:
                        switch (strarr_Chat[i].ToString())
                        {
                            case "Happy":
                                Character.GetComponent<Image>().sprite = Happy_2;
                                break;
                            case "Angry":
                                Character.GetComponent<Image>().sprite = Angry_2;
                                break;
                            case "Cry":
                                Character.GetComponent<Image>().sprite = Cry_2;
                                break;
                            case "Fear_Small":
                                Character.GetComponent<Image>().sprite = Fear_Small_2;
                                break;
                            case "Fear_Big":
                                Character.GetComponent<Image>().sprite = Fear_Big_2;
                                break;
                            case "Surprise":
                                Character.GetComponent<Image>().sprite = Surprise_2;
                                break;
                            case "Normal":
                                Character.GetComponent<Image>().sprite = Normal_2;
                                break;
                        }
                        break;
                }
            }
            else
            {
                // Length / oneSecondForChar is integer division, so time grows in whole-second
                // steps: 13 characters give 0.8 s, 14 to 27 give 1.8 s, and 30 give 2.8 s.
                // Multiplying by Time.timeScale offsets WaitForSeconds counting scaled time, so
                // the real-time duration stays the same when the game is sped up or slowed down.
                oneLineTime = (0.8f + strarr_Chat[i].ToString().Length / oneSecondForChar) * Time.timeScale;
                text.text = strarr_Chat[i].ToString();
                yield return new WaitForSeconds(oneLineTime);
            }
        }
        // endWait is zero, so the box hides right after the last line's wait and the last line
        // stays shown until then.
        yield return new WaitForSeconds(endWait * Time.timeScale);
        Hide();
    }



    //####################################################################################
    //####################################################################################

    void Init()
    {
        text.text = string.Empty;
    }
    void Show()
    {
        transform.localScale = new Vector3(1f, 1f, 1f);
    }
    void Hide()
    {
        // Zero scale hides the box while the component stays enabled, which keeps StartCoroutine
        // usable on it.
        transform.localScale = new Vector3(0f, 0f, 0f);
    }
}

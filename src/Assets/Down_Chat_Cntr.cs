/*
 * Shows a bottom dialogue box that plays a list of lines one at a time and returns how long the
 * playback should take. Say restarts the IE_Say coroutine and, in the same call, totals the
 * display time using the same per-line formula. The entries "Red" and "White" are style tokens
 * that switch the text colour and alignment instead of being shown. The box is shown and hidden by
 * scaling it to one and zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Down_Chat_Cntr : MonoBehaviour {
    //####################################################################################
    //####################################################################################
    private Text text;

    void Awake()
    {
        text = transform.Find("Text").GetComponent<Text>();
    }

    // Use this for initialization
    void Start()
    {
        Hide();
    }

    /// <summary>
    /// Returns the summed per-line times with tokens skipped; for example, lines of 10 and 28
    /// characters give (0.8 + 2.8) = 3.6, multiplied by Time.timeScale as it is at the moment of
    /// the call.
    /// </summary>
    public float Say(ArrayList arr_Chat)
    {
        Init();
        StopCoroutine("IE_Say");
        StartCoroutine("IE_Say", arr_Chat);


        float oneLineTime = 0f;
        int oneSecondForChar = 14;
        float endWait = 0f;

        for (int i = 0; i < arr_Chat.Count; i++)
        {
            if (arr_Chat[i].ToString().Equals("Red") || arr_Chat[i].ToString().Equals("White"))
            {
                continue;
            }
            // This must match the formula in IE_Say for the returned total to equal the
            // coroutine's waits, so the two should be changed together.
            oneLineTime += (0.8f + arr_Chat[i].ToString().Length / oneSecondForChar) * Time.timeScale;
        }
        return oneLineTime + endWait;
    }

    public IEnumerator IE_Say(ArrayList arr_Chat)
    {
        float oneLineTime = 0f;
        int oneSecondForChar = 14;
        float endWait = 0f;
        Show();

        for (int i = 0; i < arr_Chat.Count; i++)
        {
            Init();
            if (arr_Chat[i].ToString().Equals("Red") || arr_Chat[i].ToString().Equals("White"))
            {
                switch(arr_Chat[i].ToString())
                {
                    case "Red":
                        // A style stays in effect for all later lines until the other token
                        // appears, because Init clears only the text and not the colour or
                        // alignment.
                        text.color = new Color32(244, 227, 62, 255);
                        text.alignment = TextAnchor.MiddleRight;
                        break;
                    case "White":
                        text.color = new Color32(255, 255, 255, 255);
                        text.alignment = TextAnchor.MiddleLeft;
                        break;
                }
            }
            else
            {
                oneLineTime = (0.8f + arr_Chat[i].ToString().Length / oneSecondForChar) * Time.timeScale;
                text.text = arr_Chat[i].ToString();
                yield return new WaitForSeconds(oneLineTime);
            }
        }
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
        transform.localScale = new Vector3(0f, 0f, 0f);
    }
}

/*
 * Connects the game's scenes to a web server for nickname registration, password-gated restore,
 * cloud save and load, rankings and coupons, and shows the outcome on a saving window or through
 * the princess chat. Awake finds scene objects and Start builds every endpoint URL, so the
 * coroutines only work once both have run. Each coroutine posts a WWWForm, yields until the reply
 * arrives, treats an empty reply as a connection failure, and parses any other reply as
 * MyServer.UserData JSON. Saved data travels as "Type:Key:Value" entries joined by '|', which are
 * written into ObscuredPrefs. Most UI flows end by calling SaveOrLoadComplete two seconds later to
 * hide the saving window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Text;

/// <summary>
/// Holds the endpoint URLs, the cached scene objects and one shared chat argument list for every
/// server call below.
/// </summary>
public class Server_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Each URL_ field stays null until Start joins ServerURL with an endpoint name, so no request
    /// coroutine should start before Start has run.
    /// </summary>
    private string URL_GetUserInfo;
    private string URL_RegistUserInfo;
    private string URL_ServerCheck;
    private string URL_SetRanking;
    private string URL_GetRankingList;
    private string URL_GetServerTime;
    private string URL_Login;
    private string URL_ServerCouponReward;

    /// <summary>
    /// Copied from Data_Manager_Cntr's static values when this component is created, so later
    /// changes to those statics do not reach this instance.
    /// </summary>
    private string ServerURL = Data_Manager_Cntr.ServerURL;
    private string AppSeq = Data_Manager_Cntr.AppSeq;

    private string ResultData;

    /// <summary>
    /// Reused for every princess chat message: it is cleared, then given a mood word at index 0 and
    /// the localized text at index 1, and the same list object goes to the "Say" receiver each
    /// time.
    /// </summary>
    private ArrayList arr = new ArrayList();
    private Hashtable HT = new Hashtable();

    public bool IsAliveNetwork { get; set; }

    /// <summary>
    /// Found only in the Title_1 and Position_1 scenes, so any method that touches Front_Canvas
    /// assumes one of those scenes is loaded.
    /// </summary>
    private GameObject Front_Canvas;
    private GameObject Lang_Manager;
    private Lang_Manager LC;
    private GameObject AdMob_Manager;
    
    private GameObject GPGS_Manager;
    private GPGS GPGSC;

    /// <summary>
	/// Pause Dialog Script
    /// </summary>
    private GameObject Pause_Chat; 

    /// <summary>
    /// Princess Dialog Script
    /// </summary>
    private GameObject Chat_Princess; 

    private GameObject Popup_Ranking;
    private GameObject Selected_Cover;
    private Button Button_Reward;

    /// <summary>
    /// Caches scene objects once. Lang_Manager and GPGS are used through GetComponent straight
    /// away, so both must exist in every scene that carries this component.
    /// </summary>
    private void Awake()
    {
        // In Title_1 only the canvas is needed, for the nickname, password and saving windows.
        if (Application.loadedLevelName.Equals("Title_1"))
        {
            Front_Canvas = GameObject.Find("Front_Canvas");
        }

        // Find returns null when no object has that name, and the .gameObject and GetComponent
        // calls that follow would then throw, stopping the rest of Awake.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();
        AdMob_Manager = GameObject.Find("AdMob_Manager");

        GPGS_Manager = GameObject.Find("GPGS");
        GPGSC = GPGS_Manager.GetComponent<GPGS>();
        
        Pause_Chat = GameObject.Find("Pause_Chat");
        Chat_Princess = GameObject.Find("Chat_Princess");

        // Position_1 also caches the ranking popup pieces that IE_UpdateGodRanking,
        // OpenRankingPopup and CloseRankingPopup use; in any other scene these fields stay null.
        if (Application.loadedLevelName.Equals("Position_1"))
        {
            Front_Canvas = GameObject.Find("Front_Canvas");
            Popup_Ranking = Front_Canvas.transform.Find("Popup_Ranking").gameObject;
            Selected_Cover = Front_Canvas.transform.Find("Popup_Ranking").Find("Scroll View_Left").Find("Viewport").Find("Content").Find("Selected_Cover").gameObject;
            Button_Reward = Front_Canvas.transform.Find("Popup_Ranking").Find("Button_Reward").gameObject.GetComponent<Button>();
        }
    }

    /// <summary>
    /// Builds the endpoint URLs by string concatenation, so ServerURL has to end in a path
    /// separator for the names to form valid paths.
    /// </summary>
    void Start()
    {
        // For example, a ServerURL of "host/api/" gives "host/api/getUserInfo.do" here.
        URL_GetUserInfo = ServerURL + "getUserInfo.do";
        URL_RegistUserInfo = ServerURL + "registUserInfo.do";
        URL_ServerCheck = ServerURL + "getIsAliveServer.do";
        URL_SetRanking = ServerURL + "updatePointByUserId.do";
        URL_GetRankingList = ServerURL + "getRankList.do";
        URL_GetServerTime = ServerURL + "getServerTime.do";
        URL_Login = ServerURL + "loginUser.do";
        URL_ServerCouponReward = ServerURL + "updateUseGenCoupon.do";

        if (Application.loadedLevelName.Equals("Title_1"))
        {
        }
    }

    #region Check Server Alive

    /// <summary>
    /// Requests the alive-check endpoint and yields until the reply arrives; its only effect is on
    /// the nickname input window.
    /// </summary>
    public IEnumerator IE_CheckServerAlive()
    {
        WWW w = new WWW(URL_ServerCheck);
        yield return w;

        // An empty reply counts as the server being unreachable, and the nickname input window is
        // hidden so the player cannot start a registration that would fail.
        if (w.text == string.Empty)
        {
            Front_Canvas.transform.Find("Input_Nickname_Window").gameObject.SetActive(false);
        }
    }

    #endregion

    /// <summary>
    /// Makes the random six-digit password that is stored locally under Nickname_Pass when a new
    /// nickname is registered.
    /// </summary>
    private static string CreateNicknamePassword()
    {
        // Four random bytes from the cryptographic generator are read below as one unsigned 32-bit
        // number.
        byte[] bytes = new byte[4];
        new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(bytes);
        // The remainder by 899999 lies in 0 to 899998, so adding 100000 gives 100000 to 999998;
        // for example, a raw value of 900000 leaves 1 and yields "100001".
        return (100000 + (int)(BitConverter.ToUInt32(bytes, 0) % 899999u)).ToString();
    }

    /// <summary>
    /// 닉네임을 통해 서버 유저 확인 및, 정보 갱신/등록
    /// </summary>
    public IEnumerator IE_InsertUserData()
    {
        // Shows the saving window with a localized title first, so the player sees progress while
        // the lookup is in flight.
        Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_175");
        Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(true);

        // The same form, holding only appSeq and the typed nickname, serves the lookup, the
        // registration and the login request below.
        WWWForm form = new WWWForm();
        form.AddField("appSeq", AppSeq);
        form.AddField("userId", GameObject.Find("InputField_Nickname").GetComponent<InputField>().text);
        WWW www = new WWW(URL_GetUserInfo, form);
        yield return www;

        // An empty reply means no connection; FailToConnect reports it and the coroutine ends
        // before any JSON parsing.
        if (www.text == string.Empty)
        {
            FailToConnect();
            yield break;
        }

        // A reply that is not valid UserData JSON makes JsonUtility throw, and the window stays
        // open because the scheduled hide below is never reached.
        MyServer.UserData Data = JsonUtility.FromJson<MyServer.UserData>(www.text);

        // SUCCESS 인 경우에는 기존 닉네임이 있을 시에 비밀번호 확인 팝업 노출
        if (Data.result.Equals("SUCCESS"))
        {
            // "SUCCESS" here means the nickname already exists, so instead of registering, the
            // password window opens and IE_CheckPassword takes over.
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_178");//"기존 유저입니다.";
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");

            Front_Canvas.transform.Find("Input_Password_Window").gameObject.SetActive(true);
        
        }
        else if(Data.result.Equals("FAIL"))
        {
            // "FAIL" means the nickname is free, so the same form is posted to the registration
            // endpoint.
            WWW www2 = new WWW(URL_RegistUserInfo, form);
            yield return www2;

            if (www2.text == string.Empty)
            {
                FailToConnect();
                yield break;
            }

            // The first reply's object is cleared and replaced by the registration reply before
            // its result is checked.
            Data.Clear();
            Data = JsonUtility.FromJson<MyServer.UserData>(www2.text);

            if (Data.result.Equals("SUCCESS"))
            {
                // The nickname is saved locally only after the server accepts it, because every
                // later save, ranking and coupon call reads it back from ObscuredPrefs.
                ObscuredPrefs.SetString("Nickname", GameObject.Find("InputField_Nickname").GetComponent<InputField>().text);
                // A fresh random password is stored next to the nickname; it reaches the server
                // only inside the saved data, which is where IE_CheckPassword later looks for it.
                ObscuredPrefs.SetString("Nickname_Pass", CreateNicknamePassword());

                WWW www3 = new WWW(URL_Login, form);

                Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
                Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_176");
                Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");

                // Closing the nickname window marks registration as finished before
                // GPGSC.SaveGameToMyServer uploads any existing cloud save.
                Front_Canvas.transform.Find("Input_Nickname_Window").gameObject.SetActive(false);

                //GPGS저장 되어있는 상태면 해당 정보를 서버에 업로드.
                GPGSC.SaveGameToMyServer();
            }
            else
            {
                Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
                Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_177");
                Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");
            }
        }

        // Every path that does not fail to connect hides the saving window two seconds later,
        // including a result other than SUCCESS or FAIL, which changes nothing else.
        Invoke("SaveOrLoadComplete", 2f);
    }

    /// <summary>
    /// 게임 데이터 서버로 저장
    /// </summary>
    public IEnumerator IE_UpdateUserData(string UserData)
    {
        // Uploads the caller's serialized data under the locally stored nickname; with no nickname
        // saved, an empty userId is sent.
        WWWForm form = new WWWForm();
        form.AddField("appSeq", AppSeq);
        form.AddField("userId", ObscuredPrefs.GetString("Nickname"));
        form.AddField("userData", UserData);

        // Saving goes to the same registration endpoint used for new users, so it both creates and
        // overwrites the server record.
        WWW www = new WWW(URL_RegistUserInfo, form);
        yield return www;

        // Only an empty reply counts as failure; the reply body is never parsed, so any non-empty
        // answer is treated as a successful save.
        if (www.text == string.Empty)
        {
            FailToConnect();
            yield break;
        }

        // On the title screen the result goes to the saving window, which hides itself two seconds
        // later.
        if (Application.loadedLevelName.Equals("Title_1"))
        {
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_173");
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");

            Invoke("SaveOrLoadComplete", 2f);
        }

        // In Stage_1 the princess announces the save instead, since Front_Canvas is not found in
        // that scene.
        if (Application.loadedLevelName.Equals("Stage_1"))
        {
            arr.Clear();
            arr.Add("Happy");
            arr.Add(LC.GetText("princess_chat_37"));//"게임을 서버에 저장했어요.";
            Chat_Princess.SendMessage("Say", arr);
        }

        // Marks locally that a server save has happened, after the scene-specific feedback is
        // shown.
        ObscuredPrefs.SetString("Data_Save_YN", "Y");
    }


    /// <summary>
    /// 게임 데이터 가져오기
    /// </summary>
    public IEnumerator IE_LoadUserData()
    {
        // Restores the whole save for the stored nickname without a password check, unlike
        // IE_CheckPassword.
        WWWForm form = new WWWForm();
        form.AddField("appSeq", Data_Manager_Cntr.AppSeq);
        form.AddField("userId", ObscuredPrefs.GetString("Nickname"));
		Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("system_text_1");
        Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(true);

        WWW www = new WWW(URL_GetUserInfo, form);
        yield return www;

        if (www.text == string.Empty)
        {
            FailToConnect();
            yield break;
        }

        // userVO is read before the result is checked; on a non-SUCCESS reply it is not used.
        MyServer.UserData Data = JsonUtility.FromJson<MyServer.UserData>(www.text);
        MyServer.UserVO userVO = Data.userVO;

        if (Data.result.Equals("SUCCESS"))
        {
            // Entries are split on '|', then each entry on ':' into type, key and value; for
            // example "Int:Medal_Count:5" becomes SetInt("Medal_Count", 5).
            string[] PrefsArr = userVO.userData.Split('|');

            for (int i = 0; i < PrefsArr.Length; i++)
            {
                // A value that contains ':' is cut at its first colon, because only piece 2 is
                // stored; "String:Name:a:b" saves "a".
                string[] PrefsArr2 = PrefsArr[i].Split(':');

                for (int j = 0; j < (PrefsArr2).Length; j++)
                {
                    // The switch always reads the same entry's pieces, so each pass of the inner
                    // loop writes the same key and value again; an unknown type word is ignored.
                    switch (PrefsArr2[0])
                    {
                        case "String":
                            ObscuredPrefs.SetString(PrefsArr2[1], PrefsArr2[2]);
                            break;
                        case "Float":
                            // float.Parse and int.Parse use the device's current culture and throw
                            // on text that does not parse, which ends the coroutine before the
                            // status text is updated.
                            ObscuredPrefs.SetFloat(PrefsArr2[1], float.Parse(PrefsArr2[2]));
                            break;
                        case "Int":
                            ObscuredPrefs.SetInt(PrefsArr2[1], int.Parse(PrefsArr2[2]));
                            break;
                        default:
                            break;
                    }
                }
            }

            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
			Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("system_text_2");
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");
        }
        else
        {
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.red;
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("system_text_3");
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");
        }

        // Success shows white text and failure red, and either way the window is hidden two
        // seconds later.
        Invoke("SaveOrLoadComplete", 2f);
    }

    /// <summary>
    /// 유저 정보 입력 창에서 닉네임과 함께 비밀번호 입력 텍스트가 있으면, 비밀번호를 체크
    /// </summary>
    /// <returns></returns>
    public IEnumerator IE_CheckPassword()
    {
        // Fetches the record for the typed nickname and imports it only if its stored
        // Nickname_Pass value equals the typed password.
        WWWForm form = new WWWForm();
        form.AddField("appSeq", Data_Manager_Cntr.AppSeq);
        form.AddField("userId", GameObject.Find("InputField_Nickname").GetComponent<InputField>().text);

        // The request starts here, and the saving window text is set while the coroutine waits on
        // the next yield.
        WWW www = new WWW(URL_GetUserInfo, form);

        Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_181");
        Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(true);
        yield return www;

        if (www.text == string.Empty)
        {
            FailToConnect();
            yield break;
        }

        // Any result other than SUCCESS skips the whole check, leaving only the scheduled window
        // hide.
        MyServer.UserData Data = JsonUtility.FromJson<MyServer.UserData>(www.text);
        MyServer.UserVO userVO = Data.userVO;

        if(Data.result.Equals("SUCCESS"))
        {

            // The saved data is searched for the entry whose key is Nickname_Pass, which
            // IE_InsertUserData stored when the nickname was registered.
            string[] PrefsArr = userVO.userData.Split('|');

            for (int i = 0; i < PrefsArr.Length; i++)
            {
                string[] PrefsArr2 = PrefsArr[i].Split(':');

                // Entries with a single piece, such as an empty string after a trailing '|', are
                // skipped.
                if (PrefsArr2.Length > 1)
                {
                    // 비밀번호가 같은 경우에만 데이터 가져오기
                    if (PrefsArr2[1].ToString().Equals("Nickname_Pass"))
                    {
                        // The comparison is exact and case-sensitive against the password field;
                        // with no Nickname_Pass entry, no data is imported and no message is
                        // shown.
                        if (PrefsArr2[2].Equals(GameObject.Find("InputField_Password").GetComponent<InputField>().text))
                        {
                            // 비밀번호가 일치
                            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
                            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_182");
                            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");

                            //데이터 가져오기 시작
                            for (int j = 0; j < PrefsArr.Length; j++)
                            {
                                // On a match every entry is imported by the same type switch used
                                // in IE_LoadUserData, including Nickname_Pass itself.
                                PrefsArr2 = PrefsArr[j].Split(':');

                                switch (PrefsArr2[0])
                                {
                                    case "String":
                                        ObscuredPrefs.SetString(PrefsArr2[1], PrefsArr2[2]);
                                        break;
                                    case "Float":
                                        ObscuredPrefs.SetFloat(PrefsArr2[1], float.Parse(PrefsArr2[2]));
                                        break;
                                    case "Int":
                                        ObscuredPrefs.SetInt(PrefsArr2[1], int.Parse(PrefsArr2[2]));
                                        break;
                                    default:
                                        break;
                                }
                            }

                            //창 닫기
                            Front_Canvas.transform.Find("Input_Nickname_Window").gameObject.SetActive(false);
                            // Both input windows close, so the player continues with the restored
                            // data.
                            Front_Canvas.transform.Find("Input_Password_Window").gameObject.SetActive(false);
                        }
                        else
                        {
                            // 비밀번호가 불일치. 창을 끈 후 다시 입력하게 한다.
                            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
                            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_183");
                            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");

                            // Only the password window closes on a mismatch, leaving the nickname
                            // window open for another try.
                            Front_Canvas.transform.Find("Input_Password_Window").gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        // Runs even when no password entry was found, so the saving window never stays open after
        // this coroutine finishes normally.
        Invoke("SaveOrLoadComplete", 2f);
    }

    public void CloseCheckPasswordWindow()
    {
        Front_Canvas.transform.Find("Input_Password_Window").gameObject.SetActive(false);
    }

    /// <summary>
    /// Reports a lost connection in the form the current scene supports: a saving window in Title_1
    /// and princess chat in Stage_1 and Position_1.
    /// </summary>
    public void FailToConnect()
    {
        // In Title_1 the saving window is activated here as well, because some callers reach this
        // before opening it.
        if (Application.loadedLevelName.Equals("Title_1"))
        {
            Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(true);
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_185");
            Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");

            Invoke("SaveOrLoadComplete", 2f);
        }
        else if (Application.loadedLevelName.Equals("Stage_1"))
        {
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("new_185"));//"서버와 연결에 실패했어요.";
            Chat_Princess.SendMessage("Say", arr);

            Invoke("SaveOrLoadComplete", 2f);
        }
        else if (Application.loadedLevelName.Equals("Position_1"))
        {
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("new_185"));//"서버와 연결에 실패했어요.";
            Chat_Princess.SendMessage("Say", arr);
        }
    }

    /// <summary>
    /// Creates a GET request for url and returns its text property straight away, without yielding.
    /// </summary>
    public string HttpCall(string url)
    {
        WWW www = new WWW(url);

        return www.text;
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks every delayed call that hides the
    /// saving window.
    /// </summary>
    public void SaveOrLoadComplete()
    {
        Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(false);
    }

    /// <summary>
    /// 랭킹 갱신
    /// </summary>
    /// <param name="GodNo"></param>
    public void UpdateGodRanking(int GodNo)
    {
        // Starting and stopping by the same string name means a new ranking request cancels one
        // still in progress, so only one runs at a time.
        this.StopCoroutine("IE_UpdateGodRanking");

        // The string overload passes GodNo as the coroutine's single argument.
        StartCoroutine("IE_UpdateGodRanking", GodNo);
    }

    /// <summary>
    /// 랭킹 갱신
    /// </summary>
    /// <param name="GodNo"></param>
    public IEnumerator IE_UpdateGodRanking(int GodNo)
    {
        // Shows a status line right away, since the update and the list fetch take two round
        // trips.
        arr.Clear();
        arr.Add("Normal");
        arr.Add(LC.GetText("new_186")); //"랭킹 갱신 요청 중이에요.";
        Chat_Princess.SendMessage("Say", arr);

        // start 0 and limit 30 are sent with the update as well, because the same form is reused
        // for the list request.
        WWWForm form = new WWWForm();
        form.AddField("appSeq", AppSeq);
        form.AddField("userId", ObscuredPrefs.GetString("Nickname"));
        // The score is the chosen god's level from ObscuredPrefs; for GodNo 3 it reads
        // "God_3_Level", and a key that was never set gives 0.
        form.AddField("point", ObscuredPrefs.GetInt("God_" + GodNo + "_Level"));
        form.AddField("pointData", string.Empty);
        // The list request therefore asks for the first 30 entries.
        form.AddField("start", 0);
        form.AddField("limit", 30);

        // Maps GodNo 0 to 60 onto the matching rank type, which picks the leaderboard on the
        // server.
        switch (GodNo)
        {
            case 0:
                form.AddField("typeSeq", UserRank.RankType.GOD_0_RANK);
                break;
            case 1:
                form.AddField("typeSeq", UserRank.RankType.GOD_1_RANK);
                break;
            case 2:
                form.AddField("typeSeq", UserRank.RankType.GOD_2_RANK);
                break;
            case 3:
                form.AddField("typeSeq", UserRank.RankType.GOD_3_RANK);
                break;
            case 4:
                form.AddField("typeSeq", UserRank.RankType.GOD_4_RANK);
                break;
            case 5:
                form.AddField("typeSeq", UserRank.RankType.GOD_5_RANK);
                break;
            case 6:
                form.AddField("typeSeq", UserRank.RankType.GOD_6_RANK);
                break;
            case 7:
                form.AddField("typeSeq", UserRank.RankType.GOD_7_RANK);
                break;
            case 8:
                form.AddField("typeSeq", UserRank.RankType.GOD_8_RANK);
                break;
            case 9:
                form.AddField("typeSeq", UserRank.RankType.GOD_9_RANK);
                break;
            case 10:
                form.AddField("typeSeq", UserRank.RankType.GOD_10_RANK);
                break;

            case 11:
                form.AddField("typeSeq", UserRank.RankType.GOD_11_RANK);
                break;
            case 12:
                form.AddField("typeSeq", UserRank.RankType.GOD_12_RANK);
                break;
            case 13:
                form.AddField("typeSeq", UserRank.RankType.GOD_13_RANK);
                break;
            case 14:
                form.AddField("typeSeq", UserRank.RankType.GOD_14_RANK);
                break;
            case 15:
                form.AddField("typeSeq", UserRank.RankType.GOD_15_RANK);
                break;
            case 16:
                form.AddField("typeSeq", UserRank.RankType.GOD_16_RANK);
                break;
            case 17:
                form.AddField("typeSeq", UserRank.RankType.GOD_17_RANK);
                break;
            case 18:
                form.AddField("typeSeq", UserRank.RankType.GOD_18_RANK);
                break;
            case 19:
                form.AddField("typeSeq", UserRank.RankType.GOD_19_RANK);
                break;
            case 20:
                form.AddField("typeSeq", UserRank.RankType.GOD_20_RANK);
                break;

            case 21:
                form.AddField("typeSeq", UserRank.RankType.GOD_21_RANK);
                break;
            case 22:
                form.AddField("typeSeq", UserRank.RankType.GOD_22_RANK);
                break;
            case 23:
                form.AddField("typeSeq", UserRank.RankType.GOD_23_RANK);
                break;
            case 24:
                form.AddField("typeSeq", UserRank.RankType.GOD_24_RANK);
                break;
            case 25:
                form.AddField("typeSeq", UserRank.RankType.GOD_25_RANK);
                break;
            case 26:
                form.AddField("typeSeq", UserRank.RankType.GOD_26_RANK);
                break;
            case 27:
                form.AddField("typeSeq", UserRank.RankType.GOD_27_RANK);
                break;
            case 28:
                form.AddField("typeSeq", UserRank.RankType.GOD_28_RANK);
                break;
            case 29:
                form.AddField("typeSeq", UserRank.RankType.GOD_29_RANK);
                break;
            case 30:
                form.AddField("typeSeq", UserRank.RankType.GOD_30_RANK);
                break;

            case 31:
                form.AddField("typeSeq", UserRank.RankType.GOD_31_RANK);
                break;
            case 32:
                form.AddField("typeSeq", UserRank.RankType.GOD_32_RANK);
                break;
            case 33:
                form.AddField("typeSeq", UserRank.RankType.GOD_33_RANK);
                break;
            case 34:
                form.AddField("typeSeq", UserRank.RankType.GOD_34_RANK);
                break;
            case 35:
                form.AddField("typeSeq", UserRank.RankType.GOD_35_RANK);
                break;
            case 36:
                form.AddField("typeSeq", UserRank.RankType.GOD_36_RANK);
                break;
            case 37:
                form.AddField("typeSeq", UserRank.RankType.GOD_37_RANK);
                break;
            case 38:
                form.AddField("typeSeq", UserRank.RankType.GOD_38_RANK);
                break;
            case 39:
                form.AddField("typeSeq", UserRank.RankType.GOD_39_RANK);
                break;
            case 40:
                form.AddField("typeSeq", UserRank.RankType.GOD_40_RANK);
                break;

            case 41:
                form.AddField("typeSeq", UserRank.RankType.GOD_41_RANK);
                break;
            case 42:
                form.AddField("typeSeq", UserRank.RankType.GOD_42_RANK);
                break;
            case 43:
                form.AddField("typeSeq", UserRank.RankType.GOD_43_RANK);
                break;
            case 44:
                form.AddField("typeSeq", UserRank.RankType.GOD_44_RANK);
                break;
            case 45:
                form.AddField("typeSeq", UserRank.RankType.GOD_45_RANK);
                break;
            case 46:
                form.AddField("typeSeq", UserRank.RankType.GOD_46_RANK);
                break;
            case 47:
                form.AddField("typeSeq", UserRank.RankType.GOD_47_RANK);
                break;
            case 48:
                form.AddField("typeSeq", UserRank.RankType.GOD_48_RANK);
                break;
            case 49:
                form.AddField("typeSeq", UserRank.RankType.GOD_49_RANK);
                break;
            case 50:
                form.AddField("typeSeq", UserRank.RankType.GOD_50_RANK);
                break;

            case 51:
                form.AddField("typeSeq", UserRank.RankType.GOD_51_RANK);
                break;
            case 52:
                form.AddField("typeSeq", UserRank.RankType.GOD_52_RANK);
                break;
            case 53:
                form.AddField("typeSeq", UserRank.RankType.GOD_53_RANK);
                break;
            case 54:
                form.AddField("typeSeq", UserRank.RankType.GOD_54_RANK);
                break;
            case 55:
                form.AddField("typeSeq", UserRank.RankType.GOD_55_RANK);
                break;
            case 56:
                form.AddField("typeSeq", UserRank.RankType.GOD_56_RANK);
                break;
            case 57:
                form.AddField("typeSeq", UserRank.RankType.GOD_57_RANK);
                break;
            case 58:
                form.AddField("typeSeq", UserRank.RankType.GOD_58_RANK);
                break;
            case 59:
                form.AddField("typeSeq", UserRank.RankType.GOD_59_RANK);
                break;
            case 60:
                form.AddField("typeSeq", UserRank.RankType.GOD_60_RANK);
                break;
            // Any other GodNo leaves the form without a typeSeq field, and the request is still
            // sent.
            default:
                break;
        }//end of switch

        // The score update must succeed before the list is fetched, so the shown list includes the
        // new score.
        WWW www = new WWW(URL_SetRanking, form);
        yield return www;

        if (www.text == string.Empty)
        {
            FailToConnect();
            yield break;
        }

        // A failed update result skips the list fetch and shows no message; only an empty reply
        // reaches FailToConnect.
        MyServer.UserData data = JsonUtility.FromJson<MyServer.UserData>(www.text);

        if (data.result.Equals("SUCCESS"))
        {
            // The same form is posted to the list endpoint, so the list comes from the same rank
            // type.
            WWW www2 = new WWW(URL_GetRankingList, form);
            yield return www2;

            if (www2.text == string.Empty)
            {
                FailToConnect();
                yield break;
            }

            data.Clear();
            data = JsonUtility.FromJson<MyServer.UserData>(www2.text);

            if (data.result.Equals("SUCCESS"))
            {
                string Rankmsg = string.Empty;

                // Only the first 30 entries are shown, even if the server returns more.
                for (int i = 0; i < data.rankList.Count; i++)
                {
                    if (i < 30)
                    {
                        // Each line reads rank, level and name; for example the first entry with
                        // point 12 and userId "abc" gives "1 : LV 12 / abc".
                        Rankmsg += (i + 1) + " : LV " + data.rankList[i].point + " / " + data.rankList[i].userId + "\n";
                    }
                }

                // Replaces the whole list text each time; an empty list leaves it blank.
                Popup_Ranking.transform.Find("Scroll View_Right").Find("Viewport").Find("Content").Find("Text_RankList").GetComponent<Text>().text = Rankmsg;

                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("new_187")); //"랭킹에 도전!";
                Chat_Princess.SendMessage("Say", arr);
            }
            else
            {
                arr.Clear();
                arr.Add("Cry");
                arr.Add(LC.GetText("new_188")); //"랭킹 정보 갱신을 실패했어요.";
                Chat_Princess.SendMessage("Say", arr);
            }
        }
    }

    #region Ranking

    /// <summary>
    /// Ranking needs a registered nickname, because the nickname is the userId on the leaderboard.
    /// </summary>
    public void OpenRankingPopup()
    {
        // An empty nickname means registration never completed, so the player is told why and the
        // popup stays closed.
        if (ObscuredPrefs.GetString("Nickname") == string.Empty)
        {
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("new_193")); //"랭킹 등록을 위해서는 닉네임을 설정해야 해요.";
            Chat_Princess.SendMessage("Say", arr);
            return;
        }

        // Opening the popup always fetches the list for god 0 first.
        Popup_Ranking.SetActive(true);
        UpdateGodRanking(0);
    }

    public void CloseRankingPopup()
    {
        Popup_Ranking.SetActive(false);
    }

    #endregion

    /// <summary>
    /// 랭킹 1등 신 보상 (현재 1등 신에게만 가능)
    /// </summary>
    public void RankRewardGod()
    {

    }

    /// <summary>
    /// 광고보기 후 기어 정수 획득
    /// </summary>
    public void ShowAdForAdMedal()
    {
        // The ad is required only while ads are enabled and the build is the free one; otherwise
        // the reward is given at once.
        if (ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y"))
        {
            // If the rewarded ad has not loaded, nothing happens and the player gets no message.
            if (AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().rewardedAd_Diamond.IsLoaded())
            {
                AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().RewardType = "Medal";
                AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().ShowAdMob_Reward();
            }
        }
        else
        {
            // Builds without ads reach this branch and get the reward without an ad.
            GetAdMedal();
        }
    }

    public void GetAdMedal()
    {
        // Adds four times the stage medal amount; for example, with StageMedalAmount at 10, 40
        // medals are added.
        ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + (Data_Manager_Cntr.StageMedalAmount * 4));

        arr.Clear();
        arr.Add("Happy");
        arr.Add(LC.GetText("new_195")); //"기어가 정수되었어요! 사용가능 횟수가 초기화되었어요.";
        Chat_Princess.SendMessage("Say", arr);

        // The ad offer icons are hidden after the reward; Find only sees active objects, so this
        // throws if any of them is already hidden.
        GameObject.Find("Icon_Medal_AD").gameObject.SetActive(false);
        GameObject.Find("Text_Medal_AD").gameObject.SetActive(false);
        GameObject.Find("Text_Medal_AD_2").gameObject.SetActive(false);
    }

    public void CloseRewardWindow()
    {
        Front_Canvas.transform.Find("Reward_Info").gameObject.SetActive(false);
    }

    /// <summary>
    /// 쿠폰 보상 받기
    /// </summary>
    public IEnumerator IE_GetServerCouponReawrd(string CouponCode)
    {
        // Redeems a coupon code for the stored nickname and adds whatever rewards the server
        // returns.
        WWWForm form = new WWWForm();
        form.AddField("appSeq", Data_Manager_Cntr.AppSeq);
        form.AddField("userId", ObscuredPrefs.GetString("Nickname"));
        form.AddField("couponKey", CouponCode);

        // An empty reply is reported through FailToConnect and nothing is granted.
        WWW www = new WWW(URL_ServerCouponReward, form);
        yield return www;

        if (www.text == string.Empty)
        {
            FailToConnect();
            yield break;
        }

        // couponVO is used only on a SUCCESS result, when the server sends coupon data.
        MyServer.UserData Data = JsonUtility.FromJson<MyServer.UserData>(www.text);
        MyServer.CouponVO couponVO = Data.couponVO;

        if (Data.result.Equals("SUCCESS"))
        {
            // Coupon data uses "Key:Value" entries joined by '|'; for example
            // "Medal_Count:10|God:3" adds 10 medals and unlocks god 3.
            string[] PrefsArr = couponVO.couponData.Split('|');

            for (int i = 0; i < PrefsArr.Length; i++)
            {
                string[] PrefsArr2 = PrefsArr[i].Split(':');

                if (PrefsArr2.Length > 1)
                {
                    // Medal and gem amounts are added to the current counts; a value that is not a
                    // number makes int.Parse throw and ends the coroutine.
                    if (PrefsArr2[0].ToString() == "Medal_Count")
                    {
                        ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") + int.Parse(PrefsArr2[1]));
                    }
                    if (PrefsArr2[0].ToString() == "Gem_Count")
                    {
                        ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") + int.Parse(PrefsArr2[1]));
                    }
                    // A God entry sets that god's "_YN" flag, so "God:7" writes "God_7_YN" as "Y".
                    if (PrefsArr2[0].ToString() == "God")
                    {
                        ObscuredPrefs.SetString("God_" + PrefsArr2[1] + "_YN", "Y");
                    }
                }
            }

			// One success message follows all entries, whatever was granted.
			arr.Clear();
			arr.Add("Happy");
			arr.Add(LC.GetText("new_195"));
			Chat_Princess.SendMessage("Say", arr);
        }
        else
        {
            // Any result other than SUCCESS gives the same message, whatever the reason the server
            // returned.
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("princess_chat_7")); //"쿠폰번호가 이미 사용되었어요.";
            Chat_Princess.SendMessage("Say", arr);
        }
    }
}

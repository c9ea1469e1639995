/*
 * Sets up Google Play Games as the Social platform and starts sign-in depending on the loaded
 * scene. It also swaps the on/off sprites of the Google buttons to match the sign-in state. Scores
 * kept in ObscuredPrefs are packed into a Hashtable with a board key and passed to SendBoardScore,
 * which reports them only while the player is authenticated. Leaderboard and achievement screens
 * open only when signed in; otherwise a princess chat line is shown and sign-in is started. Awake
 * activates the platform before Start checks login, which CheckLogin and LogIn depend on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UI = UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using AppAdvisory.SharingSystem;
public partial class GPGS : MonoBehaviour
{
	/// <summary>
	/// Scene objects looked up by name in Awake; each stays null if the scene has no object of that
	/// name.
	/// </summary>
	GameObject Stage_Manager;
	GameObject Pause_Chat;
	GameObject Chat_Princess;
	GameObject Front_Canvas;
	/// <summary>
	/// Paired sprites: the On set is assigned after a successful sign-in and the Off set after
	/// sign-out.
	/// </summary>
	public Sprite Button_Google_Login_On;
	public Sprite Button_Google_Login_Off;
	public Sprite Button_Google_Rank_On;
	public Sprite Button_Google_Rank_Off;
	public Sprite Button_Google_Achiev_On;
	public Sprite Button_Google_Achiev_Off;
	public Sprite Button_Google_Save_On;
	public Sprite Button_Google_Save_Off;
	public Sprite Button_Google_Load_On;
	public Sprite Button_Google_Load_Off;
	byte[] StrByte;
	GameObject Lang_Manager;
	/// <summary>
	/// Supplies the localized text for the princess chat line shown when a Google screen is
	/// requested while signed out.
	/// </summary>
	Lang_Manager LC;
	GameObject Server_Manager;
	
	/// <summary>
	/// Reused argument for Chat_Princess's Say message, holding the mood as the first item and the
	/// text as the second; it is cleared before each use.
	/// </summary>
	private ArrayList arr = new ArrayList();
	private Hashtable HT = new Hashtable();

	/// <summary>
	/// Key/value tables holding Score and BoardID for SendBoardScore; each is cleared before
	/// refilling because Hashtable.Add throws on an existing key.
	/// </summary>
	private Hashtable HT_Kill = new Hashtable();
	private Hashtable HT_Level = new Hashtable();
	private Hashtable HT_Stage = new Hashtable();
	void Awake()
	{
		// Calling .gameObject on the Find result throws if no object named Lang_Manager exists.
		Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager> ();
		GPGSActivate ();
		Stage_Manager = GameObject.Find ("Stage_Manager");
		Front_Canvas = GameObject.Find ("Front_Canvas");
		Pause_Chat = GameObject.Find("Pause_Chat");
		Chat_Princess = GameObject.Find("Chat_Princess");
		Server_Manager = GameObject.Find ("Server_Manager");
	}
	void Start()
	{
		// The Title and Position scenes start sign-in when the player is not authenticated;
		// Stage_1 only refreshes its buttons and never prompts.
		if(Application.loadedLevelName.Equals("Title_1"))
		{
			if(CheckLogin())
			{
				Title_GoogleButtonOnoff("On");
			}
			else
			{
				LogIn();
			}
		}

		if(Application.loadedLevelName.Equals("Position_1"))
		{
			if(!CheckLogin())
			{
				LogIn();
			}
		}

		if(Application.loadedLevelName.Equals("Stage_1"))
		{
			if(CheckLogin())
			{
				GoogleButtonOnoff("On");
			}
		}
	}
	public void GPGSActivate()
	{
		// Saved games are enabled in the config before InitializeInstance; Activate then makes
		// Play Games the target of Social calls, which the casts in SignOut and
		// SpecialShowLeaderBoard rely on.
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
		PlayGamesPlatform.InitializeInstance(config);
		
		PlayGamesPlatform.DebugLogEnabled = false;
		
		PlayGamesPlatform.Activate();
	}
	public void TakeScreenShot()	//스크린 샷 찍기
	{
		VSSHARE.DOTakeScreenShot();
	}
	public void Share()		//이미지 공유하기
	{
		VSSHARE.DOShare();
	}
	public void ShowScreenShot()
	{
		VSSHARE.DOOpenScreenshotButton ();
		VSSHARE.DOOnclickedOnIconScreenshot ();
	}
	public bool CheckLogin()
	{
		// True only after Authenticate has succeeded.
		return Social.localUser.authenticated;
	}

	/// <summary>
	/// Any value other than "On" selects the Off sprites. Every button must exist in the scene,
	/// because the Find results are not null-checked here.
	/// </summary>
	public void GoogleButtonOnoff(string Type)
	{
		if(Type.Equals("On"))
		{
			GameObject.Find("Button_Google_Login").GetComponent<Image>().sprite = Button_Google_Login_On;
			GameObject.Find("Button_Google_Rank").GetComponent<Image>().sprite = Button_Google_Rank_On;
			GameObject.Find("Button_Google_Achiev").GetComponent<Image>().sprite = Button_Google_Achiev_On;
			GameObject.Find("Button_Google_Save").GetComponent<Image>().sprite = Button_Google_Save_On;
			GameObject.Find("Button_Google_Load").GetComponent<Image>().sprite = Button_Google_Load_On;
		}
		else
		{
			GameObject.Find("Button_Google_Login").GetComponent<Image>().sprite = Button_Google_Login_Off;
			GameObject.Find("Button_Google_Rank").GetComponent<Image>().sprite = Button_Google_Rank_Off;
			GameObject.Find("Button_Google_Achiev").GetComponent<Image>().sprite = Button_Google_Achiev_Off;
			GameObject.Find("Button_Google_Save").GetComponent<Image>().sprite = Button_Google_Save_Off;
			GameObject.Find("Button_Google_Load").GetComponent<Image>().sprite = Button_Google_Load_Off;
		}
	}

	public void Title_GoogleButtonOnoff(string Type)
	{
		if(Type.Equals("On"))
		{
			// Unlike GoogleButtonOnoff, this skips any missing button, so the title scene may lack
			// either one.
			if(GameObject.Find("Button_Save")!=null)
			{
				GameObject.Find("Button_Save").GetComponent<Image>().sprite = Button_Google_Save_On;
			}

			if(GameObject.Find("Button_Load")!=null)
			{
				GameObject.Find("Button_Load").GetComponent<Image>().sprite = Button_Google_Load_On;
			}
		}
		else
		{
			if(GameObject.Find("Button_Save")!=null)
			{
				GameObject.Find("Button_Save").GetComponent<Image>().sprite = Button_Google_Save_Off;
			}

			if(GameObject.Find("Button_Load")!=null)
			{
				GameObject.Find("Button_Load").GetComponent<Image>().sprite = Button_Google_Load_Off;
			}
		}
	}

	public void LoginOrLogout()
	{
		// Always calls LogIn, whatever the current state; it never signs out.
		LogIn ();
	}
	public void LogIn()
	{
		// The callback runs asynchronously. On success only the Stage_1 or Title_1 buttons are
		// refreshed, and a failure leaves them unchanged.
		Social.localUser.Authenticate((bool success) =>
		{                   
			// handle success or failure
			
			if (success) 
			{
				if(Application.loadedLevelName.Equals("Stage_1"))
				{
					GoogleButtonOnoff("On");
				}

				if(Application.loadedLevelName.Equals("Title_1"))
				{
					Title_GoogleButtonOnoff("On");
				}
			}
			else 
			{
				
			}
		});
	}
	public void SignOut()
	{
		((PlayGamesPlatform)Social.Active).SignOut();
		// Only the Stage_1 buttons are switched off; the title buttons keep their sprite.
		if(Application.loadedLevelName.Equals("Stage_1"))
		{
			GoogleButtonOnoff("Off");
		}
	}


	public void SendBoardScore(Hashtable HT)
	{
		// Throws if Score is missing or not an integer; parsing happens before the login check, so
		// it runs even when nothing is sent.
		int score = int.Parse(HT["Score"].ToString());
		string Id = HT["BoardID"].ToString();
		
		if(CheckLogin())
		{
			Social.ReportScore(score, Id, (bool success) => 
			                   {
				if (success) 
				{
					
				}
				else 
				{
					
				}
			});
		}
	}
	
	public void SendScoreBoard()
	{
		// Five reports go out in order: kill count, level, max stage, relay stage and duo stage.
		HT_Kill.Clear();
		HT_Kill.Add("Score", ObscuredPrefs.GetInt("Kill_Slime_Count"));
		HT_Kill.Add("BoardID", "LEADERBOARD_ID_KILL");
		SendBoardScore(HT_Kill);
		
		HT_Level.Clear();
		HT_Level.Add("Score", ObscuredPrefs.GetInt("Level"));
		HT_Level.Add("BoardID", "LEADERBOARD_ID_LEVEL");
		SendBoardScore(HT_Level);
		
		HT_Stage.Clear();

		HT_Stage.Add("Score", ObscuredPrefs.GetInt("Clear_Max_Stage"));
		HT_Stage.Add("BoardID", "LEADERBOARD_ID_STAGE");
		SendBoardScore(HT_Stage);
		
		HT_Stage.Clear();
		HT_Stage.Add("Score", ObscuredPrefs.GetInt("Clear_Max_Stage_Relay"));
		HT_Stage.Add("BoardID", "LEADERBOARD_ID_STAGE_RELAY");
		SendBoardScore(HT_Stage);
		
		HT_Stage.Clear();
		HT_Stage.Add("Score", ObscuredPrefs.GetInt("Clear_Max_Stage_Duo"));
		HT_Stage.Add("BoardID", "LEADERBOARD_ID_STAGE_DUO");
		SendBoardScore(HT_Stage);
	}
	
	public void ShowLeaderBoard()		
	{
		if(CheckLogin())
		{
			// Sends the same five scores as SendScoreBoard before opening the UI, so the boards
			// can show the current values.
			HT_Kill.Clear();
			HT_Kill.Add("Score", ObscuredPrefs.GetInt("Kill_Slime_Count"));
			HT_Kill.Add("BoardID", "LEADERBOARD_ID_KILL");
			SendBoardScore(HT_Kill);
			
			HT_Level.Clear();
			HT_Level.Add("Score", ObscuredPrefs.GetInt("Level"));
			HT_Level.Add("BoardID", "LEADERBOARD_ID_LEVEL");
			SendBoardScore(HT_Level);
			
			HT_Stage.Clear();
			HT_Stage.Add("Score", ObscuredPrefs.GetInt("Clear_Max_Stage"));
			HT_Stage.Add("BoardID", "LEADERBOARD_ID_STAGE");
			SendBoardScore(HT_Stage);
			
			HT_Stage.Clear();
			HT_Stage.Add("Score", ObscuredPrefs.GetInt("Clear_Max_Stage_Relay"));
			HT_Stage.Add("BoardID", "LEADERBOARD_ID_STAGE_RELAY");
			SendBoardScore(HT_Stage);
			
			HT_Stage.Clear();
			HT_Stage.Add("Score", ObscuredPrefs.GetInt("Clear_Max_Stage_Duo"));
			HT_Stage.Add("BoardID", "LEADERBOARD_ID_STAGE_DUO");
			SendBoardScore(HT_Stage);

			Social.ShowLeaderboardUI();
		}
		else
		{
			// When not signed in, the princess says the localized line and sign-in starts, but the
			// leaderboard does not open afterward.
			arr.Clear();
			arr.Add("Normal");
			arr.Add(LC.GetText("princess_chat_35"));
			Chat_Princess.SendMessage("Say",arr);
			LogIn();
		}
	}

	public void SpecialShowLeaderBoard(string boardId)	//입력받은 게시판 오픈
	{
		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(boardId);
	}


	public void ShowAchievement()		
	{
		if(CheckLogin())
		{
			Social.ShowAchievementsUI();
		}
		else
		{
			// Same fallback as ShowLeaderBoard: a chat line and a sign-in attempt, with no screen
			// opened afterward.
			arr.Clear();
			arr.Add("Normal");
			arr.Add(LC.GetText("princess_chat_35"));
			Chat_Princess.SendMessage("Say",arr);
			LogIn();
		}
	}

	public void SendAchievement()
	{
		// Reports full completion (100) for one fixed achievement key, with no login check.
		Social.ReportProgress("ACHIEVEMENT_ID", 100.0f, (bool success) => {
			if(success)
			{
				
			}
		});
	}
}

/*
 * Checks local progress counters against fixed milestones and reports each newly reached milestone
 * as a fully unlocked achievement through Unity's Social API, backed here by Google Play Games. It
 * also starts a cloud save of the player's data string through the Play Games saved-game client.
 * Achievement progress is remembered in ObscuredPrefs as per-milestone "Y" flags, so each
 * milestone is reported until one report succeeds and is skipped after that. Saving runs in a
 * chain: SaveToCloud picks the UI feedback for the current scene, OpenSavedGame opens the named
 * slot, and OnSavedGameOpenedToSave encodes and writes the data once the slot is open.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

using UnityEngine.Networking;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using DG.Tweening;

using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;

public partial class GPGS : MonoBehaviour {

	#region 유니티 구글플레이 게임 서비스

	/// <summary>
	/// Walks every milestone in a fixed order: five slime-kill tiers, then sixteen stage-clear
	/// tiers, then fifteen team-level tiers. Each tier has the same shape: skip it if its flag is
	/// already "Y", otherwise compare one stored counter with the threshold and report on success.
	/// </summary>
	public void CheckAllAchievement() {
		// Without a login nothing is read or reported and no flag changes, so every milestone
		// stays pending for a later call.
		if(CheckLogin()) {

			// The flag is checked before the counter, so a completed milestone never reads
			// Kill_Slime_Count again. A missing flag compares unequal to "Y" and counts as not yet
			// earned.
			if(ObscuredPrefs.GetString("achievement_100_slime_kill") != "Y") {
				if(ObscuredPrefs.GetInt("Kill_Slime_Count") >= 100) {
					// Progress 100.0 reports the achievement as complete in one step rather than
					// incrementally. The result arrives later in the callback.
					Social.ReportProgress("CgkIht3jqq0cEAIQAQ", 100.0d, (bool success) => {
						if(success) {
							// The flag is written only when the report succeeds. A failed report
							// leaves it unset, so the same milestone is reported again on the next
							// call.
							ObscuredPrefs.SetString("achievement_100_slime_kill", "Y");
						}
					});
				}						
			}
			if(ObscuredPrefs.GetString("achievement_1000_slime_kill") != "Y") {
				if(ObscuredPrefs.GetInt("Kill_Slime_Count") >= 1000) {
					Social.ReportProgress("CgkIht3jqq0cEAIQAg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_1000_slime_kill", "Y");
						}
					});					
				}						
			}
			if(ObscuredPrefs.GetString("achievement_10000_slime_kill") != "Y") {
				if(ObscuredPrefs.GetInt("Kill_Slime_Count") >= 10000) {
					Social.ReportProgress("CgkIht3jqq0cEAIQAw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_10000_slime_kill", "Y");
						}
					});					
				}						
			}
			if(ObscuredPrefs.GetString("achievement_100000_slime_kill") != "Y") {
				if(ObscuredPrefs.GetInt("Kill_Slime_Count") >= 100000) {
					Social.ReportProgress("CgkIht3jqq0cEAIQBA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_100000_slime_kill", "Y");
						}
					});					
				}						
			}
			// Highest kill tier. Kill thresholds use >=, so exactly 1,000,000 kills qualifies.
			if(ObscuredPrefs.GetString("achievement_1000000_slime_kill") != "Y") {
				if(ObscuredPrefs.GetInt("Kill_Slime_Count") >= 1000000) {
					Social.ReportProgress("CgkIht3jqq0cEAIQBQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_1000000_slime_kill", "Y");
						}
					});					
				}						
			}
			// Stage tiers compare with a strict >, unlike the kill and level tiers. With
			// Clear_Max_Stage = 10, this tier is reported and the 10-stage tier below is not; that
			// one needs a value of 11 or more.
			if(ObscuredPrefs.GetString("achievement_1_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 1) {
					Social.ReportProgress("CgkIht3jqq0cEAIQBw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_1_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_10_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 10) {
					Social.ReportProgress("CgkIht3jqq0cEAIQCA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_10_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_20_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 20) {
					Social.ReportProgress("CgkIht3jqq0cEAIQIA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_20_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_30_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 30) {
					Social.ReportProgress("CgkIht3jqq0cEAIQIQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_30_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_40_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 40) {
					Social.ReportProgress("CgkIht3jqq0cEAIQIg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_40_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_50_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 50) {
					Social.ReportProgress("CgkIht3jqq0cEAIQCQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_50_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_60_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 60) {
					Social.ReportProgress("CgkIht3jqq0cEAIQIw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_60_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_70_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 70) {
					Social.ReportProgress("CgkIht3jqq0cEAIQJA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_70_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_80_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 80) {
					Social.ReportProgress("CgkIht3jqq0cEAIQJQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_80_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_90_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 90) {
					Social.ReportProgress("CgkIht3jqq0cEAIQJg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_90_stage_clear", "Y");
						}
					});	
				}						
			}
			// From this tier on the steps widen to 100 and then to 500. The same strict comparison
			// applies, so this tier needs Clear_Max_Stage of at least 101.
			if(ObscuredPrefs.GetString("achievement_100_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 100) {
					Social.ReportProgress("CgkIht3jqq0cEAIQDg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_100_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_200_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 200) {
					Social.ReportProgress("CgkIht3jqq0cEAIQJw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_200_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_300_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 300) {
					Social.ReportProgress("CgkIht3jqq0cEAIQKA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_300_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_400_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 400) {
					Social.ReportProgress("CgkIht3jqq0cEAIQKQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_400_stage_clear", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_500_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 500) {
					Social.ReportProgress("CgkIht3jqq0cEAIQCg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_500_stage_clear", "Y");
						}
					});	
				}						
			}
			// Last stage tier, reported once Clear_Max_Stage reaches 1001 or more.
			if(ObscuredPrefs.GetString("achievement_1000_stage_clear") != "Y") {
				if(ObscuredPrefs.GetInt("Clear_Max_Stage") > 1000) {
					Social.ReportProgress("CgkIht3jqq0cEAIQCw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_1000_stage_clear", "Y");
						}
					});	
				}						
			}
			// Level tiers use >=. A stored Level of 10 reports this tier on the same call, and a
			// jump straight to 35 reports the 10, 20 and 30 tiers together.
			if(ObscuredPrefs.GetString("achievement_team_level_10") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 10) {
					Social.ReportProgress("CgkIht3jqq0cEAIQDw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_10", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_20") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 20) {
					Social.ReportProgress("CgkIht3jqq0cEAIQEQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_20", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_30") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 30) {
					Social.ReportProgress("CgkIht3jqq0cEAIQEA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_30", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_40") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 40) {
					Social.ReportProgress("CgkIht3jqq0cEAIQEg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_40", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_50") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 50) {
					Social.ReportProgress("CgkIht3jqq0cEAIQEw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_50", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_60") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 60) {
					Social.ReportProgress("CgkIht3jqq0cEAIQFQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_60", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_70") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 70) {
					Social.ReportProgress("CgkIht3jqq0cEAIQFg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_70", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_80") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 80) {
					Social.ReportProgress("CgkIht3jqq0cEAIQGA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_80", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_90") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 90) {
					Social.ReportProgress("CgkIht3jqq0cEAIQGQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_90", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_100") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 100) {
					Social.ReportProgress("CgkIht3jqq0cEAIQGw", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_100", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_200") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 200) {
					Social.ReportProgress("CgkIht3jqq0cEAIQGg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_200", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_300") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 300) {
					Social.ReportProgress("CgkIht3jqq0cEAIQHg", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_300", "Y");
						}
					});	
				}						
			}
			if(ObscuredPrefs.GetString("achievement_team_level_400") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 400) {
					Social.ReportProgress("CgkIht3jqq0cEAIQHQ", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_400", "Y");
						}
					});	
				}						
			}
			// Last level tier. Levels above 500 report nothing further.
			if(ObscuredPrefs.GetString("achievement_team_level_500") != "Y") {
				if(ObscuredPrefs.GetInt("Level") >= 500) {
					Social.ReportProgress("CgkIht3jqq0cEAIQHA", 100.0d, (bool success) => {
						if(success) {
							ObscuredPrefs.SetString("achievement_team_level_500", "Y");
						}
					});	
				}						
			}

		}	

	}		

	/// <summary>
	/// Behaviour depends on the active scene name. In Stage_1, feedback goes through a princess
	/// chat message; in Title_1, it goes through a saving window. In any other scene the method
	/// does nothing.
	/// </summary>
	public void SaveToCloud() {
		
		// Application.loadedLevelName returns the name of the currently loaded scene, compared
		// here case-sensitively.
		if (Application.loadedLevelName.Equals("Stage_1")) {					
			if(CheckLogin()) {
				// arr is cleared and refilled before each message, so only this tag and this text
				// are passed.
				arr.Clear();
				arr.Add("Normal");
				arr.Add(LC.GetText("princess_chat_36"));
				// Unity's SendMessage calls a method named "Say" on the scripts of Chat_Princess
				// and passes arr as its single argument.
				Chat_Princess.SendMessage("Say", arr);
				// The slot name is fixed. The second argument selects the save path rather than
				// the read path.
				OpenSavedGame("slime_great_war", true);
			} else {
				arr.Clear();
				arr.Add("Normal");
				arr.Add(LC.GetText("princess_chat_35"));
				Chat_Princess.SendMessage("Say", arr);
				// When not logged in, the only action is a login attempt; the save is not queued
				// and has to be requested again.
				LogIn();
				// Returning here skips the Title_1 check, so nothing else runs after the login
				// attempt.
				return;
			}
		}
		if (Application.loadedLevelName.Equals("Title_1")) {					
			if(CheckLogin()) {
				// The window's title text is set before the window is shown, so it never appears
				// with stale text. The child objects are found by name, so renaming Saving_Window
				// or Text_Title in the scene breaks this lookup.
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_172");
				Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(true);
				// The window is shown before the asynchronous open starts. Nothing in this method
				// hides it again.
				OpenSavedGame("slime_great_war", true);
			} else {
				// In the title scene a failed login check only starts login; no message is shown
				// here.
				LogIn();
			}
		}		

	}

	 /// <summary>
	 /// Opens the named saved game and routes the result to the save callback or the read callback,
	 /// chosen by bSave. Both paths use the same data source and conflict rule.
	 /// </summary>
	 public void OpenSavedGame(string filename, bool bSave) {
		try {
            ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;

			if(bSave) {	
				// ReadCacheOrNetwork lets the client use cached data when it has any. If the cloud
				// holds conflicting versions, UseLongestPlaytime keeps the one with the most
				// recorded play time, and the callback sees the result with no manual resolution
				// step.
				savedGameClient.OpenWithAutomaticConflictResolution(
					filename,
					GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
					ConflictResolutionStrategy.UseLongestPlaytime,
					OnSavedGameOpenedToSave);
			} else {
				savedGameClient.OpenWithAutomaticConflictResolution(
					filename,
					GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
					ConflictResolutionStrategy.UseLongestPlaytime,
					OnSavedGameOpenedToRead);
			}			
		} catch {

		}
     }			

	/// <summary>
	/// Called by the saved-game client when the open finishes. game is the opened slot's metadata
	/// and is passed on to SaveGame as is.
	/// </summary>
	public void OnSavedGameOpenedToSave(SavedGameRequestStatus status, ISavedGameMetadata game) {
		// The data string is built on every callback, but it is encoded and written only when the
		// open succeeded.
		string Str = getDataString();
         if (status == SavedGameRequestStatus.Success) {	
             // UTF-8 keeps any non-ASCII text in the data string intact. The bytes are kept in
             // StrByte and also passed directly to SaveGame.
             StrByte = System.Text.Encoding.UTF8.GetBytes(Str);
             // TimeOfDay is the local time elapsed since midnight, not session length. A save at
             // 21:15 passes 21:15:00, and a save just after midnight passes a value close to zero.
             SaveGame(game, StrByte, System.DateTime.Now.TimeOfDay);
		 }
	}
	#endregion

}

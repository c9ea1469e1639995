/*
 * Turns the saved public static int, float and string fields of Data_Manager_Cntr into a
 * pipe-delimited text record held in ObscuredPrefs, and writes that record back in again.
 * SaveGameToMyServer sends the record to Server_Manager, and SaveGame commits bytes to a Google
 * Play Games saved game. Loading goes the other way: LoadFromCloud shows the saving window and
 * opens the slot, OnSavedGameOpenedToRead reads it through LoadGameData, and OnSavedGameDataRead
 * stores each entry. In Title_1 the callbacks recolor and retitle the shared Saving_Window text,
 * and SaveOrLoadComplete hides it two seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class GPGS : MonoBehaviour
{	
	// Server Save
	public void SaveGameToMyServer() 
	{
		string myData = getDataString();
		// The data string is built first, but the upload happens only when the Nickname pref is
		// not empty.
		if(ObscuredPrefs.GetString("Nickname") != string.Empty)
		{
			Server_Manager.SendMessage("IE_UpdateUserData" , myData);
		}
	}

	// 진행 데이터: Data_Manager_Cntr 의 항목 중 저장된 값을 Type:Key:Value|... 로 만든다
	public string getDataString()
	{
		System.Text.StringBuilder Data = new System.Text.StringBuilder();
		// Field names are used as the ObscuredPrefs keys, so renaming a field changes the key it
		// saves and loads under.
		foreach (System.Reflection.FieldInfo Field in typeof(Data_Manager_Cntr).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
		{
			// Constants and fields with no stored pref are skipped, and fields of other types
			// match no branch and are left out. For example, an int field Gold whose pref is 50
			// gives Int:Gold:50|.
			if (Field.IsLiteral || !ObscuredPrefs.HasKey(Field.Name))
				continue;
			if (Field.FieldType == typeof(int))
				Data.Append("Int:" + Field.Name + ":" + ObscuredPrefs.GetInt(Field.Name) + "|");
			else if (Field.FieldType == typeof(float))
				Data.Append("Float:" + Field.Name + ":" + ObscuredPrefs.GetFloat(Field.Name) + "|");
			else if (Field.FieldType == typeof(string))
				Data.Append("String:" + Field.Name + ":" + ObscuredPrefs.GetString(Field.Name) + "|");
		}
		// Nickname_Pass is added last with no trailing separator, so the record never ends in an
		// empty entry.
		Data.Append("String:Nickname_Pass:" + ObscuredPrefs.GetString("Nickname_Pass"));
		return Data.ToString();
	}

	public void SaveGame(ISavedGameMetadata game, byte[] savedData, System.TimeSpan totalPlaytime) 
	{
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;

		SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder();
		// Records the played time and a description that carries the local time.
		builder = builder.WithUpdatedPlayedTime(totalPlaytime).WithUpdatedDescription("Saved game at " + System.DateTime.Now);
		SavedGameMetadataUpdate updatedMetadata = builder.Build();
		// The write finishes asynchronously, and its result arrives in OnSavedGameWritten.
		savedGameClient.CommitUpdate(game, updatedMetadata, savedData, OnSavedGameWritten);
	}
	

	public void OnSavedGameWritten (SavedGameRequestStatus status, ISavedGameMetadata game) 
	{		
		if (status == SavedGameRequestStatus.Success) 
		{
			// The scene name chooses the feedback: Title_1 updates the saving window, Stage_1
			// makes the princess chat react, and any other scene shows nothing.
			if(Application.loadedLevelName.Equals("Title_1"))
			{
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;	
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_173") ;
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");
				// The two-second delay leaves the result text on screen before SaveOrLoadComplete
				// hides the window.
				Invoke("SaveOrLoadComplete", 2f);
			}
			if(Application.loadedLevelName.Equals("Stage_1"))
			{
				// arr is shared class state, so it is cleared first and Say gets only this emotion
				// and line.
				arr.Clear();
				arr.Add("Happy");
				arr.Add(LC.GetText("princess_chat_37"));
				Chat_Princess.SendMessage("Say", arr);
			}
		} 
		else 
		{
			if(Application.loadedLevelName.Equals("Title_1"))
			{
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.red;
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("new_174");
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");		
				Invoke("SaveOrLoadComplete", 2f);
			}
			if(Application.loadedLevelName.Equals("Stage_1"))
			{
				arr.Clear();
				arr.Add("Cry");
				arr.Add(LC.GetText("princess_chat_38"));
				Chat_Princess.SendMessage("Say", arr);
			}	
		}
		// The flag is set whatever the status, after either branch.
		ObscuredPrefs.SetString("Data_Save_YN", "Y");
	}

	public void SaveOrLoadComplete ()
	{		
		Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(false);
	}

	public void LoadFromCloud()
	{				
		Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("system_text_1");
		// The window is shown before the slot opens, so it stays visible during the asynchronous
		// open and read.
		Front_Canvas.transform.Find("Saving_Window").gameObject.SetActive(true);

		OpenSavedGame("slime_great_war"  , false);
	}

	void OnSavedGameOpenedToRead (SavedGameRequestStatus status, ISavedGameMetadata game) 
	{
		// If the open fails, the chain stops here and no read is attempted.
		if (status == SavedGameRequestStatus.Success) 
		{
			LoadGameData (game);
		}
	}

	void LoadGameData (ISavedGameMetadata game) 
	{
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		savedGameClient.ReadBinaryData(game, OnSavedGameDataRead);
	}

	void OnSavedGameDataRead (SavedGameRequestStatus status, byte[] data) 
	{
		if (status == SavedGameRequestStatus.Success) 
		{
			string str = System.Text.Encoding.Default.GetString(data);

			// Each entry has the form Type:Key:Value, as written by getDataString. An entry with
			// an unknown or empty type tag matches no case and is ignored.
			string[] str2 = str.Split (new char[]{'|'});
			for (int i = 0; i < str2.Length; i++) 
			{
				string[] str3 = str2 [i].Split (new char[]{ ':' });
				switch (str3 [0]) 
				{
					case "String":					
						ObscuredPrefs.SetString (str3 [1], str3 [2]);
						break;
					case "Float":					
						ObscuredPrefs.SetFloat (str3 [1], float.Parse (str3 [2]));
						break;
					case "Int":
						ObscuredPrefs.SetInt (str3 [1], int.Parse (str3 [2]));
						break;
				}
			}

			if(Application.loadedLevelName.Equals("Title_1"))
			{
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.white;
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("system_text_2");
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");
				Invoke("SaveOrLoadComplete", 2f);
			}
		}
		else
		{
			if(Application.loadedLevelName.Equals("Title_1"))
			{
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().color = Color.red;
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").GetComponent<Text>().text = LC.GetText("system_text_3");
				Front_Canvas.transform.Find("Saving_Window").Find("Text_Title").SendMessage("Stop");
				Invoke("SaveOrLoadComplete", 2f);
			}
		}
	}

	IEnumerator IE_GotoTitle(float time)
	{
		// The wait is scaled by timeScale, so in real time it lasts about time seconds. For
		// example, time 2 at timeScale 0.5 waits 1 scaled second, which is 2 real seconds.
		yield return new WaitForSeconds(time * Time.timeScale);

		Stage_Manager.SendMessage("gotoMenu");
	}


}

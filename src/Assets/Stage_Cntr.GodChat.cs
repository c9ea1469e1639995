/*
 * Ends the god dialogue and starts stage play, and builds the dialogue list that the god scene
 * shows. GodChat returns a new ArrayList that mixes the marker strings "White" and "Red" with
 * localized lines, each marker placed before the lines that follow it. Which lines it returns
 * depends on the stored selected god, the field Enemy_God_No and the selected stage.
 * IE_ChatEndGameGo is a coroutine that hides the dialogue objects and, in Control play type, has
 * the princess speak. It then plays sounds, shows the main canvas, starts the waves, shows a
 * system text and starts the timer, reusing the shared fields arr and HS as message buffers along
 * the way.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour {

	/// <summary>
	/// Has to be run through StartCoroutine, because the waits only take effect when Unity steps
	/// the enumerator. The total delay is 2 seconds plus an optional 4. For example, in Control
	/// play type with Enemy_God_No 5, the princess speaks, then the waits are 4 + 1 + 1 = 6 seconds
	/// before the coroutine finishes.
	/// </summary>
	public IEnumerator IE_ChatEndGameGo()
	{
		// The string form of StopCoroutine only stops coroutines on this behaviour that were
		// started with the same string name. A coroutine started by an IEnumerator reference would
		// keep running.
		StopCoroutine ("IE_ShowGod");

		// These state changes happen at once, before the first yield, so they take effect in the
		// same frame in which the dialogue closes.
		StageStatus = "Doing";

		Down_Chat.SetActive (false);

		God.SetActive (false);


		// Uses the "Y"/"N" string convention seen throughout this class rather than a bool.
		God_Chat_Doing_YN = "N";


		// Only the Control play type gets princess lines and the extra 4-second wait. Every other
		// play type goes straight to the start sound below.
		if( ObscuredPrefs.GetString("PlayType").Equals("Control") )		/* 조종하기모드 */
		{
			// A value of -1 is the same value that GodChat treats as the player's own turn. For
			// any other value, the 4-second wait below always runs, even for numbers above 1000,
			// which add no lines.
			if (	Enemy_God_No != -1	)
			{
				// Numbers below 1000 get a two-part reaction. Exactly 1000 gets only the first
				// part, which uses the same tag and text as the first part of the two-part
				// reaction.
				if( Enemy_God_No < 1000 )
				{
					// The field arr is shared by every SendMessage call in this coroutine, so it
					// is cleared before each use. The list alternates a tag string and a localized
					// line, and SendMessage passes it as one argument object.
					arr.Clear();
					arr.Add("Fear_Big");
					arr.Add(LC.GetText("princess_chat_90"));
					arr.Add("Angry");
					arr.Add(LC.GetText("princess_chat_91"));
					Chat_Princess.SendMessage("Say" , arr);
				}
				else if( Enemy_God_No.Equals(1000) )
				{					
					// Same buffer reset as above, with only the first tag and line pair added.
					arr.Clear();
					arr.Add("Fear_Big");
					arr.Add(LC.GetText("princess_chat_90"));
					Chat_Princess.SendMessage("Say" , arr);
				}
				

				// Gives the princess lines time to show before the stage start sound.
				yield return new WaitForSeconds(4);
			}
			else
			{
				// The wait happens only when PrincessFirstChat returns exactly "Y". Any other
				// return value continues without pausing.
				if( PrincessFirstChat().Equals("Y") )
				{
					//공주 첫 대사후 4초 정지.(1초에 1개씩 나타나도록)
					yield return new WaitForSeconds(4);
				}
			}
		}
		// The buffer is reused for the sound manager, and cleared first so no princess tags leak
		// into the clip request.
		arr.Clear();
		arr.Add("Sound_HereGO");
		Sound_Manager.SendMessage ("CallClip", arr);

		// A one-second gap between the start sound and the main canvas appearing.
		yield return new WaitForSeconds(1);
					
		// The main canvas is shown only after the dialogue and god objects were hidden at the top
		// of this coroutine.
		Main_Canvas.SetActive (true);

		// Called with "First" before the waves start, so that NPC action runs before any wave is
		// requested.
		AllNpcAction("First");

		// The two Wave_Manager messages are sent in this order in the same frame. CallWave comes
		// first and IE_CheckWaveTime second.
		Wave_Manager.SendMessage ("CallWave");
		Wave_Manager.SendMessage ("IE_CheckWaveTime");

		// HS is cleared first because the same three keys are added on every call. A keyed Add on
		// a key that already exists throws for both Hashtable and Dictionary.
		HS.Clear ();
		HS.Add ("Text" , LC.GetText ("system_text_5"));
		HS.Add ("Color", "Red");
		HS.Add ("LastView" , "N");
		SystemText (HS);

		// The horn clip follows right after the system text, in the same frame as the wave start.
		arr.Clear();
		arr.Add("Sound_Horn");
		Sound_Manager.SendMessage("CallClip" , arr);
		
		// Both flags are set before the timer coroutine starts, so IE_SetTimer sees them already
		// updated on its first step.
		resume_ing_YN = "N";

		CC.PositionToParty_YN = "Y";

		// Started by name, so only StopCoroutine("IE_SetTimer") with the same string can stop it.
		StartCoroutine("IE_SetTimer");					
		// The last pause before the coroutine ends, which leaves one second after the timer
		// starts.
		yield return new WaitForSeconds(1);

	}

	/// <summary>
	/// Builds and returns a fresh list on every call. The local arr hides the class field arr, so
	/// this method never touches the buffer IE_ChatEndGameGo uses. The branches are tried in order:
	/// Enemy_God_No -1 first, then the five hidden-god stage checks, then a choice based on God_No
	/// and Enemy_God_No. If nothing matches, the list comes back empty.
	/// </summary>
	public ArrayList GodChat()
	{
		ArrayList arr = new ArrayList();

		// Read once and used both as the switch key on the player's turn and in the enemy branches
		// below.
		int	God_No = ObscuredPrefs.GetInt ("Selected_God_No");


		arr.Clear ();
		// On the player's turn the list is one "White" marker followed by one or two lines picked
		// by God_No. For example, God_No 2 gives ["White", god_chat_4], which is 2 entries, and
		// God_No 3 gives 3 entries. Any God_No outside 0 to 60 leaves only the "White" marker.
		if (	Enemy_God_No.Equals(-1)	)	/* 내 차례 */
		{
			arr.Add ("White");
			
			// Cases 0 to 44 use consecutive god_chat keys, two per god where two lines exist, so
			// the key numbers drift from the case numbers. Case 14, for example, reads
			// god_chat_27.
			switch (God_No) {
			case 0:
				arr.Add (LC.GetText("god_chat_0"));
				arr.Add (LC.GetText("god_chat_1"));
				break;
			case 1:
				arr.Add (LC.GetText("god_chat_2"));
				arr.Add (LC.GetText("god_chat_3"));
				break;
			case 2:
				arr.Add (LC.GetText("god_chat_4"));
				break;
			case 3:
				arr.Add (LC.GetText("god_chat_5"));
				arr.Add (LC.GetText("god_chat_6"));
				break;
			case 4:
				arr.Add (LC.GetText("god_chat_7"));
				arr.Add (LC.GetText("god_chat_8"));
				break;
			case 5:
				arr.Add (LC.GetText("god_chat_9"));
				arr.Add (LC.GetText("god_chat_10"));
				break;
			case 6:
				arr.Add (LC.GetText("god_chat_11"));
				arr.Add (LC.GetText("god_chat_12"));
				break;
			case 7:
				arr.Add (LC.GetText("god_chat_13"));
				arr.Add (LC.GetText("god_chat_14"));
				break;
			case 8:
				arr.Add (LC.GetText("god_chat_15"));
				arr.Add (LC.GetText("god_chat_16"));
				break;
			case 9:
				arr.Add (LC.GetText("god_chat_17"));
				arr.Add (LC.GetText("god_chat_18"));
				break;
			case 10:
				arr.Add (LC.GetText("god_chat_19"));
				arr.Add (LC.GetText("god_chat_20"));
				break;
			case 11:
				arr.Add (LC.GetText("god_chat_21"));
				arr.Add (LC.GetText("god_chat_22"));
				break;
			case 12:
				arr.Add (LC.GetText("god_chat_23"));
				arr.Add (LC.GetText("god_chat_24"));
				break;
			case 13:
				arr.Add (LC.GetText("god_chat_25"));
				arr.Add (LC.GetText("god_chat_26"));
				break;
			case 14:
				arr.Add (LC.GetText("god_chat_27"));
				break;
			case 15:
				arr.Add (LC.GetText("god_chat_28"));
				break;
			case 16:
				arr.Add (LC.GetText("god_chat_29"));
				break;
			case 17:
				arr.Add (LC.GetText("god_chat_30"));
				arr.Add (LC.GetText("god_chat_31"));
				break;
			case 18:
				arr.Add (LC.GetText("god_chat_32"));
				break;
			case 19:
				arr.Add (LC.GetText("god_chat_33"));
				arr.Add (LC.GetText("god_chat_34"));
				break;
			case 20:
				arr.Add (LC.GetText("god_chat_35"));
				break;
			case 21:
				arr.Add (LC.GetText("god_chat_36"));
				arr.Add (LC.GetText("god_chat_37"));
				break;
			case 22:
				arr.Add (LC.GetText("god_chat_38"));
				break;
			case 23:
				arr.Add (LC.GetText("god_chat_39"));
				break;
			case 24:
				arr.Add (LC.GetText("god_chat_40"));
				break;
			case 25:
				arr.Add (LC.GetText("god_chat_41"));
				arr.Add (LC.GetText("god_chat_42"));
				break;
			case 26:
				arr.Add (LC.GetText("god_chat_43"));
				break;
			case 27:
				arr.Add (LC.GetText("god_chat_44"));
				arr.Add (LC.GetText("god_chat_45"));
				break;
			case 28:
				arr.Add (LC.GetText("god_chat_46"));
				arr.Add (LC.GetText("god_chat_47"));
				break;
			case 29:
				arr.Add (LC.GetText("god_chat_48"));
				arr.Add (LC.GetText("god_chat_49"));
				break;
			case 30:
				arr.Add (LC.GetText("god_chat_50"));
				break;
			case 31:
				arr.Add (LC.GetText("god_chat_51"));
				break;
			case 32:
				arr.Add (LC.GetText("god_chat_52"));
				arr.Add (LC.GetText("god_chat_53"));
				break;
			case 33:
				arr.Add (LC.GetText("god_chat_54"));
				arr.Add (LC.GetText("god_chat_55"));
				break;
			case 34:
				arr.Add (LC.GetText("god_chat_56"));
				arr.Add (LC.GetText("god_chat_57"));
				break;
			case 35:
				arr.Add (LC.GetText("god_chat_58"));
				arr.Add (LC.GetText("god_chat_59"));
				break;
			case 36:
				arr.Add (LC.GetText("god_chat_60"));
				arr.Add (LC.GetText("god_chat_61"));
				break;
			case 37:
				arr.Add (LC.GetText("god_chat_62"));
				arr.Add (LC.GetText("god_chat_63"));
				break;
			case 38:
				arr.Add (LC.GetText("god_chat_64"));
				arr.Add (LC.GetText("god_chat_65"));
				break;
			case 39:
				arr.Add (LC.GetText("god_chat_66"));
				arr.Add (LC.GetText("god_chat_67"));
				break;
			case 40:
				arr.Add (LC.GetText("god_chat_68"));
				arr.Add (LC.GetText("god_chat_69"));
				break;
			case 41:
				arr.Add (LC.GetText("god_chat_70"));
				arr.Add (LC.GetText("god_chat_71"));
				break;
			case 42:
				arr.Add (LC.GetText("god_chat_72"));
				arr.Add (LC.GetText("god_chat_73"));
				break;
			case 43:
				arr.Add (LC.GetText("god_chat_74"));
				arr.Add (LC.GetText("god_chat_75"));
				break;
			case 44:
				arr.Add (LC.GetText("god_chat_76"));
				arr.Add (LC.GetText("god_chat_77"));
				break;

			// From case 45 on, the keys come from the new_ series instead. Every case here adds a
			// single line except case 45, which adds two.
			case 45:
				arr.Add (LC.GetText("new_73"));
				arr.Add (LC.GetText("new_74"));
				break;
			case 46:
				arr.Add (LC.GetText("new_75"));
				break;
			case 47:
				arr.Add (LC.GetText("new_76"));
				break;
			case 48:
				arr.Add (LC.GetText("new_96"));
				break;
			case 49:
				arr.Add (LC.GetText("new_97"));
				break;
			case 50:
				arr.Add (LC.GetText("new_98"));
				break;
			case 51:
				arr.Add (LC.GetText("new_99"));
				break;
			case 52:
				arr.Add (LC.GetText("new_100"));
				break;
			case 53:
				arr.Add (LC.GetText("new_113"));
				break;
			case 54:
				arr.Add (LC.GetText("new_114"));
				break;
			case 55:
				arr.Add (LC.GetText("new_115"));
				break;
			case 56:
				arr.Add (LC.GetText("new_116"));
				break;
			case 57:
				arr.Add (LC.GetText("new_134"));
				break;
			case 58:
				arr.Add (LC.GetText("new_135"));
				break;
			case 59:
				arr.Add (LC.GetText("new_136"));
				break;
			case 60:
				arr.Add (LC.GetText("new_137"));
				break;
			}


		}
		else if (	ObscuredPrefs.GetInt("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_1)  && !ObscuredPrefs.GetString("God_46_YN").Equals("Y")
		)		/* 46번 신 나타남. */
		{
			// This branch is reached only when Enemy_God_No is not -1, the selected stage equals
			// HiddenGodStage_1, and God_46_YN is not "Y". It returns four markers and four lines,
			// alternating Red and White. Because this branch is tested first, if several hidden
			// stage constants were ever equal, only the earliest one would apply.
			arr.Add ("Red");
			arr.Add (LC.GetText("new_82"));
			
			arr.Add ("White");
			arr.Add (LC.GetText("new_83"));
			
			arr.Add ("Red");
			arr.Add (LC.GetText("new_84"));
			
			arr.Add ("White");
			arr.Add (LC.GetText("new_85"));

		}
		else if (	ObscuredPrefs.GetInt("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_2)  && !ObscuredPrefs.GetString("God_47_YN").Equals("Y")
		)		/* 47번 신 나타남. */
		{
			// Same check with HiddenGodStage_2 and God_47_YN. It returns three lines in the order
			// Red, White, Red.
			arr.Add ("Red");
			arr.Add (LC.GetText("new_117"));
			arr.Add ("White");
			arr.Add (LC.GetText("new_118"));
			arr.Add ("Red");
			arr.Add (LC.GetText("new_119"));
		}
		else if (	ObscuredPrefs.GetInt("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_3)  && !ObscuredPrefs.GetString("God_54_YN").Equals("Y")
		)		/* 54번 신 나타남. */
		{
			// Same check with HiddenGodStage_3 and God_54_YN. It returns three lines, Red, White,
			// Red, using keys new_120 to new_122.
			arr.Add ("Red");
			arr.Add (LC.GetText("new_120"));
			arr.Add ("White");
			arr.Add (LC.GetText("new_121"));
			arr.Add ("Red");
			arr.Add (LC.GetText("new_122"));
		}
		else if (	ObscuredPrefs.GetInt("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_4)  && !ObscuredPrefs.GetString("God_55_YN").Equals("Y")
		)		/* 55번 신 나타남. */
		{
			// Same check with HiddenGodStage_4 and God_55_YN. It returns three lines, Red, White,
			// Red, using keys new_123 to new_125.
			arr.Add ("Red");
			arr.Add (LC.GetText("new_123"));
			arr.Add ("White");
			arr.Add (LC.GetText("new_124"));
			arr.Add ("Red");
			arr.Add (LC.GetText("new_125"));
		}
		else if (	ObscuredPrefs.GetInt("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_5)  && !ObscuredPrefs.GetString("God_56_YN").Equals("Y")
		)		/* 56번 신 나타남. */
		{
			// Same check with HiddenGodStage_5 and God_56_YN. It is the longest hidden-stage
			// exchange: five lines alternating Red and White, starting and ending on Red.
			arr.Add ("Red");
			arr.Add (LC.GetText("new_167"));
			arr.Add ("White");
			arr.Add (LC.GetText("new_168"));
			arr.Add ("Red");
			arr.Add (LC.GetText("new_169"));
			arr.Add ("White");
			arr.Add (LC.GetText("new_170"));
			arr.Add ("Red");
			arr.Add (LC.GetText("new_171"));
		}
		else
		{
			// This branch is reached only when no hidden-stage condition matched. God_No 0 picks
			// lines by Enemy_God_No through the switch below. Any other God_No uses either the
			// fixed 1000 exchange or the generic exchange after it.
			if (	God_No.Equals (0)	)
			{

				// Case 0 adds nothing, so the method returns an empty list. Cases 1 to 44
				// alternate markers and lines, and some cases add two lines after one marker. Case
				// 8, for example, puts god_chat_101 and god_chat_102 together after "Red".
				switch (Enemy_God_No) {
				case 0:
					break;
				case 1:
					// Each line is preceded by the marker it belongs to. The key numbers continue
					// from god_chat_78 upward in case order.
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_78"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_79"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_80"));
					break;
				case 2:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_81"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_82"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_83"));
					break;
				case 3:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_84"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_85"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_86"));
					break;
				case 4:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_87"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_88"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_89"));
					arr.Add ("White");
					// A fixed string of dots that is not passed through LC, so it looks the same
					// in every language.
					arr.Add (".....................");
					break;
				case 5:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_90"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_91"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_92"));
					break;
				case 6:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_93"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_94"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_95"));
					break;
				case 7:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_96"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_97"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_98"));
					break;
				case 8:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_99"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_100"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_101"));
					arr.Add (LC.GetText("god_chat_102"));
					break;
				case 9:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_103"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_104"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_105"));
					arr.Add (LC.GetText("god_chat_106"));
					break;
				case 10:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_107"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_108"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_109"));
					arr.Add (LC.GetText("god_chat_110"));
					break;
				case 11:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_111"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_112"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_113"));
					break;
				case 12:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_114"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_115"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_116"));
					arr.Add (LC.GetText("god_chat_117"));
					break;
				case 13:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_118"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_119"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_120"));
					arr.Add (LC.GetText("god_chat_121"));
					break;
				case 14:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_122"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_123"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_124"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_125"));
					break;
				case 15:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_126"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_127"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_128"));
					break;
				case 16:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_129"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_130"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_131"));
					break;
				case 17:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_132"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_133"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_134"));
					break;
				case 18:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_135"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_136"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_137"));
					break;
				case 19:
					// From case 19 to 23, the exchange starts with "White" instead of "Red".
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_138"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_139"));
					arr.Add ("White");
					break;
				case 20:
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_140"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_141"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_142"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_143"));
					arr.Add (LC.GetText("god_chat_144"));
					arr.Add (LC.GetText("god_chat_145"));
					break;
				case 21:
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_146"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_147"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_148"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_149"));
					break;
				case 22:
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_150"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_151"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_152"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_153"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_154"));
					break;
				case 23:
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_155"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_156"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_157"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_158"));
					// Two lines share the preceding "Red" marker before the list switches back to
					// "White".
					arr.Add (LC.GetText("god_chat_159")); 
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_160"));
					break;

				case 24:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_161"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_162"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_163"));
					break;


				case 25:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_164"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_165"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_166"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_167"));
					break;


				case 26:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_168"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_169"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_170"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_171"));
					break;


				case 27:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_172"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_173"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_174"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_175"));
					arr.Add (LC.GetText("god_chat_176"));
					break;


				case 28:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_177"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_178"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_179"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_180"));
					break;


				case 29:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_181"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_182"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_183"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_184"));
					break;


				case 30:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_185"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_186"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_187"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_188"));
					break;


				case 31:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_189"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_190"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_191"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_192"));
					break;


				case 32:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_193"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_194"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_195"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_196"));
					break;


				case 33:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_197"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_198"));
					break;


				case 34:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_199"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_200"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_201"));
					break;

					
				case 35:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_202"));
					// A second line under the same "Red" marker before the first "White".
					arr.Add (LC.GetText("god_chat_203"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_204"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_205"));
					break;


				case 36:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_206"));
					arr.Add (LC.GetText("god_chat_207"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_208"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_209"));
					break;


				case 37:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_210"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_211"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_212"));
					break;


				case 38:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_213"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_214"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_215"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_216"));
					break;


				case 39:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_217"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_218"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_219"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_220"));
					break;


				case 40:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_221"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_222"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_223"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_224"));
					break;


				case 41:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_225"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_226"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_227"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_228"));
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_229"));
					break;


				case 42:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_230"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_231"));
					break;


				case 43:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_232"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_233"));
					break;


				case 44:
					arr.Add ("Red");
					arr.Add (LC.GetText("god_chat_234"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_235"));
					arr.Add (LC.GetText("god_chat_236"));
					break;

				// Used for any enemy number outside 0 to 44, including 1000. As a result, with
				// God_No 0 and Enemy_God_No 1000, the result is the same four entries as the
				// separate 1000 branch below.
				default: 
					arr.Add ("Red");
					arr.Add (LC.GetText("new_142"));
					arr.Add ("White");
					arr.Add (LC.GetText("god_chat_192"));
					break;
				}
			}
			else if(Enemy_God_No.Equals(1000))	/* 46번요정 */
			{
				// Reached when God_No is not 0 and Enemy_God_No is exactly 1000. The entries match
				// the switch default above: Red with new_142, then White with god_chat_192.
				arr.Add ("Red");
				arr.Add (LC.GetText("new_142"));
				arr.Add ("White");
				arr.Add (LC.GetText("god_chat_192"));
			}
			else
			{
				// Any other enemy number with God_No not 0 gives 7 entries: "Red", two lines,
				// "White", a name line, and two more lines.
				arr.Add ("Red");
				arr.Add (LC.GetText("god_chat_237"));
				arr.Add (LC.GetText("god_chat_238"));
				
				arr.Add ("White");
				// The name comes from the player's own selected God_No, not from Enemy_God_No, and
				// is looked up with the stored Language value. The prefix is a fixed Korean
				// literal that is not passed through LC.
				arr.Add("내 이름은 " + Common.getGodName(God_No , ObscuredPrefs.GetString("Language") )  );
				arr.Add (LC.GetText("god_chat_239"));
				arr.Add (LC.GetText("god_chat_240"));
				
			}




		}








		// The caller receives the list as built. It may be empty, for example when the switch on
		// God_No matches no case outside the player's turn, or when Enemy_God_No is 0 with God_No
		// 0.
		return arr;
	}

	public void SetScore()
	{
		
	}

}

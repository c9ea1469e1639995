/*
 * Shows or hides one help popup on the front canvas and fills its title and body with localized
 * text chosen by a topic key. Awake caches every object it needs by name, so those objects must
 * exist before Open or Close is called.
 */
using UnityEngine;

using UnityEngine.UI;


public class Popup_Manager_Cntr : MonoBehaviour {
	GameObject Front_Canvas;
	GameObject Popup_Descript;
	Text Popup_Text;
	Text Popup_Text_Title;

	GameObject Lang_Manager;
	Lang_Manager LC;	

	void Awake() {
		// GameObject.Find only sees active objects and returns null when nothing matches. Here
		// that null would throw as soon as .gameObject is read.
		Lang_Manager = GameObject.Find ("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager> ();

		Front_Canvas = GameObject.Find ("Front_Canvas").gameObject;
		// Transform.Find also searches inactive children, so the popup can start hidden.
		Popup_Descript = Front_Canvas.transform.Find("Popup_Descript").gameObject;
		Popup_Text = Popup_Descript.transform.Find ("Popup_Text").GetComponent<Text> ();
		Popup_Text_Title = Popup_Descript.transform.Find ("Popup_Text_Title").GetComponent<Text> ();
	}


	public void Close() {
		Popup_Descript.SetActive (false);
	}


	/// <summary>
	/// The popup is activated before the switch. A key that matches no case, including a difference
	/// in letter case, still shows the popup with its previous title and body. Each case sets both
	/// fields from a pair of text keys.
	/// </summary>
	public void Open(string Type) {
		Popup_Descript.SetActive (true);
		switch (Type) {
			case "Relics":
				Popup_Text_Title.text = LC.GetText ("popup_question_0");
				Popup_Text.text = LC.GetText ("popup_question_1");
				break;
			case "Exp":
				Popup_Text_Title.text = LC.GetText ("popup_question_2");
				Popup_Text.text = LC.GetText ("popup_question_3");
				break;
			case "Defence_Position":
				Popup_Text_Title.text = LC.GetText ("popup_question_4");
				Popup_Text.text = LC.GetText ("popup_question_5");
				break;
			case "Baby":
				Popup_Text_Title.text = LC.GetText ("popup_question_6");
				Popup_Text.text = LC.GetText ("popup_question_7");
				break;
			case "Boss":
				Popup_Text_Title.text = LC.GetText ("popup_question_8");
				Popup_Text.text = LC.GetText ("popup_question_9");
				break;
			case "Star":
				Popup_Text_Title.text = LC.GetText ("popup_question_10");
				Popup_Text.text = LC.GetText ("popup_question_11");
				break;
			case "Enhance":
				Popup_Text_Title.text = LC.GetText ("popup_question_12");
				Popup_Text.text = LC.GetText ("popup_question_13");
				break;
			case "God_Collect_Buff":
				Popup_Text_Title.text = LC.GetText ("popup_question_14");
				Popup_Text.text = LC.GetText ("popup_question_15");
				break;
			case "God_Item":
				Popup_Text_Title.text = LC.GetText ("new_67");
				Popup_Text.text = LC.GetText ("new_66");
				break;
			case "Mode":
				Popup_Text_Title.text = LC.GetText ("new_77");
				Popup_Text.text = LC.GetText ("position_stage_3");
				break;
			case "God_Rank":
				Popup_Text_Title.text = LC.GetText ("new_126");
				Popup_Text.text = LC.GetText ("new_127");
				break;
		}
	}
}

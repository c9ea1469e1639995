/*
 * Loads a table of translated strings from an XML resource into a hash table keyed by ID, then
 * writes the text for the stored language into named UI Text components of whichever scene is
 * loaded. Awake caches the two canvases and fills the table, and Start then calls SetLanguage, so
 * the table is full before any label is set. GetText reads the language code from ObscuredPrefs on
 * every call, so ChangeLanguage only has to store a new code and rerun SetLanguage. SetLanguage
 * picks its set of labels by scene name and reaches each one by a fixed hierarchy path.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The class keeps no language choice of its own. The chosen language lives only in ObscuredPrefs
/// under the key Language, and each GetText call reads it afresh.
/// </summary>
public class Lang_Manager : MonoBehaviour {

	/// <summary>
	/// Root canvas, found by name in Awake, where most Position_1 paths start. If no active object
	/// named Canvas exists at Awake, this stays null and the first path through it throws.
	/// </summary>
	GameObject canvas;
	/// <summary>
	/// Second canvas, found in Awake, which holds windows and popups such as the nickname, reset,
	/// enhance and ranking windows. The Title_1 and Position_1 branches use it.
	/// </summary>
	GameObject Front_Canvas;

	List<GameWord> LangList = new List<GameWord>();
	/// <summary>
	/// Maps each ID string from the XML to its GameWord. LoadXML fills it once and GetText only
	/// reads it. A Hashtable returns null for an unknown key instead of throwing; in GetText that
	/// null leads to a NullReferenceException, which is caught there.
	/// </summary>
	Hashtable HS_Word = new Hashtable();
	// Use this for initialization

	public void Awake(){
		canvas = GameObject.Find ("Canvas");
		Front_Canvas = GameObject.Find ("Front_Canvas");
		LoadXML ();
	}

	/// <summary>
	/// Applies the stored language once per scene load. The scene name decides which labels are
	/// set.
	/// </summary>
	public void Start () {
		SetLanguage ();
	}

	/// <summary>
	/// Stores the new code and reapplies every label of the current scene at once. KO, EN and JP
	/// are the only codes GetText tells apart; any other value shows English. Only the labels that
	/// SetLanguage names are rewritten.
	/// </summary>
	public void ChangeLanguage(string Type){
		ObscuredPrefs.SetString ("Language", Type);
		SetLanguage ();
	}
	
	/// <summary>
	/// Fills HS_Word from the text asset. The expected shape is a root element named Word whose
	/// children are elements carrying ID, KO, EN and JP attributes. A second call would try to
	/// re-add IDs already present and throw ArgumentException on the first one.
	/// </summary>
	public void LoadXML(){
		// Resources.Load looks in the Resources folders for the asset path Lang/Lang, given
		// without an extension. If there is none it returns null, and the next use of txt.text
		// throws, leaving the table empty.
		TextAsset txt =(TextAsset)Resources.Load("Lang/Lang",typeof(TextAsset));
		System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
		// LoadXml parses the whole string at once. Malformed XML throws XmlException here, and
		// Awake stops before any row is stored.
		xmldoc.LoadXml(txt.text);
		// The indexer returns the first child element of the document named Word, so this is the
		// root only when the root element carries that name. Otherwise root is null and the loop
		// throws.
		System.Xml.XmlElement root = xmldoc["Word"];    
		
		// The foreach casts every child node to XmlElement. A comment or text node among the
		// children throws InvalidCastException and ends loading partway, though rows read before
		// it are kept.
		foreach( System.Xml.XmlElement item in root.ChildNodes )
		{
			GameWord MyItem = new GameWord();
			// GetAttribute returns an empty string for a missing attribute. A row without, for
			// example, JP stores an empty JP text, and GetText then returns empty for it instead
			// of falling back to another language.
			MyItem.ID = item.GetAttribute("ID");
			MyItem.KO = item.GetAttribute("KO");
			MyItem.EN = item.GetAttribute("EN");
			MyItem.JP = item.GetAttribute("JP");
			// Hashtable.Add throws ArgumentException when the ID is already present. Two rows with
			// the same ID therefore stop the load at the second one, and every row after it is
			// missing from the table.
			HS_Word.Add(MyItem.ID,MyItem);
		}
	}

	/// <summary>
	/// Returns the text for key Type in the language stored under Language. For an unknown key the
	/// lookup and cast give null, and reading a language field of null throws. The empty catch
	/// turns that, and any other exception here, into an empty string, so a caller cannot tell a
	/// missing key from an entry whose text is empty.
	/// </summary>
	public string GetText(string Type)
	{
		// Stays empty unless one of the cases completes, and it is what the method returns on any
		// failure.
		string Language = string.Empty;
		try{
			// The code is read on every call, not cached, so a ChangeLanguage takes effect on the
			// next lookup without reloading anything.
			switch(ObscuredPrefs.GetString("Language"))
			{
			case "KO":
				// Stored texts mark line breaks with the literal word nextline. Replace turns
				// every occurrence into a newline, so a stored AnextlineB becomes A, a line break,
				// then B. The match is case-sensitive, so NextLine is left as it is.
				Language = ((GameWord)HS_Word[Type]).KO.Replace("nextline","\n");
				break;
			case "EN":
				Language = ((GameWord)HS_Word[Type]).EN.Replace("nextline","\n");
				break;
			case "JP":
				Language = ((GameWord)HS_Word[Type]).JP.Replace("nextline","\n");
				break;
			// Any other stored code falls through to the English column. A null string in a C#
			// switch also lands here.
			default:
				Language = ((GameWord)HS_Word[Type]).EN.Replace("nextline","\n");
				break;
			}
		}catch{

		}
		return Language;
	}

	/// <summary>
	/// Writes translated text into the UI of the active scene, chosen by
	/// Application.loadedLevelName. Transform.Find also reaches inactive children, while
	/// GameObject.Find sees only active objects, so every starting object found by GameObject.Find
	/// must be active. Nothing here catches exceptions: one missing object on a path throws, and
	/// every later label in that branch keeps its previous text. Scene names without a case are
	/// left untouched.
	/// </summary>
	public void SetLanguage()
	{
		switch(Application.loadedLevelName){
			case "Title_1":
			// Title_1 mixes both kinds of lookup. The guide texts are found scene-wide, while the
			// two placeholders are reached under Front_Canvas, so Front_Canvas must have been
			// found in Awake.
			GameObject.Find("Text_Guide_Ear").GetComponent<Text>().text = GetText("title_use_earphone");
			Front_Canvas.transform.Find ("Input_Nickname_Window").Find ("InputField_Nickname").transform.Find ("Placeholder").GetComponent<Text>().text = GetText("new_179");
			Front_Canvas.transform.Find ("Input_Password_Window").Find ("InputField_Password").transform.Find ("Placeholder").GetComponent<Text>().text = GetText("new_180");
			GameObject.Find("Text_Guide_Save").GetComponent<Text>().text = GetText("title_use_data_save");
				// The Save and Load buttons are optional here. GameObject.Find returns null when a
				// button is absent or inactive, and the null check skips it instead of throwing.
				if(GameObject.Find("Button_Save") != null)GameObject.Find("Button_Save").transform.Find("Text").GetComponent<Text>().text = GetText("new_37");
				if(GameObject.Find("Button_Load") != null)GameObject.Find("Button_Load").transform.Find("Text").GetComponent<Text>().text = GetText("new_38");
			break;
			// No labels are written for Loading_1, the same outcome as for any scene name without
			// a case.
			case "Loading_1":
			break;
			case "Position_1":
			// This Korean-only step touches prefs and visibility before any label is set. When
			// avoiddung equals the empty string, First_Avoiddung_Popup is set to Y, but only while
			// it is itself still empty; otherwise the INSTALL child of the canvas is hidden. For
			// any other language neither pref is read or written, and INSTALL keeps its scene
			// state.
			if(ObscuredPrefs.GetString("Language").Equals("KO"))
			{
				if(ObscuredPrefs.GetString("avoiddung").Equals(string.Empty))
				{
					if(ObscuredPrefs.GetString("First_Avoiddung_Popup").Equals(string.Empty)){
						ObscuredPrefs.SetString("First_Avoiddung_Popup","Y");}
				}else{
					// SetActive(false) is the only visibility change made here. Nothing in this
					// class sets INSTALL active again, so later switching away from KO does not
					// bring it back.
					canvas.transform.Find("INSTALL").gameObject.SetActive (false);
				}
			}
			//position stage
			GameObject.Find ("Text_Stage_Title").GetComponent<Text>().text = GetText("position_stage_0") ;
			GameObject.Find ("Text_Button_Stage_Play_Control").GetComponent<Text>().text = GetText("position_stage_1");
			GameObject.Find ("Text_Button_Stage_Play_Auto").GetComponent<Text>().text = GetText("position_stage_2");
			GameObject.Find ("Text_Button_Stage_Play_Relay").GetComponent<Text>().text = GetText("new_64");
			GameObject.Find ("Text_Button_Stage_Play_Duo").GetComponent<Text>().text = GetText("new_78");
			GameObject.Find ("Text_Play_Type_Description_2").GetComponent<Text>().text = GetText("position_stage_4");
			//shop
			GameObject Shop_Medal = canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find ("Scroll_View_Shop_Medal")
				.transform.Find ("Viewport").Find ("Content").gameObject;
			GameObject Shop_Buff = canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find ("Scroll_View_Shop_Buff")
				.transform.Find ("Viewport").Find ("Content").gameObject;
			// The shop title and its five tab buttons all sit directly under the shop's Content
			// object, outside the scroll views.
			canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find("Text_Shop_Title").GetComponent<Text>().text = GetText("position_shop_0");
			canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find("Button_Shop_Medal").Find("Text_Button_Shop_Medal").GetComponent<Text>().text = GetText("position_shop_1");
			canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find("Button_Shop_Buff").Find("Text_Button_Shop_Buff").GetComponent<Text>().text = GetText("position_shop_2");
			canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find("Button_Shop_God").Find("Text_Button_Shop_God").GetComponent<Text>().text = GetText("position_shop_3");
			canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find("Button_Shop_Etc").Find("Text_Button_Shop_Etc").GetComponent<Text>().text = GetText("position_shop_4");
			canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find("Button_Shop_Package").Find("Text_Button_Shop_Package").GetComponent<Text>().text = GetText("new_103");
			// Medal shop rows take consecutive keys in pairs, description first and then price.
			// Event_1 uses position_shop_5 and 6, Event_2 uses 7 and 8, and so on up to Gem_5 with
			// 29 and 30.
			Shop_Medal.transform.Find("Event_1").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_5");
			Shop_Medal.transform.Find("Event_1").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_6");
			Shop_Medal.transform.Find("Event_2").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_7");
			Shop_Medal.transform.Find("Event_2").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_8");
			Shop_Medal.transform.Find("Medal_1").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_9");
			Shop_Medal.transform.Find("Medal_1").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_10");
			Shop_Medal.transform.Find("Medal_2").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_11");
			Shop_Medal.transform.Find("Medal_2").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_12");
			Shop_Medal.transform.Find("Medal_3").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_13");
			Shop_Medal.transform.Find("Medal_3").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_14");
			Shop_Medal.transform.Find("Medal_4").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_15");
			Shop_Medal.transform.Find("Medal_4").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_16");
			Shop_Medal.transform.Find("Medal_5").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_17");
			Shop_Medal.transform.Find("Medal_5").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_18");
			Shop_Medal.transform.Find("Medal_6").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_19");
			Shop_Medal.transform.Find("Medal_6").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_20");
			Shop_Medal.transform.Find("Gem_1").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_21");
			Shop_Medal.transform.Find("Gem_1").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_22");
			Shop_Medal.transform.Find("Gem_2").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_23");
			Shop_Medal.transform.Find("Gem_2").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_24");
			Shop_Medal.transform.Find("Gem_3").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_25");
			Shop_Medal.transform.Find("Gem_3").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_26");
			Shop_Medal.transform.Find("Gem_4").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_27");
			Shop_Medal.transform.Find("Gem_4").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_28");
			Shop_Medal.transform.Find("Gem_5").Find("Text_Desc").GetComponent<Text>().text = GetText("position_shop_29");
			Shop_Medal.transform.Find("Gem_5").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_30");
			// Every child of the buff content gets the same key, new_44, so entries added to that
			// scroll view are covered without code changes. Each child must have a Text_Desc
			// child, or the loop throws and the rest of the branch is skipped.
			for(int IN = 0; IN < Shop_Buff.transform.GetChildCount(); IN++)
			{
				Shop_Buff.transform.GetChild (IN).Find ("Text_Desc").GetComponent<Text>().text = GetText ("new_44");
			}
			// The god-card shop has a back and a front face. Both are reached directly under
			// Scroll_View_Shop_God, not through a Viewport and Content pair like the other shop
			// views.
			GameObject Shop_God = canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find ("Scroll_View_Shop_God")
				.transform.Find ("God_Card_Back").gameObject;
			Shop_God.transform.Find("Text_God_Card_Back_1").GetComponent<Text>().text = GetText("position_shop_31");
			Shop_God.transform.Find("Text_God_Card_Back_2").GetComponent<Text>().text = GetText("position_shop_32");
			Shop_God.transform.Find ("Button_Buy_God").Find ("Text_Button_Buy_God").GetComponent<Text> ().text = GetText ("position_shop_33");
			Shop_God.transform.Find ("Back_Text_God_Price").GetComponent<Text> ().text = GetText ("position_shop_34");

			GameObject Shop_God2 = canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find ("Scroll_View_Shop_God")
				.transform.Find ("God_Card_Front").gameObject;
			Shop_God2.transform.Find ("Text_Desc_1").GetComponent<Text>().text = GetText("position_shop_35");
			Shop_God2.transform.Find ("Text_Desc_2").GetComponent<Text>().text = GetText("position_shop_36");
			Shop_God2.transform.Find ("Button_Buy_God_Continue").Find ("Text_Button_Buy_God_Continue").GetComponent<Text> ().text = GetText ("position_shop_37");
			Shop_God2.transform.Find ("Front_Text_Price").GetComponent<Text> ().text = GetText ("position_shop_38");

			GameObject Shop_Etc = canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find ("Scroll_View_Shop_Etc")
				.transform.Find ("Viewport").Find ("Content").gameObject;
			// The etc. shop has two entries, No_Ad and Ad_Medal_Buff. Each gets two description
			// texts and one extra text named after the entry, keyed position_shop_39 to 44 in
			// order.
			Shop_Etc.transform.Find ("No_Ad").transform.Find ("Text_Desc_1").GetComponent<Text> ().text = GetText ("position_shop_39");
			Shop_Etc.transform.Find ("No_Ad").transform.Find ("Text_Desc_2").GetComponent<Text> ().text = GetText ("position_shop_40");
			Shop_Etc.transform.Find ("No_Ad").transform.Find ("No_Ad_Text_Desc").GetComponent<Text> ().text = GetText ("position_shop_41");
			Shop_Etc.transform.Find ("Ad_Medal_Buff").transform.Find ("Text_Desc_1").GetComponent<Text> ().text = GetText ("position_shop_42");
			Shop_Etc.transform.Find ("Ad_Medal_Buff").transform.Find ("Text_Desc_2").GetComponent<Text> ().text = GetText ("position_shop_43");
			Shop_Etc.transform.Find ("Ad_Medal_Buff").transform.Find ("Ad_Medal_Buff_Text_Desc").GetComponent<Text> ().text = GetText ("position_shop_44");
			
			// Each package row has its own description key, but all ten share the price key
			// new_102, so one XML entry sets the price label of every package.
			GameObject Shop_Package = canvas.transform.Find ("Shop").Find ("Viewport").Find ("Content").Find ("Scroll_View_Shop_Package")
				.transform.Find ("Viewport").Find ("Content").gameObject;
				Shop_Package.transform.Find("Gunner_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_87");
			Shop_Package.transform.Find("Gunner_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("Sniper_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_88");
			Shop_Package.transform.Find("Sniper_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("Shotgunner_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_89");
			Shop_Package.transform.Find("Shotgunner_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("AirStriker_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_105");
			Shop_Package.transform.Find("AirStriker_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("Archer_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_112");
			Shop_Package.transform.Find("Archer_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("RedArcher_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_106");
			Shop_Package.transform.Find("RedArcher_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("Sworder_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_138");
			Shop_Package.transform.Find("Sworder_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("BigSworder_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_139");
			Shop_Package.transform.Find("BigSworder_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("Sickler_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_140");
			Shop_Package.transform.Find("Sickler_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
				Shop_Package.transform.Find("Axer_Package").Find("Text_Desc").GetComponent<Text>().text = GetText("new_141");
			Shop_Package.transform.Find("Axer_Package").Find("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");

			//boss
			GameObject Boss = canvas.transform.Find ("Boss").gameObject;
			// The boss panel has only a title and a description, reached under the root canvas.
			Boss.transform.Find ("Text_Title").GetComponent<Text>().text = GetText("position_boss_0");
			Boss.transform.Find ("Text_Description").GetComponent<Text>().text = GetText("position_boss_1");
			//levelup
			GameObject Levelup_Canvas = canvas.transform.Find ("Levelup").gameObject;
			// The detail blocks for each unit type sit under this content object. Each block is a
			// set of named stat labels, and each label must exist for the line that sets it.
			GameObject Scroll_Detail_Level = Levelup_Canvas.transform.Find ("Scroll_Detail_Level")
				.Find ("Viewport").Find ("Content").gameObject;

			// The reset window is found here but filled only near the end of the branch, after the
			// level details. If the window is missing, this line throws before any level label is
			// set.
			GameObject Reset_Window = Front_Canvas.transform.Find("Reset_Confirm_Window").gameObject;

			Levelup_Canvas.transform.Find ("UPGRADE").GetComponent<Text>().text = GetText("position_level_1");
			Levelup_Canvas.transform.Find ("Text_Baby_Boss").GetComponent<Text>().text = GetText("position_level_2");
			Levelup_Canvas.transform.Find ("Star_Grade").Find("Text_Grade").GetComponent<Text>().text = GetText("position_level_3");//Use
			Levelup_Canvas.transform.Find("Button_RESET").Find("Text_Button_RESET").GetComponent<Text>().text = GetText("position_level_4");
			// Stat labels repeat across unit types and share keys. Every Detail_ block uses
			// position_level_5 for HP and 6 for MOVE_SPEED, and 7 for JUMP_HEIGHT where that label
			// exists, so one XML entry renames that stat everywhere. POWER keys vary more: Gunner
			// and Sniper share position_level_12, while Turreter uses 13 and Bomber 15.
			Scroll_Detail_Level.transform.Find ("Detail_Defender").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Defender").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Defender").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Defender").Find ("SHIELD_HP").GetComponent<Text>().text = GetText("position_level_8");
			Scroll_Detail_Level.transform.Find ("Detail_Defender").Find ("SHIELD_SIZE").GetComponent<Text>().text = GetText("position_level_9");
			Scroll_Detail_Level.transform.Find ("Detail_Defender").Find ("KNOCKBACK").GetComponent<Text>().text = GetText("position_level_10");
			
			Scroll_Detail_Level.transform.Find ("Detail_Gunner").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Gunner").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Gunner").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Gunner").Find ("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
			Scroll_Detail_Level.transform.Find ("Detail_Gunner").Find ("POWER").GetComponent<Text>().text = GetText("position_level_12");
			
			Scroll_Detail_Level.transform.Find ("Detail_Sniper").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Sniper").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Sniper").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Sniper").Find ("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
			Scroll_Detail_Level.transform.Find ("Detail_Sniper").Find ("POWER").GetComponent<Text>().text = GetText("position_level_12");
			
			// Turreter has no JUMP_HEIGHT label, so only four labels are set for it.
			Scroll_Detail_Level.transform.Find ("Detail_Turreter").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Turreter").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Turreter").Find ("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
			Scroll_Detail_Level.transform.Find ("Detail_Turreter").Find ("POWER").GetComponent<Text>().text = GetText("position_level_13");
			
			Scroll_Detail_Level.transform.Find ("Detail_Bomber").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Bomber").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Bomber").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Bomber").Find ("BOMB_COUNT").GetComponent<Text>().text = GetText("position_level_14");
			Scroll_Detail_Level.transform.Find ("Detail_Bomber").Find ("POWER").GetComponent<Text>().text = GetText("position_level_15");
			Scroll_Detail_Level.transform.Find ("Detail_Bomber").Find ("RANGE").GetComponent<Text>().text = GetText("position_level_16");
			Scroll_Detail_Level.transform.Find ("Detail_Bomber").Find ("BOMB_SIZE").GetComponent<Text>().text = GetText("position_level_17");
			
			Scroll_Detail_Level.transform.Find ("Detail_Sworder").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Sworder").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Sworder").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Sworder").Find ("POWER").GetComponent<Text>().text = GetText("position_level_18");
			Scroll_Detail_Level.transform.Find ("Detail_Sworder").Find ("SWORD_HP").GetComponent<Text>().text = GetText("position_level_19");
			Scroll_Detail_Level.transform.Find ("Detail_Sworder").Find ("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_20");

			Scroll_Detail_Level.transform.Find ("Detail_Shotgunner").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Shotgunner").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Shotgunner").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Shotgunner").Find ("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
			Scroll_Detail_Level.transform.Find ("Detail_Shotgunner").Find ("POWER").GetComponent<Text>().text = GetText("position_level_21");

			// AirStriker reuses position_level_10, the Defender's knockback key. For bullet count
			// and power it takes its own keys 22 and 23 instead of the Gunner's 11 and 12.
			Scroll_Detail_Level.transform.Find ("Detail_AirStriker").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_AirStriker").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_AirStriker").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_AirStriker").Find ("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_22");
			Scroll_Detail_Level.transform.Find ("Detail_AirStriker").Find ("POWER").GetComponent<Text>().text = GetText("position_level_23");
			Scroll_Detail_Level.transform.Find ("Detail_AirStriker").Find ("KNOCKBACK").GetComponent<Text>().text = GetText("position_level_10");

			Scroll_Detail_Level.transform.Find ("Detail_Archer").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Archer").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Archer").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Archer").Find ("ARROW_COUNT").GetComponent<Text>().text = GetText("position_level_24");
			Scroll_Detail_Level.transform.Find ("Detail_Archer").Find ("POWER").GetComponent<Text>().text = GetText("position_level_25");

			Scroll_Detail_Level.transform.Find ("Detail_RedArcher").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_RedArcher").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_RedArcher").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_RedArcher").Find ("ARROW_COUNT").GetComponent<Text>().text = GetText("position_level_24");
			Scroll_Detail_Level.transform.Find ("Detail_RedArcher").Find ("POWER").GetComponent<Text>().text = GetText("position_level_38");
			
			Scroll_Detail_Level.transform.Find ("Detail_BigSworder").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_BigSworder").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_BigSworder").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_BigSworder").Find ("POWER").GetComponent<Text>().text = GetText("position_level_26");
			Scroll_Detail_Level.transform.Find ("Detail_BigSworder").Find ("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_27");

			// GunSworder mixes two groups of keys. It takes sword keys 28 and 29, plus the gun
			// keys 12 and 11 that Gunner uses for power and bullet count. Here key 12 goes on
			// SHOT_POWER, not on POWER.
			Scroll_Detail_Level.transform.Find ("Detail_GunSworder").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_GunSworder").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_GunSworder").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_GunSworder").Find ("POWER").GetComponent<Text>().text = GetText("position_level_28");
			Scroll_Detail_Level.transform.Find ("Detail_GunSworder").Find ("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_29");
			Scroll_Detail_Level.transform.Find ("Detail_GunSworder").Find ("SHOT_POWER").GetComponent<Text>().text = GetText("position_level_12");
			Scroll_Detail_Level.transform.Find ("Detail_GunSworder").Find ("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");

			Scroll_Detail_Level.transform.Find ("Detail_Sickler").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Sickler").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Sickler").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Sickler").Find ("POWER").GetComponent<Text>().text = GetText("position_level_30");
			Scroll_Detail_Level.transform.Find ("Detail_Sickler").Find ("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_31");
			// Sickler and Axer both use position_level_34 for RAGE_SPEED. Their SWORD_SIZE labels
			// take their own keys, 31 and 33.
			Scroll_Detail_Level.transform.Find ("Detail_Sickler").Find ("RAGE_SPEED").GetComponent<Text>().text = GetText("position_level_34");

			Scroll_Detail_Level.transform.Find ("Detail_Axer").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Axer").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Axer").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Axer").Find ("POWER").GetComponent<Text>().text = GetText("position_level_32");
			Scroll_Detail_Level.transform.Find ("Detail_Axer").Find ("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_33");
			Scroll_Detail_Level.transform.Find ("Detail_Axer").Find ("RAGE_SPEED").GetComponent<Text>().text = GetText("position_level_34");

			// Wizard and Icer share all six keys, including position_level_35 for POWER. Ninja and
			// Hunter share new_5 for POWER. All four, and Buffer too, use 36 for mana regeneration
			// speed and 37 for MP.
			Scroll_Detail_Level.transform.Find ("Detail_Wizard").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Wizard").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Wizard").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Wizard").Find ("POWER").GetComponent<Text>().text = GetText("position_level_35");
			Scroll_Detail_Level.transform.Find ("Detail_Wizard").Find ("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
			Scroll_Detail_Level.transform.Find ("Detail_Wizard").Find ("MP").GetComponent<Text>().text = GetText("position_level_37");

			Scroll_Detail_Level.transform.Find ("Detail_Icer").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Icer").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Icer").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Icer").Find ("POWER").GetComponent<Text>().text = GetText("position_level_35");
			Scroll_Detail_Level.transform.Find ("Detail_Icer").Find ("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
			Scroll_Detail_Level.transform.Find ("Detail_Icer").Find ("MP").GetComponent<Text>().text = GetText("position_level_37");

			Scroll_Detail_Level.transform.Find ("Detail_Ninja").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Ninja").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Ninja").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Ninja").Find ("POWER").GetComponent<Text>().text = GetText("new_5");
			Scroll_Detail_Level.transform.Find ("Detail_Ninja").Find ("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
			Scroll_Detail_Level.transform.Find ("Detail_Ninja").Find ("MP").GetComponent<Text>().text = GetText("position_level_37");

			Scroll_Detail_Level.transform.Find ("Detail_Hunter").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Hunter").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Hunter").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			Scroll_Detail_Level.transform.Find ("Detail_Hunter").Find ("POWER").GetComponent<Text>().text = GetText("new_5");
			Scroll_Detail_Level.transform.Find ("Detail_Hunter").Find ("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
			Scroll_Detail_Level.transform.Find ("Detail_Hunter").Find ("MP").GetComponent<Text>().text = GetText("position_level_37");

			Scroll_Detail_Level.transform.Find ("Detail_Buffer").Find ("HP").GetComponent<Text>().text = GetText("position_level_5");
			Scroll_Detail_Level.transform.Find ("Detail_Buffer").Find ("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
			Scroll_Detail_Level.transform.Find ("Detail_Buffer").Find ("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
			// Buffer is the only block among the mana users with a SWORD_SIZE label, keyed
			// new_166.
			Scroll_Detail_Level.transform.Find ("Detail_Buffer").Find ("POWER").GetComponent<Text>().text = GetText("new_148");
			Scroll_Detail_Level.transform.Find ("Detail_Buffer").Find ("SWORD_SIZE").GetComponent<Text>().text = GetText("new_166");
			Scroll_Detail_Level.transform.Find ("Detail_Buffer").Find ("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
			Scroll_Detail_Level.transform.Find ("Detail_Buffer").Find ("MP").GetComponent<Text>().text = GetText("position_level_37");

			// Text_Descript_2 takes new_47, the same key as the enhance window's Cancel button, so
			// both labels change together.
			Reset_Window.transform.Find ("Text_First").GetComponent<Text>().text = GetText ("new_53");
			Reset_Window.transform.Find ("Text_Second").GetComponent<Text>().text = GetText ("new_54");
			Reset_Window.transform.Find ("Text_Descript_1").GetComponent<Text>().text = GetText ("new_55");
			Reset_Window.transform.Find ("Text_Descript_2").GetComponent<Text>().text = GetText ("new_47");
			//position
			GameObject position = canvas.transform.Find ("Position").Find ("Scroll_Detail_Position").Find ("Viewport").Find ("Content").gameObject;
			position.transform.Find ("DEFENCE_POSITION").GetComponent<Text>().text = GetText("position_position_0");
			position.transform.Find ("FIRST_LINE").GetComponent<Text>().text = GetText("position_position_1");
			position.transform.Find ("SECOND_LINE").GetComponent<Text>().text = GetText("position_position_2");
			position.transform.Find ("LAST_LINE").GetComponent<Text>().text = GetText("position_position_3");

			GameObject Main_Menu = canvas.transform.Find ("Position").Find ("Scroll_Detail_Position").Find ("Main_Menu_Button").gameObject;
			Main_Menu.transform.Find("Button_Boss").Find("Text").GetComponent<Text>().text = GetText("position_position_5");
			Main_Menu.transform.Find("Button_Baby").Find("Text").GetComponent<Text>().text = GetText("position_position_6");
			Main_Menu.transform.Find("Button_Upgrade").Find("Text").GetComponent<Text>().text = GetText("position_position_7");
			Main_Menu.transform.Find("Button_Enhance").Find("Text").GetComponent<Text>().text = GetText("position_position_8");
			Main_Menu.transform.Find("Button_God").Find("Text").GetComponent<Text>().text = GetText("position_position_9");
			Main_Menu.transform.Find("Button_Shop").Find("Text").GetComponent<Text>().text = GetText("position_position_10");
			Main_Menu.transform.Find("Button_Tuto").Find("Text").GetComponent<Text>().text = GetText("position_position_11");

			// The ranking popup title and body are reached under Front_Canvas.
			Front_Canvas.transform.Find("Popup_Ranking").Find("Popup_Text_Title").GetComponent<Text>().text = GetText("new_190");
			Front_Canvas.transform.Find("Popup_Ranking").Find("Popup_Text").GetComponent<Text>().text = GetText("new_191");

			//enhance
			GameObject enhance = canvas.transform.Find ("Enhance").gameObject;
			// The enhance panel's own labels are under the root canvas, while its info, reward and
			// confirm windows are under Front_Canvas. Both halves must exist for this part to
			// finish.
			GameObject Detail_Enhance_Window = Front_Canvas.transform.Find ("Weapon_Info").gameObject;
			GameObject Get_Enhance_Window = Front_Canvas.transform.Find ("Weapon_Get_Info").gameObject;
			Detail_Enhance_Window.transform.Find ("Text_Enhance_Grade_Normal").GetComponent<Text>().text = GetText ("new_161");
			// position_enhance_3 also names the POWER bar in Slime_Info, so the two labels always
			// show the same text.
			Detail_Enhance_Window.transform.Find ("Text_Damage_Normal").GetComponent<Text>().text = GetText("position_enhance_3");
			Get_Enhance_Window.transform.Find ("Text_1").GetComponent<Text>().text = GetText("new_158");
			Get_Enhance_Window.transform.Find ("Text_2").GetComponent<Text>().text = GetText("new_159");
			Get_Enhance_Window.transform.Find ("Check_Button").Find ("Text_Check").GetComponent<Text>().text = GetText("new_160");
			enhance.transform.Find ("Button_Enhance").Find("Text").GetComponent<Text>().text = GetText("position_enhance_0");
			enhance.transform.Find ("UPGRADE").GetComponent<Text>().text = GetText("position_enhance_1");

			GameObject Enhance_Window = Front_Canvas.transform.Find ("Enhance_Confirm_Window").gameObject;
			// The Cancel label uses new_47, the key the reset window's second description also
			// uses.
			Enhance_Window.transform.Find ("Ok").transform.Find ("Text").GetComponent<Text> ().text = GetText ("new_46");
			Enhance_Window.transform.Find ("Cancel").transform.Find ("Text").GetComponent<Text> ().text = GetText ("new_47");
			Enhance_Window.transform.Find ("Text_1").GetComponent<Text>().text = GetText ("new_48");
			Enhance_Window.transform.Find ("Text_3").GetComponent<Text>().text = GetText ("new_49");
			Enhance_Window.transform.Find ("Toggle_Auto_Enhance").Find ("Label").GetComponent<Text>().text = GetText ("new_50");
			// The Have and Cost labels get a space and a colon appended after the looked-up text,
			// so a stored Cost becomes Cost :. If the key is missing, GetText returns empty and
			// the label reads just a space and a colon.
			Enhance_Window.transform.Find ("Have").Find("Text_Have").GetComponent<Text>().text = GetText ("new_51")+" :";
			Enhance_Window.transform.Find ("Cost").Find("Text_Cost").GetComponent<Text>().text = GetText ("new_52")+" :";
			//baby
			GameObject Baby = canvas.transform.Find ("Baby").gameObject;
			Baby.transform.Find ("Text_Title").GetComponent<Text>().text = GetText("position_baby_0");
			Baby.transform.Find ("Text_Description").GetComponent<Text>().text = GetText("position_baby_1");

			// The badge label in the god panel reuses stage_result_6, the key that the Stage_1
			// relics result label also uses.
			GameObject God_Canvas = canvas.transform.Find ("God").Find ("Scroll_Detail_God").Find ("Viewport").Find ("Content_Detail_God").gameObject;
			God_Canvas.transform.Find ("Exp").Find ("Text_Exp_Title").GetComponent<Text>().text = GetText("position_god_0");
			God_Canvas.transform.Find ("Slime_Buff").Find ("Badge").Find ("Text_Badge").GetComponent<Text>().text = GetText("stage_result_6");
			God_Canvas.transform.Find ("Slime_Buff").Find ("God_Item").Find ("Text_God_Item").GetComponent<Text>().text = GetText("new_60");

			GameObject Slime_Info = Front_Canvas.transform.Find ("Slime_Info").gameObject;
			// Slime_Info reuses stat keys from elsewhere: position_god_0 for the exp title,
			// position_level_5 for HP and position_enhance_3 for POWER. SPEED and the two attack
			// bars take their own keys, new_39 to new_41.
			Slime_Info.transform.Find ("Icon_Slime").Find ("Slime_Exp").Find ("Text_Exp_Title").GetComponent<Text>().text = GetText("position_god_0");
			Slime_Info.transform.Find ("HP").Find ("Text_Bar_Name").GetComponent<Text>().text = GetText("position_level_5");
			Slime_Info.transform.Find ("SPEED").Find ("Text_Bar_Name").GetComponent<Text>().text = GetText("new_39");
			Slime_Info.transform.Find ("POWER").Find ("Text_Bar_Name").GetComponent<Text>().text = GetText("position_enhance_3");
			Slime_Info.transform.Find ("ATTACK_SPEED").Find ("Text_Bar_Name").GetComponent<Text>().text = GetText("new_40");
			Slime_Info.transform.Find ("ATTACK_RANGE").Find ("Text_Bar_Name").GetComponent<Text>().text = GetText("new_41");
			Slime_Info.transform.Find ("Text_Slime_Skill").GetComponent<Text>().text = GetText("new_42");
			Slime_Info.transform.Find ("Text_Slime_Mission").GetComponent<Text>().text = GetText("new_43");
							break;
			// Stage_1 sets the pause menu, the guide buttons, the defence-line walls and the
			// result screen. Each group is rooted at an object found by GameObject.Find, so
			// Menu_Canvas, Middle_Canvas, Denfence_Line and Mission_Completed must be active when
			// SetLanguage runs. The children below them may be inactive.
			case "Stage_1":
			// The child name Screen_Puase_Menu must match the hierarchy spelling exactly, or every
			// pause label below throws.
			GameObject Screen_Menu_Pause = GameObject.Find("Menu_Canvas").transform.Find("Screen_Puase_Menu").gameObject;
			// The pause menu's seventeen labels take stage_pause_1 to stage_pause_17 in order. The
			// two toggles after them take new_56 and new_109.
			Screen_Menu_Pause.transform.Find("Button_Restart").Find("Text").GetComponent<Text>().text = GetText("stage_pause_1");
			Screen_Menu_Pause.transform.Find("Button_Resume").Find("Text").GetComponent<Text>().text = GetText("stage_pause_2");
			Screen_Menu_Pause.transform.Find("Button_Position").Find("Text").GetComponent<Text>().text = GetText("stage_pause_3");
			Screen_Menu_Pause.transform.Find("Button_Menu").Find("Text").GetComponent<Text>().text = GetText("stage_pause_4");
			Screen_Menu_Pause.transform.Find("Button_Vibrate").Find("Text").GetComponent<Text>().text = GetText("stage_pause_5");
			Screen_Menu_Pause.transform.Find("Text_Pause").GetComponent<Text>().text = GetText("stage_pause_6");
			Screen_Menu_Pause.transform.Find("Button_Master_Audio").Find("Text").GetComponent<Text>().text = GetText("stage_pause_7");
			Screen_Menu_Pause.transform.Find("Button_Music_Next").Find("Text").GetComponent<Text>().text = GetText("stage_pause_8");
			Screen_Menu_Pause.transform.Find("Button_Music_Prev").Find("Text").GetComponent<Text>().text = GetText("stage_pause_9");
			Screen_Menu_Pause.transform.Find("Button_Google_Login").Find("Text").GetComponent<Text>().text = GetText("stage_pause_10");
			Screen_Menu_Pause.transform.Find("Button_Google_Rank").Find("Text").GetComponent<Text>().text = GetText("stage_pause_11");
			Screen_Menu_Pause.transform.Find("Button_Google_Achiev").Find("Text").GetComponent<Text>().text = GetText("stage_pause_12");
			Screen_Menu_Pause.transform.Find("Button_Google_Save").Find("Text").GetComponent<Text>().text = GetText("stage_pause_13");
			Screen_Menu_Pause.transform.Find("Button_Google_Share").Find("Text").GetComponent<Text>().text = GetText("stage_pause_14");
			Screen_Menu_Pause.transform.Find("Button_Google_Review").Find("Text").GetComponent<Text>().text = GetText("stage_pause_15");
			Screen_Menu_Pause.transform.Find("Slider_Audio_Volume").Find("Text").GetComponent<Text>().text = GetText("stage_pause_16");
			Screen_Menu_Pause.transform.Find("Button_Ad_Button").Find("Text").GetComponent<Text>().text = GetText("stage_pause_17");
			Screen_Menu_Pause.transform.Find("Toggle_Effect").Find("Label").GetComponent<Text>().text = GetText ("new_56");
			Screen_Menu_Pause.transform.Find("Toggle_Vibe").Find("Label").GetComponent<Text>().text = GetText("new_109");

			// Middle_Canvas is a local variable, not cached in Awake like the other canvases, so
			// it is looked up again on each call.
			GameObject Middle_canvas = GameObject.Find("Middle_Canvas");
			GameObject Button_Guild_Window = Middle_canvas.transform.Find("Button_Guide_Window").gameObject;
			// Each guide button pairs its index with a key: Button_Description_n gets
			// stage_guide_n, for n from 0 to 12.
			Button_Guild_Window.transform.Find("Button_Description_0").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_0");
			Button_Guild_Window.transform.Find("Button_Description_1").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_1");
			Button_Guild_Window.transform.Find("Button_Description_2").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_2");
			Button_Guild_Window.transform.Find("Button_Description_3").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_3");
			Button_Guild_Window.transform.Find("Button_Description_4").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_4");
			Button_Guild_Window.transform.Find("Button_Description_5").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_5");
			Button_Guild_Window.transform.Find("Button_Description_6").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_6");
			Button_Guild_Window.transform.Find("Button_Description_7").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_7");
			Button_Guild_Window.transform.Find("Button_Description_8").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_8");
			Button_Guild_Window.transform.Find("Button_Description_9").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_9");
			Button_Guild_Window.transform.Find("Button_Description_10").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_10");
			Button_Guild_Window.transform.Find("Button_Description_11").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_11");
			Button_Guild_Window.transform.Find("Button_Description_12").transform.Find("Text").GetComponent<Text>().text = GetText("stage_guide_12");

			// The name Denfence_Line must match the scene spelling exactly. The three walls get
			// new_57, new_58 and new_59 in order.
			GameObject Defence_Line = GameObject.Find ("Denfence_Line");
			Defence_Line.transform.Find ("Wall_Line_1").Find ("Text_Defence_Line").GetComponent<Text> ().text = GetText ("new_57");
			Defence_Line.transform.Find ("Wall_Line_2").Find ("Text_Defence_Line").GetComponent<Text> ().text = GetText ("new_58");
			Defence_Line.transform.Find ("Wall_Line_3").Find ("Text_Defence_Line").GetComponent<Text> ().text = GetText ("new_59");

			GameObject Mission_Completed = GameObject.Find("Mission_Completed");
			// The seven normal-result labels take stage_result_0 to stage_result_6 in order.
			Mission_Completed.transform.Find("Result_MedalAndExp").Find("Text_Normal").GetComponent<Text> ().text = GetText("stage_result_0");
			Mission_Completed.transform.Find("Result_MedalAndExp").Find("Text_Normal_Star").GetComponent<Text> ().text = GetText("stage_result_1");
			Mission_Completed.transform.Find("Result_MedalAndExp").Find("Text_Normal_Medal").GetComponent<Text> ().text = GetText("stage_result_2");
			Mission_Completed.transform.Find("Result_MedalAndExp").Find("Text_Normal_Exp").GetComponent<Text> ().text = GetText("stage_result_3");
			Mission_Completed.transform.Find("Result_MedalAndExp").Find("Text_Normal_Item").GetComponent<Text> ().text = GetText("stage_result_4");
			Mission_Completed.transform.Find("Result_MedalAndExp").Find("Text_Normal_God").GetComponent<Text> ().text = GetText("stage_result_5");
			Mission_Completed.transform.Find("Result_MedalAndExp").Find("Text_Normal_Relics").GetComponent<Text>().text = GetText("stage_result_6");
			Mission_Completed.transform.Find("Result_God").Find("God_Exp").Find("Text_Exp_Title").GetComponent<Text> ().text = GetText ("position_god_0");
			Mission_Completed.transform.Find ("Text_Rank_1").GetComponent<Text> ().text = GetText ("new_79");
			Mission_Completed.transform.Find ("Text_Rank_2").GetComponent<Text> ().text = GetText ("new_80");

			// The result screen holds slime slots named Buff_Slime_1 to Buff_Slime_6. Adding 1
			// maps the loop index 0 to 5 onto those names, so i = 0 reaches Buff_Slime_1. Every
			// slot's exp title gets the same position_god_0 text. A seventh slot stays
			// untranslated unless the bound 6 changes, and a missing slot throws partway through.
			for (int i = 0; i < 6; i++) {
				Mission_Completed.transform.Find("Result_Slime").Find("Buff_Slime_"+(i+1)).Find("Slime_Exp").Find("Text_Exp_Title").GetComponent<Text> ().text = GetText ("position_god_0");
			}
			break;
		}
	}
}

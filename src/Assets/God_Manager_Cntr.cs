/*
 * Drives the god selection screen. Awake caches scene objects and builds a name-to-clip table of
 * voice lines, and Start restores the saved god choice and sets the page buttons. The class list
 * is split across five content pages; NextPage_God and PrevPage_God step through them by calling
 * ViewGodPage, which owns the God_Page counter and the visibility of the left and right buttons.
 * SelectPortrait stores a new choice in ObscuredPrefs, slides the portrait sprites with DOTween,
 * then calls ViewGodInfo. The static GetGodExp works only on ObscuredPrefs: it adds stage
 * experience to the selected god and raises its level by at most one per call.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;


public partial class God_Manager_Cntr : MonoBehaviour {

	//사운드
	public AudioClip God_Voice_0_1;
	/// <summary>
	/// Voice clips for gods 0 to 60. Awake copies each one into HS_God_Voice under its own field
	/// name.
	/// </summary>
	public AudioClip God_Voice_1_1;
	public AudioClip God_Voice_2_1;
	public AudioClip God_Voice_3_1;
	public AudioClip God_Voice_4_1;
	public AudioClip God_Voice_5_1;
	public AudioClip God_Voice_6_1;
	public AudioClip God_Voice_7_1;
	public AudioClip God_Voice_8_1;
	public AudioClip God_Voice_9_1;
	public AudioClip God_Voice_10_1;
	public AudioClip God_Voice_11_1;
	public AudioClip God_Voice_12_1;
	public AudioClip God_Voice_13_1;
	public AudioClip God_Voice_14_1;
	public AudioClip God_Voice_15_1;
	public AudioClip God_Voice_16_1;
	public AudioClip God_Voice_17_1;
	public AudioClip God_Voice_18_1;
	public AudioClip God_Voice_19_1;
	public AudioClip God_Voice_20_1;
	public AudioClip God_Voice_21_1;
	public AudioClip God_Voice_22_1;
	public AudioClip God_Voice_23_1;
	public AudioClip God_Voice_24_1;
	public AudioClip God_Voice_25_1;
	public AudioClip God_Voice_26_1;
	public AudioClip God_Voice_27_1;
	public AudioClip God_Voice_28_1;
	public AudioClip God_Voice_29_1;
	public AudioClip God_Voice_30_1;
	public AudioClip God_Voice_31_1;
	public AudioClip God_Voice_32_1;
	public AudioClip God_Voice_33_1;
	public AudioClip God_Voice_34_1;
	public AudioClip God_Voice_35_1;
	public AudioClip God_Voice_36_1;
	public AudioClip God_Voice_37_1;
	public AudioClip God_Voice_38_1;
	public AudioClip God_Voice_39_1;
	public AudioClip God_Voice_40_1;
	public AudioClip God_Voice_41_1;
	public AudioClip God_Voice_42_1;
	public AudioClip God_Voice_43_1;
	public AudioClip God_Voice_44_1;
	public AudioClip God_Voice_45_1;
	public AudioClip God_Voice_46_1;
	public AudioClip God_Voice_47_1;
	public AudioClip God_Voice_48_1;
	public AudioClip God_Voice_49_1;
	public AudioClip God_Voice_50_1;
	public AudioClip God_Voice_51_1;
	public AudioClip God_Voice_52_1;
	public AudioClip God_Voice_53_1;
	public AudioClip God_Voice_54_1;
	public AudioClip God_Voice_55_1;
	public AudioClip God_Voice_56_1;
	public AudioClip God_Voice_57_1;
	public AudioClip God_Voice_58_1;
	public AudioClip God_Voice_59_1;
	public AudioClip God_Voice_60_1;

	//Hash Map Sprite--------
	public Sprite Sprite_God_Icon_0;
	/// <summary>
	/// Icon sprites for gods 0 to 60, one per god number.
	/// </summary>
	public Sprite Sprite_God_Icon_1;
	public Sprite Sprite_God_Icon_2;
	public Sprite Sprite_God_Icon_3;
	public Sprite Sprite_God_Icon_4;
	public Sprite Sprite_God_Icon_5;
	public Sprite Sprite_God_Icon_6;
	public Sprite Sprite_God_Icon_7;
	public Sprite Sprite_God_Icon_8;
	public Sprite Sprite_God_Icon_9;
	public Sprite Sprite_God_Icon_10;
	public Sprite Sprite_God_Icon_11;
	public Sprite Sprite_God_Icon_12;
	public Sprite Sprite_God_Icon_13;
	public Sprite Sprite_God_Icon_14;
	public Sprite Sprite_God_Icon_15;
	public Sprite Sprite_God_Icon_16;
	public Sprite Sprite_God_Icon_17;
	public Sprite Sprite_God_Icon_18;
	public Sprite Sprite_God_Icon_19;
	public Sprite Sprite_God_Icon_20;
	public Sprite Sprite_God_Icon_21;
	public Sprite Sprite_God_Icon_22;
	public Sprite Sprite_God_Icon_23;
	public Sprite Sprite_God_Icon_24;
	public Sprite Sprite_God_Icon_25;
	public Sprite Sprite_God_Icon_26;
	public Sprite Sprite_God_Icon_27;
	public Sprite Sprite_God_Icon_28;
	public Sprite Sprite_God_Icon_29;
	public Sprite Sprite_God_Icon_30;
	public Sprite Sprite_God_Icon_31;
	public Sprite Sprite_God_Icon_32;
	public Sprite Sprite_God_Icon_33;
	public Sprite Sprite_God_Icon_34;
	public Sprite Sprite_God_Icon_35;
	public Sprite Sprite_God_Icon_36;
	public Sprite Sprite_God_Icon_37;
	public Sprite Sprite_God_Icon_38;
	public Sprite Sprite_God_Icon_39;
	public Sprite Sprite_God_Icon_40;
	public Sprite Sprite_God_Icon_41;
	public Sprite Sprite_God_Icon_42;
	public Sprite Sprite_God_Icon_43;
	public Sprite Sprite_God_Icon_44;
	public Sprite Sprite_God_Icon_45;
	public Sprite Sprite_God_Icon_46;
	public Sprite Sprite_God_Icon_47;
	public Sprite Sprite_God_Icon_48;
	public Sprite Sprite_God_Icon_49;
	public Sprite Sprite_God_Icon_50;
	public Sprite Sprite_God_Icon_51;
	public Sprite Sprite_God_Icon_52;
	public Sprite Sprite_God_Icon_53;
	public Sprite Sprite_God_Icon_54;
	public Sprite Sprite_God_Icon_55;
	public Sprite Sprite_God_Icon_56;
	public Sprite Sprite_God_Icon_57;
	public Sprite Sprite_God_Icon_58;
	public Sprite Sprite_God_Icon_59;
	public Sprite Sprite_God_Icon_60;
	//-------------

	//Manager
	private Levelup_Manager_Cntr LMC;
	private GameObject Defence_Position_Manager;
	private Defence_Position_Manager_Cntr DPMC;

	private GameObject Front_Canvas;

	//God
	private GameObject God;
	//배경
	private GameObject Scroll_Class_God;
	/// <summary>
	/// The five class pages. ViewGodPage shows exactly one of them for page numbers 1 to 5.
	/// </summary>
	private GameObject Content_Class_God_1;
	private GameObject Content_Class_God_2;
	private GameObject Content_Class_God_3;
	private GameObject Content_Class_God_4;
	private GameObject Content_Class_God_5;

	//Info
	private GameObject Scroll_Detail_God;
	private GameObject Content_Detail_God;
	public Sprite Sprite_Ok_Yellow , Sprite_Ok_Blue , Sprite_Ok_Red;
	private GameObject Sprite_God;
	private Text Text_Name;
	private Text Text_Mini;
	private Text Text_Level;
	private GameObject Exp;
	private Slider Expbar;
	private Text Text_Exp;
	/// <summary>
	/// Must equal the number of Content_Class_God objects. NextPage_God stops here, and the right
	/// button is hidden when God_Page reaches it.
	/// </summary>
	private int God_Total_Page = 5;
	/// <summary>
	/// The page currently shown, always between 1 and God_Total_Page. It starts at 1, matching the
	/// left button being hidden in Start.
	/// </summary>
	private int God_Page = 1;
	private int FirstGodInfo;

	//SelectPortrait
	private string God_Sprite_Moving_YN = "N";
	/// <summary>
	/// -1 means no god has been chosen since this component loaded. It lets the first
	/// SelectPortrait call through without setting the moving flag.
	/// </summary>
	private int Selected_God_No = -1;
	/// <summary>
	/// Duration in seconds of each DOMove tween in SelectPortrait.
	/// </summary>
	private float God_Sprite_Change_Time = 0.1f;
	/// <summary>
	/// The page holding the selected god. Selected_Cover is shown only when God_Page equals this
	/// value.
	/// </summary>
	private int Selected_God_Page;

	//Slime Buff
	private GameObject Slime_Buff;
	private GameObject God_Collect_Buff;
	private GameObject Buff_1;
	private Text Text_Buff_1;
	private Image Buff_1_Slime_1, Buff_1_Slime_2, Buff_1_Slime_3, Buff_1_Slime_4, Buff_1_Slime_5, Buff_1_Slime_6;
	private GameObject Buff_2;
	private Text Text_Buff_2;
	private Image Buff_2_Slime_1, Buff_2_Slime_2, Buff_2_Slime_3, Buff_2_Slime_4, Buff_2_Slime_5, Buff_2_Slime_6;
	private GameObject Badge;
	private Text Text_Badge;
	private Image Badge_1, Badge_2, Badge_3, Badge_4;

	//God Item
	private GameObject God_Item;
	private Image God_Item_1, God_Item_2, God_Item_3, God_Item_4, God_Item_5;

	//Right , Left Button
	private GameObject Button_God_Right, Button_God_Left;

	//Selected Cover
	private GameObject Selected_Cover;
		
	//Class Info
	private GameObject God_Rank;

	//Language
	private GameObject Lang_Manager;
	private Lang_Manager LC;

	//Item Reset
	private GameObject Item_Reset_Confirm;
	private string SelectedGodItem;

	//Chat
	private GameObject Chat_Princess;

	//GPGS
	private GPGS GPGSC;

	private GameObject ObjectSound;
	private AudioSource Audio;

	/// <summary>
	/// Maps strings such as "God_Voice_12_1" to clips, so a voice can be fetched by building the
	/// key from a god number.
	/// </summary>
	private Hashtable HS_God_Voice = new Hashtable();

	/// <summary>
	/// Awake runs before Start, so every reference that Start, SelectPortrait and the page methods
	/// use is set before their first call. GameObject.Find only returns active objects, so
	/// Levelup_Manager, Lang_Manager, Front_Canvas, Defence_Position_Manager, God, Chat_Princess
	/// and GPGS must be active when the scene loads. The transform.Find lookups below also reach
	/// inactive children.
	/// </summary>
	void Awake(){
		// Each instance of this component creates its own copy of the common sound prefab and
		// keeps that copy's AudioSource.
		ObjectSound = Instantiate (Resources.Load ("Prefab/Sound/Sound_Common_Prefab")) as GameObject;
		Audio = ObjectSound.GetComponent<AudioSource>();
			
		// Hashtable.Add throws on a repeated key, so every line needs a distinct name. A clip left
		// empty on the component is stored as a null value rather than skipped.
		HS_God_Voice.Add ("God_Voice_0_1", God_Voice_0_1);
		HS_God_Voice.Add ("God_Voice_1_1", God_Voice_1_1);
		HS_God_Voice.Add ("God_Voice_2_1", God_Voice_2_1);
		HS_God_Voice.Add ("God_Voice_3_1", God_Voice_3_1);
		HS_God_Voice.Add ("God_Voice_4_1", God_Voice_4_1);
		HS_God_Voice.Add ("God_Voice_5_1", God_Voice_5_1);
		HS_God_Voice.Add ("God_Voice_6_1", God_Voice_6_1);
		HS_God_Voice.Add ("God_Voice_7_1", God_Voice_7_1);
		HS_God_Voice.Add ("God_Voice_8_1", God_Voice_8_1);
		HS_God_Voice.Add ("God_Voice_9_1", God_Voice_9_1);
		HS_God_Voice.Add ("God_Voice_10_1", God_Voice_10_1);
		HS_God_Voice.Add ("God_Voice_11_1", God_Voice_11_1);
		HS_God_Voice.Add ("God_Voice_12_1", God_Voice_12_1);
		HS_God_Voice.Add ("God_Voice_13_1", God_Voice_13_1);
		HS_God_Voice.Add ("God_Voice_14_1", God_Voice_14_1);
		HS_God_Voice.Add ("God_Voice_15_1", God_Voice_15_1);
		HS_God_Voice.Add ("God_Voice_16_1", God_Voice_16_1);
		HS_God_Voice.Add ("God_Voice_17_1", God_Voice_17_1);
		HS_God_Voice.Add ("God_Voice_18_1", God_Voice_18_1);
		HS_God_Voice.Add ("God_Voice_19_1", God_Voice_19_1);
		HS_God_Voice.Add ("God_Voice_20_1", God_Voice_20_1);
		HS_God_Voice.Add ("God_Voice_21_1", God_Voice_21_1);
		HS_God_Voice.Add ("God_Voice_22_1", God_Voice_22_1);
		HS_God_Voice.Add ("God_Voice_23_1", God_Voice_23_1);
		HS_God_Voice.Add ("God_Voice_24_1", God_Voice_24_1);
		HS_God_Voice.Add ("God_Voice_25_1", God_Voice_25_1);
		HS_God_Voice.Add ("God_Voice_26_1", God_Voice_26_1);
		HS_God_Voice.Add ("God_Voice_27_1", God_Voice_27_1);
		HS_God_Voice.Add ("God_Voice_28_1", God_Voice_28_1);
		HS_God_Voice.Add ("God_Voice_29_1", God_Voice_29_1);
		HS_God_Voice.Add ("God_Voice_30_1", God_Voice_30_1);
		HS_God_Voice.Add ("God_Voice_31_1", God_Voice_31_1);
		HS_God_Voice.Add ("God_Voice_32_1", God_Voice_32_1);
		HS_God_Voice.Add ("God_Voice_33_1", God_Voice_33_1);
		HS_God_Voice.Add ("God_Voice_34_1", God_Voice_34_1);
		HS_God_Voice.Add ("God_Voice_35_1", God_Voice_35_1);
		HS_God_Voice.Add ("God_Voice_36_1", God_Voice_36_1);
		HS_God_Voice.Add ("God_Voice_37_1", God_Voice_37_1);
		HS_God_Voice.Add ("God_Voice_38_1", God_Voice_38_1);
		HS_God_Voice.Add ("God_Voice_39_1", God_Voice_39_1);
		HS_God_Voice.Add ("God_Voice_40_1", God_Voice_40_1);
		HS_God_Voice.Add ("God_Voice_41_1", God_Voice_41_1);
		HS_God_Voice.Add ("God_Voice_42_1", God_Voice_42_1);
		HS_God_Voice.Add ("God_Voice_43_1", God_Voice_43_1);
		HS_God_Voice.Add ("God_Voice_44_1", God_Voice_44_1);
		HS_God_Voice.Add ("God_Voice_45_1", God_Voice_45_1);
		HS_God_Voice.Add ("God_Voice_46_1", God_Voice_46_1);
		HS_God_Voice.Add ("God_Voice_47_1", God_Voice_47_1);
		HS_God_Voice.Add ("God_Voice_48_1", God_Voice_48_1);
		HS_God_Voice.Add ("God_Voice_49_1", God_Voice_49_1);
		HS_God_Voice.Add ("God_Voice_50_1", God_Voice_50_1);
		HS_God_Voice.Add ("God_Voice_51_1", God_Voice_51_1);
		HS_God_Voice.Add ("God_Voice_52_1", God_Voice_52_1);
		HS_God_Voice.Add ("God_Voice_53_1", God_Voice_53_1);
		HS_God_Voice.Add ("God_Voice_54_1", God_Voice_54_1);
		HS_God_Voice.Add ("God_Voice_55_1", God_Voice_55_1);
		HS_God_Voice.Add ("God_Voice_56_1", God_Voice_56_1);
		HS_God_Voice.Add ("God_Voice_57_1", God_Voice_57_1);
		HS_God_Voice.Add ("God_Voice_58_1", God_Voice_58_1);
		HS_God_Voice.Add ("God_Voice_59_1", God_Voice_59_1);
		HS_God_Voice.Add ("God_Voice_60_1", God_Voice_60_1);

		LMC =  GameObject.Find ("Levelup_Manager").GetComponent<Levelup_Manager_Cntr>();

		Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager> ();

		Front_Canvas = GameObject.Find ("Front_Canvas");

		//Get Manager
		Defence_Position_Manager = GameObject.Find("Defence_Position_Manager");
		DPMC = Defence_Position_Manager.GetComponent<Defence_Position_Manager_Cntr>();

		//God
		God = GameObject.Find ("God");
		//background
		Scroll_Class_God = God.transform.Find ("Scroll_Class_God").gameObject;
		// The cover lives in the shared Viewport rather than on a page, so the page methods toggle
		// it separately when the page changes.
		Selected_Cover = Scroll_Class_God.transform.Find("Viewport").Find("Selected_Cover").gameObject;

		// Each page is looked up by name under Scroll_Class_God/Viewport. Renaming or moving a
		// page object makes Awake fail at this point.
		Content_Class_God_1 = God.transform.Find ("Scroll_Class_God").Find ("Viewport").transform.Find ("Content_Class_God_1").gameObject;
		Content_Class_God_2 = God.transform.Find ("Scroll_Class_God").Find ("Viewport").transform.Find ("Content_Class_God_2").gameObject;
		Content_Class_God_3 = God.transform.Find ("Scroll_Class_God").Find ("Viewport").transform.Find ("Content_Class_God_3").gameObject;
		Content_Class_God_4= God.transform.Find ("Scroll_Class_God").Find ("Viewport").transform.Find ("Content_Class_God_4").gameObject;
		Content_Class_God_5= God.transform.Find ("Scroll_Class_God").Find ("Viewport").transform.Find ("Content_Class_God_5").gameObject;	

		//Info
		Scroll_Detail_God = God.transform.Find ("Scroll_Detail_God").gameObject;
		Content_Detail_God = Scroll_Detail_God.transform.Find ("Viewport").transform.Find ("Content_Detail_God").gameObject;
		//child
		Sprite_God = Content_Detail_God.transform.Find ("Sprite_God").gameObject;
		Text_Name = Content_Detail_God.transform.Find ("Text_Name").GetComponent<Text>();
		Text_Mini = Content_Detail_God.transform.Find ("Text_Mini").GetComponent<Text>();
		Text_Level = Content_Detail_God.transform.Find ("Text_Level").GetComponent<Text>();
		God_Rank = Content_Detail_God.transform.Find ("God_Rank").gameObject;

		//Right , Left Button
		Button_God_Right = God.transform.Find ("Button_God_Right").gameObject;
		Button_God_Left = God.transform.Find ("Button_God_Left").gameObject;

		//Exp
		Exp = Content_Detail_God.transform.Find ("Exp").gameObject;
		Expbar = Exp.transform.Find ("Expbar").gameObject.GetComponent<Slider>();
		Text_Exp = Exp.transform.Find ("Text_Exp").gameObject.GetComponent<Text>();

		//God Slime_Buff
		Slime_Buff = Content_Detail_God.transform.Find ("Slime_Buff").gameObject;

		// The Buff_1 and Buff_2 rows have the same layout: a Text_Buff label followed by six
		// Buff_Slime images.
		Buff_1 = Slime_Buff.transform.Find ("Buff_1").gameObject;
		Text_Buff_1 = Buff_1.transform.Find ("Text_Buff").GetComponent<Text> ();
		Buff_1_Slime_1 = Buff_1.transform.Find ("Buff_Slime_1").GetComponent<Image> ();
		Buff_1_Slime_2 = Buff_1.transform.Find ("Buff_Slime_2").GetComponent<Image> ();
		Buff_1_Slime_3 = Buff_1.transform.Find ("Buff_Slime_3").GetComponent<Image> ();
		Buff_1_Slime_4 = Buff_1.transform.Find ("Buff_Slime_4").GetComponent<Image> ();
		Buff_1_Slime_5 = Buff_1.transform.Find ("Buff_Slime_5").GetComponent<Image> ();
		Buff_1_Slime_6 = Buff_1.transform.Find ("Buff_Slime_6").GetComponent<Image> ();

		Buff_2 = Slime_Buff.transform.Find ("Buff_2").gameObject;
		Text_Buff_2 = Buff_2.transform.Find ("Text_Buff").GetComponent<Text> ();
		Buff_2_Slime_1 = Buff_2.transform.Find ("Buff_Slime_1").GetComponent<Image> ();
		Buff_2_Slime_2 = Buff_2.transform.Find ("Buff_Slime_2").GetComponent<Image> ();
		Buff_2_Slime_3 = Buff_2.transform.Find ("Buff_Slime_3").GetComponent<Image> ();
		Buff_2_Slime_4 = Buff_2.transform.Find ("Buff_Slime_4").GetComponent<Image> ();
		Buff_2_Slime_5 = Buff_2.transform.Find ("Buff_Slime_5").GetComponent<Image> ();
		Buff_2_Slime_6 = Buff_2.transform.Find ("Buff_Slime_6").GetComponent<Image> ();

		Badge = Slime_Buff.transform.Find ("Badge").gameObject;
		Text_Badge = Badge.transform.Find ("Text_Badge").GetComponent<Text> ();
		Badge_1 = Badge.transform.Find ("Badge_1").GetComponent<Image> ();
		Badge_2 = Badge.transform.Find ("Badge_2").GetComponent<Image> ();
		Badge_3 = Badge.transform.Find ("Badge_3").GetComponent<Image> ();
		Badge_4 = Badge.transform.Find ("Badge_4").GetComponent<Image> ();

		God_Item = Slime_Buff.transform.Find("God_Item").gameObject;
		God_Item_1 = God_Item.transform.Find ("God_Item_1").GetComponent<Image>();
		God_Item_2 = God_Item.transform.Find ("God_Item_2").GetComponent<Image>();
		God_Item_3 = God_Item.transform.Find ("God_Item_3").GetComponent<Image>();
		God_Item_4 = God_Item.transform.Find ("God_Item_4").GetComponent<Image>();
		God_Item_5 = God_Item.transform.Find ("God_Item_5").GetComponent<Image>();
			
		God_Collect_Buff = Content_Detail_God.transform.Find ("God_Collect_Buff").gameObject;

		//Item Reset
		Item_Reset_Confirm = Front_Canvas.transform.Find ("Item_Reset_Confirm").gameObject;

		//Chat
		Chat_Princess = GameObject.Find ("Chat_Princess");

		//GPGS
		GPGSC = GameObject.Find("GPGS").GetComponent<GPGS>();
	}
		
	/// <summary>
	/// Restores the god saved in ObscuredPrefs. Because Selected_God_No is still -1 at this point,
	/// that first selection does not set the moving flag.
	/// </summary>
	void Start(){			

		SelectPortrait (ObscuredPrefs.GetInt ("Selected_God_No"));

		CheckGodPageButton();
	}	

	/// <summary>
	/// This method only hides buttons and never shows them. With God_Page 1 of 5 it hides the left
	/// button and leaves the right one unchanged.
	/// </summary>
	public void CheckGodPageButton () {
		if (God_Page.Equals (1)) {
			Button_God_Left.SetActive (false);
		}
		if(God_Page.Equals (God_Total_Page)) {
			Button_God_Right.SetActive (false);
		}		
	}

	/// <summary>
	/// Static and free of scene state, so it can be called without an instance. Experience and
	/// level are stored per god under keys such as "God_4_Exp" and "God_4_Level".
	/// </summary>
	public static void GetGodExp (){
		int God_No = ObscuredPrefs.GetInt ("Selected_God_No");

		// The experience gained equals the stored Selected_Stage value.
		ObscuredPrefs.SetInt ("God_" + God_No + "_Exp", ObscuredPrefs.GetInt ("God_" + God_No + "_Exp") + ObscuredPrefs.GetInt ("Selected_Stage"));

		// The threshold is the current level times God_Level_Exp_Int. For example, at level 3, if
		// that product is 300, exp 290 plus stage 20 gives 310, which leaves exp 10 at level 4.
		if (ObscuredPrefs.GetInt ("God_" + God_No + "_Exp") >= ObscuredPrefs.GetInt ("God_" + God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int) {
			//levelup, return the exp
			ObscuredPrefs.SetInt("God_" + God_No + "_Exp", ObscuredPrefs.GetInt ("God_" + God_No + "_Exp") - ObscuredPrefs.GetInt ("God_" + God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int);
			ObscuredPrefs.SetInt("God_" + God_No + "_Level", ObscuredPrefs.GetInt ("God_" + God_No + "_Level") + 1);
		}
	}		

	/// <summary>
	/// At the last page the counter and buttons stay as they are, but ViewGodPage still runs and
	/// redraws the current page.
	/// </summary>
	public void NextPage_God() {		
		if(God_Page < God_Total_Page){
			God_Page = God_Page + 1;
			// The cover only makes sense on the page that holds the selected god, so it is hidden
			// on every other page.
			if (Selected_God_Page.Equals (God_Page)) {
				Selected_Cover.SetActive (true);
			} else {
				Selected_Cover.SetActive (false);
			}
			if (God_Page.Equals (God_Total_Page)) {
				Button_God_Right.SetActive (false);
			}	
			// Any page after a forward step has a previous page, so the left button is always
			// shown here.
			Button_God_Left.SetActive (true);
		}
		ViewGodPage (God_Page);
	}

	/// <summary>
	/// Mirrors NextPage_God. At page 1 nothing changes except the redraw through ViewGodPage.
	/// </summary>
	public void PrevPage_God() {
		if(God_Page > 1) {
			God_Page = God_Page - 1;
			if (Selected_God_Page.Equals (God_Page)) {
				Selected_Cover.SetActive (true);
			} else {
				Selected_Cover.SetActive (false);
			}
			if (God_Page.Equals (1)) {
				Button_God_Left.SetActive (false);
			}
			Button_God_Right.SetActive (true);
		}
		ViewGodPage (God_Page);
	}

	/// <summary>
	/// Hides all five pages first, so exactly one is visible afterwards. A Page outside 1 to 5
	/// leaves every page hidden and God_Page unchanged.
	/// </summary>
	public void ViewGodPage(int Page) {
		Content_Class_God_1.SetActive (false);
		Content_Class_God_2.SetActive (false);
		Content_Class_God_3.SetActive (false);
		Content_Class_God_4.SetActive (false);
		Content_Class_God_5.SetActive (false);
		switch (Page) {
		case 1:
			Content_Class_God_1.SetActive (true);
			// Setting God_Page here keeps the counter in step when this method is called directly
			// rather than through the page buttons.
			God_Page = 1;
			break;
		case 2:
			Content_Class_God_2.SetActive (true);
			God_Page = 2;
			break;
		case 3:
			Content_Class_God_3.SetActive (true);
			God_Page = 3;
			break;
		case 4:
			Content_Class_God_4.SetActive (true);
			God_Page = 4;
			break;
		case 5:
			Content_Class_God_5.SetActive (true);
			God_Page = 5;
			break;			
		}			
		// Both buttons are shown first and then hidden at the ends. Unlike CheckGodPageButton,
		// this resets them fully on every call; for example, page 3 of 5 leaves both visible.
		Button_God_Left.SetActive (true);
		Button_God_Right.SetActive (true);

		if (God_Page.Equals(1)) {
			Button_God_Left.SetActive (false);
		}
		if(God_Page.Equals (God_Total_Page)) {
			Button_God_Right.SetActive (false);
		}
	}

	/// <summary>
	/// Type is both the god number used in ObscuredPrefs keys and the child index under Sprite_God.
	/// </summary>
	public void SelectPortrait(int Type) {
		// Only gods whose "God_<Type>_YN" key holds "Y" can be selected. Any other value makes the
		// call do nothing.
		if (ObscuredPrefs.GetString ("God_" + Type + "_YN").Equals ("Y")) {	
			// Requests are dropped while a swap is animating and when the god is already selected.
			if (God_Sprite_Moving_YN.Equals ("N") && !Type.Equals (Selected_God_No)) {
				// On the very first selection there is no outgoing portrait, so no lock is taken.
				if (! Selected_God_No.Equals (-1)) {
					God_Sprite_Moving_YN = "Y";
				}
				// The choice is saved before the animation runs, so Start restores it on the next
				// load even if the swap is interrupted.
				ObscuredPrefs.SetInt ("Selected_God_No", Type);	
				Selected_God_No = Type;

				// Each child is either the incoming portrait or, if it is still active, an
				// outgoing one. Inactive children that are not selected are left untouched.
				for (int i=0; i < Sprite_God.transform.childCount; i++) {
					if (Type.Equals (i)) {
						// The incoming sprite is pushed 10 units right and then tweened back by
						// -10 in the next lines. It ends at its old position after sliding in from
						// the right.
						Sprite_God.transform.GetChild (i).transform.position = Sprite_God.transform.GetChild (i).transform.position + new Vector3 (10, 0, 0);
						Sprite_God.transform.GetChild (i).gameObject.SetActive (true);
						Sprite_God.transform.GetChild (i).DOMove (Sprite_God.transform.GetChild (i).transform.position + new Vector3 (-10, 0, 0), God_Sprite_Change_Time).SetEase (Ease.OutExpo);

					} else if (Sprite_God.transform.GetChild (i).gameObject.activeSelf.Equals (true)) {
						// Outgoing portraits slide 10 units right over the same 0.1 seconds with
						// the same OutExpo ease.
						Sprite_God.transform.GetChild (i).DOMove (Sprite_God.transform.GetChild (i).transform.position + new Vector3 (10, 0, 0), God_Sprite_Change_Time).SetEase (Ease.OutExpo);
						// The coroutine is started by name and receives the outgoing portrait's
						// GameObject.
						StartCoroutine ("IE_SelectPortrait", Sprite_God.transform.GetChild (i).gameObject);

					}
				}

				// Called in the same frame as the tween setup, so the detail panel refreshes while
				// the portraits are still moving.
				ViewGodInfo (Type);
			}
		}
	}

}

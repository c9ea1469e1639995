/*
 * Handles stat-upgrade selection on the level-up screen. SelectStat stores the chosen stat in
 * Slelected_Stat, clears all highlights through Unselect_Stat and highlights the chosen label. It
 * then calls getPrice, which writes the medal and star costs into the Text_Cost_Medal and
 * Text_Cost_Star labels. SelectStat copies those label texts into the confirmation window, titles
 * it with ShowSelectedUpgradeName and opens it near the pointer. Levels are read from
 * ObscuredPrefs under keys built from Selected_Class and the stat name, while ShowDetail and
 * Show_Stat_Level switch the visible class panel and fill in its level texts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour {

  /// <summary>
  /// Sets Price_Medal and the two cost labels for the current Selected_Class and Slelected_Stat.
  /// Bonus starts at LevelUp_Cost_Int and is raised only for certain stats below.
  /// </summary>
  public void getPrice()
  {
		int Bonus = Data_Manager_Cntr.LevelUp_Cost_Int;

    // With no stat selected, both labels show 0 and no price is computed. Each lookup has its own
    // try, so a missing label (Find returning null) does not stop the other one from being reset.
    if(Slelected_Stat.Equals(String.Empty))
    {
      try
      {
        GameObject.Find("Text_Cost_Medal").GetComponent<Text>().text = "0";
      }
      catch
      {}

      try
      {
        GameObject.Find("Text_Cost_Star").GetComponent<Text>().text = "0";
      }
      catch
      {}
      
      return;

    }

		// HP, SHOT_SPEED, POWER, SHOT_POWER, RAGE_SPEED, MAGIC_SPEED and SWORD_SIZE cost double.
		// MOVE_SPEED, JUMP_HEIGHT, BULLET_COUNT and every other stat keep the base rate.
		if(Slelected_Stat.Equals("HP"))

			Bonus = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

		if(Slelected_Stat.Equals("SHOT_SPEED"))

			Bonus = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

    if(Slelected_Stat.Equals("POWER"))

		  Bonus = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

		if(Slelected_Stat.Equals("SHOT_POWER"))

			Bonus = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

    if(Slelected_Stat.Equals("RAGE_SPEED"))

		  Bonus = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

		if(Slelected_Stat.Equals("MAGIC_SPEED"))

			Bonus = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

    if(Slelected_Stat.Equals("SWORD_SIZE"))

      Bonus = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

	// LEVEL uses its own formula: the class level times LevelupLevelMedal_int in medals, plus a
	// fixed LevelupLevelStar_int in stars. Bonus plays no part here.
	if(Slelected_Stat.Equals("LEVEL"))

		  {
        Price_Medal = ObscuredPrefs.GetInt(Selected_Class + "_Level") * Data_Manager_Cntr.LevelupLevelMedal_int;
        GameObject.Find("Text_Cost_Medal").GetComponent<Text>().text = Common.ChangeToMoney(Price_Medal);
        GameObject.Find("Text_Cost_Star").GetComponent<Text>().text = Data_Manager_Cntr.LevelupLevelStar_int.ToString();
    
      }
    else
		  {
    
        // For a stat at saved level L the cost is (L+1) * ((L+1) * 200) * Bonus, i.e. 200 *
        // (L+1)^2 * Bonus. With L = 2 and a base cost of 3, HP (Bonus 6) costs 3 * 600 * 6 = 10800
        // and MOVE_SPEED (Bonus 3) costs 5400. A stat that was never saved reads as level 0.
        Price_Medal = (ObscuredPrefs.GetInt(Selected_Class + "_" + Slelected_Stat + "_Level") + 1 )
                          * ((ObscuredPrefs.GetInt(Selected_Class + "_" + Slelected_Stat + "_Level") + 1) * 200 ) * Bonus;
        GameObject.Find("Text_Cost_Medal").GetComponent<Text>().text = Common.ChangeToMoney(Price_Medal);
        // The star label shows Price_Star as it currently stands; getPrice never changes that
        // field.
        GameObject.Find("Text_Cost_Star").GetComponent<Text>().text = Price_Star.ToString();

      }

  }

  public void SelectStat(string Stat)
  {

    // The stat must be stored before getPrice and ShowSelectedUpgradeName run, because both read
    // Slelected_Stat rather than the argument.
    Slelected_Stat = Stat;

    // All highlights are cleared first, so that only the new selection ends up yellow.
    Unselect_Stat("All");

    if (Stat.Equals("LEVEL"))
		{

			// For LEVEL the highlight goes to the title and value texts in Scroll_Detail_Level
			// instead of a row in a class panel.
			Scroll_Detail_Level.transform.Find("Viewport").Find("Content").Find("Text_Slime_Lv_Title").GetComponent<Text>().color = Color.yellow;
			
			Scroll_Detail_Level.transform.Find("Viewport").Find("Content").Find("Text_Slime_Lv_Value").GetComponent<Text>().color = Color.yellow;
			
		}

   	else 
		{
			
			// Other stats are highlighted in the Detail_<class> panel by child name, so Stat must
			// equal the name of that child.
			GameObject.Find("Detail_" + Selected_Class).transform.Find(Stat).GetComponent<Text>().color = Color.yellow;

		}

    getPrice();

	  // The confirmation texts are copied from the cost labels, so getPrice has to run first.
	  // Otherwise the window would show the previous selection's cost.
	  Levelup_Confirm_Window.transform.Find("Text_Levelup_Star").GetComponent<Text>().text = 
				GameObject.Find("Text_Cost_Star").GetComponent<Text>().text;

  	Levelup_Confirm_Window.transform.Find("Text_Levelup_Cost").GetComponent<Text>().text =
				GameObject.Find("Text_Cost_Medal").GetComponent<Text>().text;
	
	  // The title is the stat's localized name followed by the popup_level_0 text. For a stat with
	  // no title only that suffix remains.
	  Text_Selected_Upgrade.text = ShowSelectedUpgradeName() + LC.GetText("popup_level_0");

    // The window is placed at the pointer's world position with z forced to 0, then offset by +5
    // on x and -0.5 on y.
    Levelup_Confirm_Window.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
    Levelup_Confirm_Window.transform.position = new Vector3(Levelup_Confirm_Window.transform.position.x + 5f, Levelup_Confirm_Window.transform.position.y - 0.5f, 0);

    
    Levelup_Confirm_Window.SetActive(true);

  }

  /// <summary>
  /// Returns a localized title for the Selected_Class and Slelected_Stat pair through LC.GetText.
  /// Any class or stat without a case, including an empty selection, yields the empty string.
  /// </summary>
  public string ShowSelectedUpgradeName()
  {
	  string TView = string.Empty;

	  switch (Selected_Class)
		{
		
			// Each class lists only the stats its panel offers. For example, POWER under Defender
			// or JUMP_HEIGHT under Turreter returns an empty title.
			case "Defender": 
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_1");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_2");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_3");
						break;
					case "SHIELD_HP":
						TView = LC.GetText("popup_level_4");
						break;
					case "SHIELD_SIZE":
						TView = LC.GetText("popup_level_5");
						break;
					case "KNOCKBACK":
						TView = LC.GetText("popup_level_6");
						break;
                    // LEVEL titles join the class-name text, " LV(", a suffix text and ")".
                    // Defender and Sworder use new_131 as the suffix while the other classes use
                    // new_132.
                    case "LEVEL":
                        TView = LC.GetText("slime_info_0") + " LV(" + LC.GetText("new_131") + ")";
                        break;

                }
				break;

				case "Gunner":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_7");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_8");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_9");
						break;
					case "BULLET_COUNT":
						TView = LC.GetText("popup_level_10");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_11");
						break;
					case "SHOT_SPEED":
						TView = LC.GetText("popup_level_12");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_3") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Sniper":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_13");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_14");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_15");
						break;
					case "BULLET_COUNT":
						TView = LC.GetText("popup_level_16");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_17");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_6") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Turreter":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_18");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_19");
						break;
					case "BULLET_COUNT":
						TView = LC.GetText("popup_level_20");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_21");
						break;
					case "SHOT_SPEED":
						TView = LC.GetText("popup_level_22");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_9") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Bomber":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_23");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_24");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_25");
						break;
					case "BOMB_COUNT":
						TView = LC.GetText("popup_level_26");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_27");
						break;
					case "RANGE":
						TView = LC.GetText("popup_level_28");
						break;
					case "BOMB_SIZE":
						TView = LC.GetText("popup_level_29");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_12") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Sworder":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_30");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_31");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_32");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_33");
						break;
					case "SWORD_HP":
						TView = LC.GetText("popup_level_34");
						break;
					case "SWORD_SIZE":
						TView = LC.GetText("popup_level_35");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_15") + " LV(" + LC.GetText("new_131") + ")";
                        break;

                }
				break;

				case "Shotgunner":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_36");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_37");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_38");
						break;
					case "BULLET_COUNT":
						TView = LC.GetText("popup_level_39");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_40");
						break;
					case "SHOT_SPEED":
						TView = LC.GetText("popup_level_41");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_18") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "AirStriker":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_42");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_43");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_44");
						break;
					case "BULLET_COUNT":
						TView = LC.GetText("popup_level_45");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_46");
						break;
					case "SHOT_SPEED":
						TView = LC.GetText("popup_level_47");
						break;
					case "KNOCKBACK":
						TView = LC.GetText("popup_level_48");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_21") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Archer":
          	switch (Slelected_Stat)
				{
					case "HP":
						TView = LC.GetText("popup_level_49");
						break;
					case "MOVE_SPEED":
						TView = LC.GetText("popup_level_50");
						break;
					case "JUMP_HEIGHT":
						TView = LC.GetText("popup_level_51");
						break;
					case "ARROW_COUNT":
						TView = LC.GetText("popup_level_52");
						break;
					case "POWER":
						TView = LC.GetText("popup_level_53");
						break;
					case "SHOT_SPEED":
						TView = LC.GetText("popup_level_54");
						break;
					case "LEVEL":
                        TView = LC.GetText("slime_info_24") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "RedArcher":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("popup_level_55");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("popup_level_56");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("popup_level_57");
					break;
				case "ARROW_COUNT":
					TView = LC.GetText("popup_level_58");
					break;
				case "POWER":
					TView = LC.GetText("popup_level_59");
					break;
				case "SHOT_SPEED":
					TView = LC.GetText("popup_level_60");
					break;
				case "LEVEL":
                        TView = LC.GetText("slime_info_27") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "BigSworder":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("popup_level_61");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("popup_level_62");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("popup_level_63");
					break;
				case "POWER":
					TView = LC.GetText("popup_level_64");
					break;
                case "SWORD_SIZE":
                        TView = LC.GetText("popup_level_65");
                        break;
              	case "LEVEL":
                        TView = LC.GetText("slime_info_30") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "GunSworder":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("popup_level_66");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("popup_level_67");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("popup_level_68");
					break;
				case "POWER":
					TView = LC.GetText("popup_level_69");
					break;
              	case "SWORD_SIZE":
					TView = LC.GetText("popup_level_70");
					break;
				case "SHOT_POWER":
					TView = LC.GetText("popup_level_71");
					break;
				case "BULLET_COUNT":
					TView = LC.GetText("popup_level_72");
					break;
				case "LEVEL":
                        TView = LC.GetText("slime_info_33") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Sickler":
				switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("popup_level_73");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("popup_level_74");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("popup_level_75");
					break;
                case "POWER":
					TView = LC.GetText("popup_level_76");
					break;
              	case "SWORD_SIZE":
					TView = LC.GetText("popup_level_77");
					break;
				case "RAGE_SPEED":
					TView = LC.GetText("popup_level_78");
					break;
				case "LEVEL":
                        TView = LC.GetText("slime_info_36") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Axer":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("popup_level_79");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("popup_level_80");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("popup_level_81");
					break;
				case "POWER":
					TView = LC.GetText("popup_level_82");
					break;
              	case "SWORD_SIZE":
					TView = LC.GetText("popup_level_83");
					break;
				case "RAGE_SPEED":
					TView = LC.GetText("popup_level_84");
					break;
				case "LEVEL":
                        TView = LC.GetText("slime_info_39") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Wizard":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("popup_level_85");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("popup_level_86");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("popup_level_87");
					break;
                case "POWER":
					TView = LC.GetText("popup_level_88");
					break;
              	case "MAGIC_SPEED":
					TView = LC.GetText("popup_level_89");
					break;
				case "MANA_REGEN_SPEED":
					TView = LC.GetText("popup_level_90");
					break;
				case "MP":
					TView = LC.GetText("popup_level_91");
					break;
				case "LEVEL":
                        TView = LC.GetText("slime_info_42") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Icer":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("popup_level_92");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("popup_level_93");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("popup_level_94");
					break;
				case "POWER":
					TView = LC.GetText("popup_level_95");
					break;
				case "MANA_REGEN_SPEED":
					TView = LC.GetText("popup_level_96");
					break;
				case "MP":
					TView = LC.GetText("popup_level_97");
					break;
				case "LEVEL":
                        TView = LC.GetText("slime_info_45") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				// Ninja, Hunter and Buffer take their texts from new_ keys instead of the
				// popup_level_ series.
				case "Ninja":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("new_7");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("new_8");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("new_9");
					break;
                case "POWER":
					TView = LC.GetText("new_10");
					break;
				case "MANA_REGEN_SPEED":
					TView = LC.GetText("new_11");
					break;
				case "MP":
					TView = LC.GetText("new_12");
					break;
				case "LEVEL":
                        TView = LC.GetText("new_2") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Hunter":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("new_30");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("new_31");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("new_32");
					break;
                case "POWER":
					TView = LC.GetText("new_33");
					break;
				case "MANA_REGEN_SPEED":
					TView = LC.GetText("new_34");
					break;
				case "MP":
					TView = LC.GetText("new_35");
					break;
				case "LEVEL":
                        TView = LC.GetText("new_20") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

				case "Buffer":
          			switch (Slelected_Stat)
			{
				case "HP":
					TView = LC.GetText("new_145");
					break;
				case "MOVE_SPEED":
					TView = LC.GetText("new_146");
					break;
				case "JUMP_HEIGHT":
					TView = LC.GetText("new_147");
					break;
                case "POWER":
					TView = LC.GetText("new_151");
					break;
                case "SWORD_SIZE":
					TView = LC.GetText("new_165");
					break;
				case "MANA_REGEN_SPEED":
					TView = LC.GetText("new_149");
					break;
				case "MP":
					TView = LC.GetText("new_150");
					break;
				case "LEVEL":
                        TView = LC.GetText("new_143") + " LV(" + LC.GetText("new_132") + ")";
                        break;

                }
				break;

            }

	// The result is used directly as the start of the confirmation title.
	return TView;

  }

  public void ShowDetail(string Type)
  {
    // Panels are hidden by zero scale rather than SetActive(false). GameObject.Find and
    // FindGameObjectsWithTag return only active objects, so a deactivated panel could no longer be
    // found by its Detail_<class> name here, in SelectStat or in Show_Stat_Level.
    Hidden_Detail("All");

    // Type must match a panel named Detail_<Type>; otherwise Find returns null and setting the
    // scale throws.
    GameObject.Find("Detail_" + Type).transform.localScale = new Vector3(1,1,1);

  }

  // 선택한 클래스의 능력치 레벨 표시
  public void Show_Stat_Level(string Type)
  {
    // Each direct child of the class panel is a stat row: its name forms the key
    // <class>_<name>_Level and it holds a Text_Level child. For example, a Gunner_POWER_Level of 3
    // with Max_Level 30 shows "3 / 30".
    foreach (Transform Stat in GameObject.Find("Detail_" + Type).transform)
    {
      Stat.Find("Text_Level").GetComponent<Text>().text = ObscuredPrefs.GetInt(Type + "_" + Stat.name + "_Level") + " / " + Max_Level;
    }
    // The class's overall level comes from the separate <class>_Level key, the same value getPrice
    // multiplies for LEVEL upgrades.
    Scroll_Detail_Level.transform.Find("Viewport").Find("Content").Find("Text_Slime_Lv_Value").GetComponent<Text>().text = ObscuredPrefs.GetInt(Type + "_Level").ToString();

  }

  private void Hidden_Detail(string Type)
  {

    // Only the All case is handled; any other Type leaves every panel unchanged.
    switch(Type)
    {
      case "All":

        GameObject[] GL = GameObject.FindGameObjectsWithTag("Detail");

        // Each panel tagged Detail is shrunk to zero scale, so it stays active and can still be
        // found by name.
        for(int i=0; i<GL.Length; i++)
        {
          GL[i].transform.localScale = new Vector3(0,0,0);
        }

        break;
    }

  }

  private void Unselect_Stat(string Type)
  {
		// Only All is handled; any other Type leaves every highlight as it is.
		switch(Type)
		{
			case "All":

			// The level title and value in the scroll view are reset here, matching the pair that
			// SelectStat highlights for LEVEL.
			Scroll_Detail_Level.transform.Find("Viewport").Find("Content").Find("Text_Slime_Lv_Title").GetComponent<Text>().color = Color.white;
			
			Scroll_Detail_Level.transform.Find("Viewport").Find("Content").Find("Text_Slime_Lv_Value").GetComponent<Text>().color = Color.white;
			
			// Every active object tagged Stat must carry a Text component, or GetComponent returns
			// null and setting the color throws.
			GameObject[] GL = GameObject.FindGameObjectsWithTag("Stat");

			for(int i=0; i<GL.Length; i++)
			{
				GL[i].GetComponent<Text>().color = Color.white;
			}

			break;
		}

  }
  
  public void ShowLevelupConfirmWindow()
  {

    // Opens the window without recomputing its texts, so it shows whatever SelectStat last wrote.
    Levelup_Confirm_Window.SetActive(true);

  }

  public void CloseLevelupConfirmWindow()
  {
    // Only hides the window; Slelected_Stat and Price_Medal keep their values until the next
    // SelectStat.
    Levelup_Confirm_Window.SetActive(false);

  }

}

/*
 * Fills a shared stats panel for one slime type, chosen by a string, and opens it near the
 * pointer. The single method reads the type's level, experience and rank from ObscuredPrefs, using
 * keys built from the type name. It gets display text through LC.GetText and writes the values
 * into named children of Slime_Info, which it finds with Transform.Find. The panel is filled only
 * when Common.LockCheck returns "true" for the type and the panel is inactive. After placing and
 * activating the panel, the method calls SetSlimeRank with the same type as its last step.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour		
{
	/// <summary>
	/// Type is matched case-sensitively against nineteen literal names, and each matching case
	/// writes the same set of widgets in the same order. The Slime_Info hierarchy must therefore
	/// contain all of these children: Icon_Slime with Slime_Exp/Text_Exp and Slime_Exp/Expbar under
	/// it; HP, SPEED, POWER, ATTACK_SPEED and ATTACK_RANGE, each holding a bar; and
	/// Text_Slime_Name, Text_Slime_Skill_Detail, Text_Slime_Mission_Detail, Text_Level and
	/// Text_Rank. If any name is missing, Find returns null and the chained GetComponent call
	/// throws a NullReferenceException partway through filling the panel.
	/// </summary>
	public void ShowSlimeInfo(string Type)
	{
		// LockCheck returns a string rather than a bool, and this test is an exact, case-sensitive
		// match on "true". Any other result, such as "True" or "false", skips the whole method,
		// including placement, activation and the SetSlimeRank call.
		if (Common.LockCheck(Type).Equals("true"))
		{
			// If the panel is already showing, the call does nothing at all, so the type on
			// display stays until something deactivates Slime_Info. It is the SetActive(true) at
			// the end of this method that arms this check for later calls.
			if (Slime_Info.activeSelf.Equals(false))
			{
				// There is no default branch. An unmatched Type rewrites no widget, so the panel
				// keeps whatever an earlier call left in it, yet it is still moved, shown and
				// passed to SetSlimeRank below.
				switch (Type)
				{
					// Each case has the same shape: five bar values written as constants here
					// rather than read from saved data; three localized strings for name, skill
					// and mission (keys slime_info_0 to slime_info_2 for this type); then level,
					// experience and rank read from prefs named after the type.
					case "Defender":
						// The icon is assigned twice in every case: first from DPMC, then again a
						// few lines down from this object's own Sprite_Defender field. The second
						// assignment is the one the panel ends up showing, so a sprite change has
						// to reach that field to be visible.
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Defender;
						// The five stat bars get fixed literals per type, not saved values, so a
						// slime's stat profile on this panel changes only by editing these
						// numbers. The sliders' own ranges are not set in this method.
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 10;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 10;
						// Texts go through LC.GetText, so changing a key here changes what every
						// language shows for this slime. The skill and mission keys each appear
						// only once per case.
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_0");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_1");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_2");
						// This is the second icon assignment, which overrides the DPMC sprite set
						// at the top of the case.
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Defender;
						// Levels are concatenated straight after "LV ". For example, a stored
						// Defender_Level of 4 shows as "LV 4".
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Defender_Level");
						// The name is written again with the same key as above, so what is shown
						// does not change. If only one of the two keys were edited, this later
						// write would decide the visible name.
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_0");
						// The experience needed for the current level is level ×
						// Data_Manager_Cntr.Slime_Level_Exp_Int, so the threshold grows linearly
						// with level. For example, with Slime_Level_Exp_Int at 100, level 3 and
						// 250 stored experience, the label reads "250 / 300". The next line
						// recomputes the same product for the bar, so the label and the bar agree
						// only while both keep this formula.
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Defender_Exp") + " / " + (ObscuredPrefs.GetInt("Defender_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						// The maximum is written before the value because a Unity Slider clamps
						// its value into [minValue, maxValue]. Writing the experience first would
						// clip it against the maximum left by the previously shown type. At level
						// 0 the maximum becomes 0 and the stored experience is clamped into that
						// range.
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Defender_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Defender_Exp");
						// The rank key is built from Type, which equals "Defender" inside this
						// case, so it reads Defender_Rank. The local is used only for the zero
						// test; the bonus text below reads the pref again.
						int Rank_Guardinan = ObscuredPrefs.GetInt(Type + "_Rank");
						// Rank 0 blanks the rank line instead of printing "+ 0%", so a slime with
						// no rank shows no rank text at all.
						if (Rank_Guardinan.Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							// The bonus is base = Rank_Damage_Int × rank, plus base × 0.1 ×
							// Buff_Slime_Rank, so each Buff_Slime_Rank step adds a tenth of the
							// base. Example: Rank_Damage_Int 5, rank 2 and Buff_Slime_Rank 3 give
							// a base of 10 plus 10 × 0.3 = 3, so the label reads "+ 13%". The 0.1f
							// makes the sum a float, so rank 1 with Buff_Slime_Rank 1 gives 5.5
							// and prints with a decimal.
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Gunner repeats the Defender steps with keys slime_info_3 to slime_info_5 and
					// the Gunner_Level, Gunner_Exp and Gunner_Rank prefs. Its zero-rank test calls
					// GetInt directly instead of going through a local, which gives the same
					// result.
					case "Gunner":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Gunner;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_3");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_4");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_5");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Gunner;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Gunner_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_3");
						// Each case reads the level pref three times: for the level label, this
						// text and the bar maximum. A change to how the level is stored has to be
						// mirrored in all three reads.
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gunner_Exp") + " / " + (ObscuredPrefs.GetInt("Gunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Gunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Gunner_Exp");
						// From here on, every case tests the rank by reading Type + "_Rank"
						// inline. The formula in the else branch is the same in all cases, so a
						// change to the rank bonus must be made in every case to keep the types
						// consistent.
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Sniper uses keys slime_info_6 to slime_info_8. Its sprite pair is
					// DPMC.Sprite_Sniper, then Sprite_Sniper, and as in every case only the later
					// one remains on the icon.
					case "Sniper":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Sniper;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 20;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_6");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_7");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_8");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Sniper;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Sniper_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_6");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Sniper_Exp") + " / " + (ObscuredPrefs.GetInt("Sniper_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Sniper_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Sniper_Exp");
						// Because Type is the switch value, Type + "_Rank" here is exactly
						// "Sniper_Rank", the same prefix as the literal Sniper_Level and
						// Sniper_Exp keys above.
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Turreter uses keys slime_info_9 to slime_info_11. Its power bar gets 100,
					// the largest literal written to any bar in this method, and how full that
					// looks depends on the slider's existing range, which is not set here.
					case "Turreter":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Turreter;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 70;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 10;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 100;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_9");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_10");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_11");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Turreter;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Turreter_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_9");
						// Example for Turreter at level 5 with Slime_Level_Exp_Int 100: the
						// threshold is 5 × 100 = 500, so 320 stored experience shows as "320 /
						// 500", and the bar is filled to 320 out of 500.
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Turreter_Exp") + " / " + (ObscuredPrefs.GetInt("Turreter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Turreter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Turreter_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Bomber uses slime_info_12 to slime_info_14 and the Bomber_* prefs. Adding a
					// new type means copying a block like this one and changing, all together, the
					// case label, the sprite pair, the five literals, the three text keys, the
					// repeated name key and every pref key.
					case "Bomber":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Bomber;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 70;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_12");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_13");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_14");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Bomber;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Bomber_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_12");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Bomber_Exp") + " / " + (ObscuredPrefs.GetInt("Bomber_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Bomber_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Bomber_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Sworder uses keys slime_info_15 to slime_info_17. Its attack speed and range
					// bars are 80 and 30, while the types above it in the switch, except Bomber,
					// have range 10 or 0.
					case "Sworder":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Sworder;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 70;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_15");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_16");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_17");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Sworder;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Sworder_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_15");
						// The experience label uses plain integer concatenation with no
						// formatting. A large product of level and Slime_Level_Exp_Int is computed
						// in int arithmetic before it is turned into text.
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Sworder_Exp") + " / " + (ObscuredPrefs.GetInt("Sworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Sworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Sworder_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Shotgunner uses keys slime_info_18 to slime_info_20, together with the
					// Shotgunner_Level, Shotgunner_Exp and Shotgunner_Rank prefs.
					case "Shotgunner":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Shotgunner;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 70;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 20;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_18");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_19");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_20");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Shotgunner;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Shotgunner_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_18");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Shotgunner_Exp") + " / " + (ObscuredPrefs.GetInt("Shotgunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Shotgunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Shotgunner_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							// Example for the rank bonus with no buff: when Buff_Slime_Rank is 0,
							// the second term is 0 and the label is just Rank_Damage_Int × rank.
							// For instance, a Rank_Damage_Int of 5 and rank 3 read "+ 15%".
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// AirStriker uses keys slime_info_21 to slime_info_23. Its key names use the
					// same capitalisation as the case label, "AirStriker_Level" and so on, because
					// the Type + "_Rank" key below only matches when both spellings are identical.
					case "AirStriker":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_AirStriker;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_21");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_22");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_23");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_AirStriker;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("AirStriker_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_21");
						// Example with AirStriker at level 2, Slime_Level_Exp_Int 100 and 80
						// stored experience: the label reads "80 / 200" and the bar's value is 80
						// against a maximum of 200.
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("AirStriker_Exp") + " / " + (ObscuredPrefs.GetInt("AirStriker_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("AirStriker_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("AirStriker_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Archer uses keys slime_info_24 to slime_info_26. Its attack speed bar is 90
					// and its range bar is 0.
					case "Archer":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Archer;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 60;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_24");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_25");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_26");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Archer;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Archer_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_24");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Archer_Exp") + " / " + (ObscuredPrefs.GetInt("Archer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Archer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Archer_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// RedArcher uses keys slime_info_27 to slime_info_29. It reads its own
					// RedArcher_* prefs, so its level and experience are kept apart from Archer's.
					case "RedArcher":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_RedArcher;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_27");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_28");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_29");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_RedArcher;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("RedArcher_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_27");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("RedArcher_Exp") + " / " + (ObscuredPrefs.GetInt("RedArcher_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("RedArcher_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("RedArcher_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// BigSworder uses keys slime_info_30 to slime_info_32. It shares HP 90, speed
					// 40 and power 80 with GunSworder, and the two differ only in attack speed and
					// range.
					case "BigSworder":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_BigSworder;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_30");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_31");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_32");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_BigSworder;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("BigSworder_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_30");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("BigSworder_Exp") + " / " + (ObscuredPrefs.GetInt("BigSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("BigSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("BigSworder_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							// The rank line combines the localized position_enhance_3 label with
							// the computed percentage, for example a label text followed by " +
							// 13%".
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// GunSworder uses keys slime_info_33 to slime_info_35. Its attack speed and
					// range are both 40, compared with 30 and 30 for BigSworder.
					case "GunSworder":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_GunSworder;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_33");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_34");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_35");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_GunSworder;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("GunSworder_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_33");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("GunSworder_Exp") + " / " + (ObscuredPrefs.GetInt("GunSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("GunSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("GunSworder_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Sickler uses keys slime_info_36 to slime_info_38. Its range bar of 80 is one
					// of the higher range literals in the method, second only to Wizard's 90.
					case "Sickler":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Sickler;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_36");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_37");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_38");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Sickler;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Sickler_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_36");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Sickler_Exp") + " / " + (ObscuredPrefs.GetInt("Sickler_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Sickler_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Sickler_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Axer uses keys slime_info_39 to slime_info_41, the last type whose texts
					// follow the slime_info_ numbering. Its HP of 90 matches the two Sworder
					// variants and Sickler.
					case "Axer":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Axer;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 70;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_39");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_40");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_41");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Axer;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Axer_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_39");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Axer_Exp") + " / " + (ObscuredPrefs.GetInt("Axer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Axer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Axer_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Wizard uses keys slime_info_42 to slime_info_44. It has the lowest HP
					// literal in the method, 10, together with the highest range, 90.
					case "Wizard":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Wizard;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 10;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 40;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 60;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_42");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_43");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_44");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Wizard;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Wizard_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_42");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Wizard_Exp") + " / " + (ObscuredPrefs.GetInt("Wizard_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Wizard_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Wizard_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Icer uses keys slime_info_45 to slime_info_47, which closes the slime_info_
					// sequence that started at 0 with Defender and steps by three per type.
					case "Icer":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Icer;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 20;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 60;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_45");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("slime_info_46");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("slime_info_47");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Icer;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Icer_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("slime_info_45");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Icer_Exp") + " / " + (ObscuredPrefs.GetInt("Icer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Icer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Icer_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// From Ninja on, the text keys come from the new_ set instead: new_2 for the
					// name, new_3 for the skill and new_4 for the mission. The name key is again
					// repeated below.
					case "Ninja":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Ninja;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 80;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("new_2");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("new_3");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("new_4");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Ninja;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Ninja_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("new_2");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Ninja_Exp") + " / " + (ObscuredPrefs.GetInt("Ninja_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Ninja_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Ninja_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Hunter's keys are new_20 for the name, new_36 for the skill and new_22 for
					// the mission, which is not a consecutive run, so each key has to be checked
					// on its own when editing.
					case "Hunter":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Hunter;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 60;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 90;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("new_20");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("new_36");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("new_22");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Hunter;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Hunter_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("new_20");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Hunter_Exp") + " / " + (ObscuredPrefs.GetInt("Hunter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Hunter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Hunter_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;

					// Buffer sets power, attack speed and range to 0, so three of its five bars
					// are written as empty. Its texts use new_143, new_154 and new_155.
					case "Buffer":
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = DPMC.Sprite_Buffer;
						Slime_Info.transform.Find("HP").Find("bar").GetComponent<Slider>().value = 30;
						Slime_Info.transform.Find("SPEED").Find("bar").GetComponent<Slider>().value = 50;
						Slime_Info.transform.Find("POWER").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("ATTACK_SPEED").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("ATTACK_RANGE").Find("bar").GetComponent<Slider>().value = 0;
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("new_143");
						Slime_Info.transform.Find("Text_Slime_Skill_Detail").GetComponent<Text>().text = LC.GetText("new_154");
						Slime_Info.transform.Find("Text_Slime_Mission_Detail").GetComponent<Text>().text = LC.GetText("new_155");
						Slime_Info.transform.Find("Icon_Slime").GetComponent<Image>().sprite = Sprite_Buffer;
						Slime_Info.transform.Find("Text_Level").GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("Buffer_Level");
						Slime_Info.transform.Find("Text_Slime_Name").GetComponent<Text>().text = LC.GetText("new_143");
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt("Buffer_Exp") + " / " + (ObscuredPrefs.GetInt("Buffer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("Buffer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int;
						Slime_Info.transform.Find("Icon_Slime").Find("Slime_Exp").Find("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt("Buffer_Exp");
						if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = string.Empty;
						}
						else
						{
							Slime_Info.transform.Find("Text_Rank").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " + " + (Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") + Data_Manager_Cntr.Rank_Damage_Int * ObscuredPrefs.GetInt(Type + "_Rank") * (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) + "%";
						}
						break;
				}
				// The pointer's screen x and the panel's current world y are passed to
				// ScreenToWorldPoint with depth 0, and the result becomes the panel's position.
				// The y input therefore depends on where an earlier call left the panel. The call
				// requires a camera tagged MainCamera, because Camera.main is null without one and
				// this line would throw.
				Slime_Info.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Slime_Info.transform.position.y, 0));

				// On the five listed screens, the panel is shifted by a fixed world offset of +1.3
				// on x and +8.8 on y. For example, a point at (2.0, -4.0) becomes (3.3, 4.8). Any
				// other Current_Screen value, including null, matches no case and leaves the panel
				// at the unshifted point.
				switch (Current_Screen)
				{
					case "Position":
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x + 1.3f, Slime_Info.transform.position.y + 8.8f, 0);
						break;

					case "Upgrade":
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x + 1.3f, Slime_Info.transform.position.y + 8.8f, 0);
						break;

					case "Enhance":
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x + 1.3f, Slime_Info.transform.position.y + 8.8f, 0);
						break;

					case "Baby":
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x + 1.3f, Slime_Info.transform.position.y + 8.8f, 0);
						break;

					case "Boss":
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x + 1.3f, Slime_Info.transform.position.y + 8.8f, 0);
						break;
				}
				// Activation comes only after every widget is written and the panel is placed. The
				// panel therefore never appears with another type's values or in its old position,
				// and the activeSelf check above starts blocking further calls from here.
				Slime_Info.SetActive(true);
				// SetSlimeRank is called last with the same Type, after activation, so whatever it
				// does runs with the panel already visible and filled for that type.
				SetSlimeRank(Type);
			}
		}
	}
}

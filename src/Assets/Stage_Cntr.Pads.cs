/*
 * Resolves sniper hits, switches the on-screen control pads for the chosen slime class, shows a
 * first-time guide for a class, fires random enemy air strikes and saves pause-menu toggles. A
 * sniper shot tests one point in the 2D world, then sends each enemy found there a blood effect
 * request and a Hurt message. SetPad always runs in three steps: it hides every active "Class_Pad"
 * object, dims every class portrait, then enables the pads for one class and brightens only that
 * portrait. Most work is passed to other objects through SendMessage, and settings are kept in
 * ObscuredPrefs under string keys.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour {

	#region Slime Attack Skill
	//============================================================
	// Slime의 스나이퍼 첫 공격
	//============================================================
	public void Slime_Sniper_Fire(Hashtable Parameters){

		// Parameters must hold a boxed Vector3 under "Aiming_Position" and a boxed float under
		// "Damage"; an unboxing cast to the wrong type (for example an int or double damage)
		// throws InvalidCastException.
		Vector3 Start_Position_V = (Vector3)Parameters["Aiming_Position"];
		float Damage = (float)Parameters["Damage"];

		// A zero direction makes RaycastAll act as a point test that returns every collider at the
		// aiming position, so several overlapping enemies can all be hit by one shot.
		RaycastHit2D[] hits = Physics2D.RaycastAll(Start_Position_V, Vector3.zero);

		for(int i = 0; i < hits.Length; i++){
			// Both the hit collider and the object behind hits[i].transform must be tagged
			// "Enemy"; anything else at the point is skipped.
			if(hits[i].collider.tag.Equals("Enemy") && 
				hits[i].transform.gameObject != null &&
				hits[i].transform.gameObject.tag.Equals("Enemy")){

					// arr is a shared field reused for every hit, so it is cleared first;
					// Make_Blood reads its five entries in this order: string code, position,
					// scale, rotation, target object.
					arr.Clear();

					arr.Add("001");
					arr.Add(Start_Position_V);
					// The scale is the inverse of the enemy's x scale, used for both x and y; an
					// enemy with localScale.x of 2 gives (0.5, 0.5, 0).
					arr.Add(new Vector3(1.0f/hits[i].transform.localScale.x, 1.0f/hits[i].transform.localScale.x, 0));
					arr.Add(transform.eulerAngles);
					arr.Add(hits[i].transform.gameObject);

					// SendMessage runs the receiver at once, so Make_Blood has read arr before the
					// next loop pass clears and refills it.
					Blood_Manager.SendMessage("Make_Blood", arr);

					// Damage goes to the collider's own object; with SendMessage's default options
					// a missing Hurt receiver causes an error.
					hits[i].collider.transform.SendMessage("Hurt", Damage);
				}
		}
	}
	#endregion

	#region Camera Control
	//============================================================
	// 카메라 줌
	//============================================================
	public void Camera_Zoom(float size){
		// The size is passed unchanged to the camera's ZoomTo handler, which decides how it is
		// applied.
		Main_Camera.SendMessage("ZoomTo", size);
	}
	#endregion

	#region Slime Class Control
	//============================================================
	//							클래스 선택
	//============================================================

	//============================================================
	//						 슬롯 포트레이트 반투명으로
	//============================================================
	public void UnselectAllSlimePortrait() {

		// Grey (100, 100, 100) with full alpha marks unselected portraits; SetPad restores white
		// (255, 255, 255) on the chosen one. Each portrait must keep a child named
		// "<Class>_Button" with an Image, or Find returns null and the assignment throws.
		Color32 Unselected_Color = new Color32(100, 100, 100, 255);

		Portrait_Defender.transform.Find("Defender_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Gunner.transform.Find("Gunner_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Sniper.transform.Find("Sniper_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Turreter.transform.Find("Turreter_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Bomber.transform.Find("Bomber_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Sworder.transform.Find("Sworder_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Shotgunner.transform.Find("Shotgunner_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_AirStriker.transform.Find("AirStriker_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Archer.transform.Find("Archer_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_RedArcher.transform.Find("RedArcher_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_BigSworder.transform.Find("BigSworder_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_GunSworder.transform.Find("GunSworder_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Sickler.transform.Find("Sickler_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Axer.transform.Find("Axer_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Wizard.transform.Find("Wizard_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Icer.transform.Find("Icer_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Ninja.transform.Find("Ninja_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Hunter.transform.Find("Hunter_Button").GetComponent<Image>().color = Unselected_Color;
		Portrait_Buffer.transform.Find("Buffer_Button").GetComponent<Image>().color = Unselected_Color;
	}

	//============================================================
	// 조작패드 설정
	//============================================================
	public void SetPad(string Type){

		// Hiding and dimming come first so no pad or highlight from the previous class is left on
		// when the new one is enabled.
		Hidden_Pad("All");
		UnselectAllSlimePortrait();

		// Nineteen class strings are handled; "none" or any unmatched string leaves every class
		// pad hidden and every portrait dimmed.
		switch(Type){
		case "Defender_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			// A class pad that is not assigned is skipped, but the movement pads still turn on and
			// the portrait is still highlighted.
			if(Defender_Pad != null){
				Defender_Pad.SetActive(true);
			}

			Portrait_Defender.transform.Find("Defender_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Gunner_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Gunner_Pad != null){
				Gunner_Pad.SetActive(true);
			}

			Portrait_Gunner.transform.Find("Gunner_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Sniper_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Sniper_Pad != null){
				Sniper_Pad.SetActive(true);
			}

			Portrait_Sniper.transform.Find("Sniper_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
		
		// Turreter enables only Move_Pad; it is the one class here that gets no Jump_Pad.
		case "Turreter_Pad":
			Move_Pad.SetActive(true);

			if(Turreter_Pad != null){
				Turreter_Pad.SetActive(true);
			}

			Portrait_Turreter.transform.Find("Turreter_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Bomber_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Bomber_Pad != null){
				Bomber_Pad.SetActive(true);
			}

			Portrait_Bomber.transform.Find("Bomber_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;

		case "Sworder_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Sworder_Pad != null){
				Sworder_Pad.SetActive(true);
			}

			Portrait_Sworder.transform.Find("Sworder_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;

		case "Shotgunner_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Shotgunner_Pad != null){
				Shotgunner_Pad.SetActive(true);
			}

			Portrait_Shotgunner.transform.Find("Shotgunner_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "AirStriker_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(AirStriker_Pad != null){
				AirStriker_Pad.SetActive(true);
			}

			Portrait_AirStriker.transform.Find("AirStriker_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;

		case "Archer_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Archer_Pad != null){
				Archer_Pad.SetActive(true);
			}

			Portrait_Archer.transform.Find("Archer_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "RedArcher_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(RedArcher_Pad != null){
				RedArcher_Pad.SetActive(true);
			}

			Portrait_RedArcher.transform.Find("RedArcher_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "BigSworder_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(BigSworder_Pad != null){
				BigSworder_Pad.SetActive(true);
			}

			Portrait_BigSworder.transform.Find("BigSworder_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "GunSworder_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(GunSworder_Pad != null){
				GunSworder_Pad.SetActive(true);
			}

			Portrait_GunSworder.transform.Find("GunSworder_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Sickler_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Sickler_Pad != null){
				Sickler_Pad.SetActive(true);
			}

			Portrait_Sickler.transform.Find("Sickler_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Axer_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Axer_Pad != null){
				Axer_Pad.SetActive(true);
			}

			Portrait_Axer.transform.Find("Axer_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Wizard_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Wizard_Pad != null){
				Wizard_Pad.SetActive(true);
			}

			Portrait_Wizard.transform.Find("Wizard_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Icer_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Icer_Pad != null){
				Icer_Pad.SetActive(true);
			}

			Portrait_Icer.transform.Find("Icer_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Ninja_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Ninja_Pad != null){
				Ninja_Pad.SetActive(true);
			}

			Portrait_Ninja.transform.Find("Ninja_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;
	
		case "Hunter_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Hunter_Pad != null){
				Hunter_Pad.SetActive(true);
			}

			Portrait_Hunter.transform.Find("Hunter_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;

		case "Buffer_Pad":
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);

			if(Buffer_Pad != null){
				Buffer_Pad.SetActive(true);
			}

			Portrait_Buffer.transform.Find("Buffer_Button").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			break;

		case "none":
			break;
		}
	}

	//============================================================
	// 조작패드 감추기
	//============================================================
	public void Hidden_Pad(string Type){
		// Only "All" does anything; any other value returns without change.
		switch(Type){
		
		case "All":
			
			// FindGameObjectsWithTag returns only active objects, which is enough because pads
			// that are already inactive are already hidden.
			GameObject[] GO_arr = GameObject.FindGameObjectsWithTag("Class_Pad");
			
			for(int i = 0;i < GO_arr.Length;i ++){
				GO_arr[i].SetActive(false);	
			}
			
			break;

		}
	}
	#endregion

	#region Slime Class Guide Control
	//============================================================
	//							Slime 첫 선택 튜토리얼
	//============================================================
	public void ShowClassFirstWindow(string Type){

		// Transform.Find also finds inactive children, so both text components can be looked up
		// before Class_Guide is shown.
		Text First_Text_N = Class_Guide.transform.Find("Text_Class_Guide_Normal").GetComponent<Text>();
		Text First_Text_D = Class_Guide.transform.Find("Text_Class_Guide").GetComponent<Text>();

		Class_Guide.SetActive(true);

		// The normal text is the class name key plus the shared "slime_info_48" key, joined by a
		// space; the detail text is one key per class. From Defender to Icer the name keys step by
		// 3 (0, 3, … 45) and the detail keys run 49 to 64; the last three classes use "new_" keys.
		// An unmatched Type leaves the previous texts in place.
		switch(Type){
		case "Defender":
			First_Text_N.text = LC.GetText("slime_info_0") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_49");

			break;

		case "Gunner":
			First_Text_N.text = LC.GetText("slime_info_3") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_50");
			break;

		case "Sniper":
			First_Text_N.text = LC.GetText("slime_info_6") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_51");
			break;

		case "Turreter":
			First_Text_N.text = LC.GetText("slime_info_9") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_52");
			break;

		case "Bomber":
			First_Text_N.text = LC.GetText("slime_info_12") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_53");
			break;

		case "Sworder":
			First_Text_N.text = LC.GetText("slime_info_15") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_54");
			break;

		case "Shotgunner":
			First_Text_N.text = LC.GetText("slime_info_18") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_55");
			break;

		case "AirStriker":
			First_Text_N.text = LC.GetText("slime_info_21") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_56");
			break;

		case "Archer":
			First_Text_N.text = LC.GetText("slime_info_24") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_57");
			break;

		case "RedArcher":
			First_Text_N.text = LC.GetText("slime_info_27") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_58");
			break;

		case "BigSworder":
			First_Text_N.text = LC.GetText("slime_info_30") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_59");
			break;

		case "GunSworder":
			First_Text_N.text = LC.GetText("slime_info_33") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_60");
			break;

		case "Sickler":
			First_Text_N.text = LC.GetText("slime_info_36") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_61");
			break;

		case "Axer":
			First_Text_N.text = LC.GetText("slime_info_39") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_62");
			break;

		case "Wizard":
			First_Text_N.text = LC.GetText("slime_info_42") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_63");
			break;

		case "Icer":
			First_Text_N.text = LC.GetText("slime_info_45") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("slime_info_64");
			break;

		case "Ninja":
			First_Text_N.text = LC.GetText("new_2") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("new_6");
			break;

		case "Hunter":
			First_Text_N.text = LC.GetText("new_20") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("new_21");
			break;

		case "Buffer":
			First_Text_N.text = LC.GetText("new_143") + " " + LC.GetText("slime_info_48");
			First_Text_D.text = LC.GetText("new_156");
			break;
		}

		// The flag is written for any Type, matched or not; for example "Sniper" stores
		// "Sniper_First_YN" = "Y".
		ObscuredPrefs.SetString(Type + "_First_YN", "Y");

		Class_Guide.SetActive(true);
	}

	//============================================================
	// Close First Class Window
	//============================================================
	public void CloseClassFirstWindow(){
		// Only hides the window; the seen flag set in ShowClassFirstWindow stays stored.
		Class_Guide.SetActive(false);
	}
	#endregion

	#region Missile Control
	//============================================================
	//							적 에어스트라이크
	//============================================================
	public void EnemyAirStrike(){
		// The integer overload excludes the upper bound, so 0 to 3 picks one of four projectile
		// kinds with equal chance.
		switch(Random.RandomRange(0, 4)){
		case 0:
			AirStrike_Manager.SendMessage("AirStrikeGo", "Enemy_Missile");
			break;

		case 1:
			AirStrike_Manager.SendMessage("AirStrikeGo", "Enemy_Bullet");
			break;

		case 2:
			AirStrike_Manager.SendMessage("AirStrikeGo", "Enemy_Arrow");
			break;

		case 3:
			AirStrike_Manager.SendMessage("AirStrikeGo", "Enemy_Yellow_Bullet");
			break;
		}

		// The integer overload gives a value from 30 to 59 inclusive, which sets the wait before
		// the next enemy air strike.
		Enemy_AirStrike_Delay = Random.RandomRange(30, 60);
	}
	#endregion

	#region Puase Menu Control
	//============================================================
	//							효과음
	//============================================================
	public void EffectLevelChange(bool Type){
		// The stored value comes from reading the toggle itself, not from the bool argument; on
		// stores 1 and off stores 0.
		if(Screen_Puase_Menu.transform.Find("Toggle_Effect").GetComponent<Toggle>().isOn.Equals(true)){
			ObscuredPrefs.SetInt("EffectDown", 1);
		}
		else{
			ObscuredPrefs.SetInt("EffectDown", 0);
		}
	}

	//============================================================
	//						진동
	//============================================================
	public void VibeLevelChange(bool Type){
		// Same pattern as the effect toggle, saved under the key "BiveDown".
		if(Screen_Puase_Menu.transform.Find("Toggle_Vibe").GetComponent<Toggle>().isOn.Equals(true)){
			ObscuredPrefs.SetInt("BiveDown", 1);
		}
		else{
			ObscuredPrefs.SetInt("BiveDown", 0);
		}
	}
	#endregion
}

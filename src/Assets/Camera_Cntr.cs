using UnityEngine;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Camera_Cntr : MonoBehaviour {

	GameObject Manager;

	GameObject NPC_Manager;
	NPC_Manager_Cntr NPCC;

	GameObject Sound_Manager;
	GameObject AirStrike_Manager;
	AirStrike_Manager_Cntr AIRSTRIKERMANAGERC;

	GameObject Party_Manager;
	GameObject Stage_Manager;

	public GameObject Camera_Slime;
	public GameObject Camera_Target;

	[HideInInspector]public string Camera_Target_YN = "N";
	float CameraTargetZoomTime;
	float CameraTargetZoomDelay;
	string CameraTargetZoomType;

	[HideInInspector]public string PositionToParty_YN = "N";
	string Temp_Camera_Slime_Name;
	GameObject BG;
	GameObject Back_Sky;
	GameObject Back_Building_1;
	GameObject Back_Building_2;

	GameObject Main_Canvas;

	Hashtable HT = new Hashtable ();
	ArrayList arr = new ArrayList();
	Camera Main_Camera;
	Stage_Cntr STC;

	string PlayType = "Control";

	float OriginZoomSize;
	public float CameraZoomSize;

	Vector3 Origin_BG_Position;
	Vector3 Origin_Back_Sky_Position;
	Vector3 Origin_Back_Building_1_Position;
	Vector3 Origin_Back_Building_2_Position;

	GameObject Slime_Start_Point;
	GameObject Slime_Start_Point_First;
	GameObject Slime_Start_Point_Second;
	GameObject Slime_Start_Point_Last;

	GameObject Wall_First_Line;
	Enemy_Wall_Cntr EWC;

	private void Awake(){
		Party_Manager = GameObject.Find ("Party_Manager");

		Manager = GameObject.Find("Manager");

		NPC_Manager = Manager.transform.Find("NPC_Manager").gameObject;
		NPCC = NPC_Manager.GetComponent<NPC_Manager_Cntr>();

		Stage_Manager = Manager.transform.Find("Stage_Manager").gameObject;
		Sound_Manager = Manager.transform.Find ("Sound_Manager").gameObject;

		AirStrike_Manager = Manager.transform.Find ("AirStrike_Manager").gameObject;
		AIRSTRIKERMANAGERC = AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr> ();

		STC = Stage_Manager.GetComponent<Stage_Cntr> ();
		Main_Camera = GetComponent<Camera> ();

		BG = GameObject.Find ("Map").transform.Find ("BG").gameObject;
		if ((ObscuredPrefs.GetInt("Selected_Stage") % 3).Equals (1)) {
			Back_Sky = BG.transform.Find ("Sky_Day").gameObject;
		} else if ((ObscuredPrefs.GetInt("Selected_Stage") % 3).Equals (2)) {
			Back_Sky = BG.transform.Find ("Sky_Sunset").gameObject;
		} else if ((ObscuredPrefs.GetInt("Selected_Stage") % 3).Equals (0)) {
			Back_Sky = BG.transform.Find ("Sky_Night").gameObject;
		}
		Back_Sky.SetActive (true);

		Back_Building_1 = GameObject.Find ("Back_Building_1");
		Back_Building_2 = GameObject.Find ("Back_Building_2");

		Slime_Start_Point = GameObject.Find ("Slime_Start_Point");
		Wall_First_Line = GameObject.Find ("Wall_First_Line");
		EWC = Wall_First_Line.GetComponent<Enemy_Wall_Cntr>();

		Main_Canvas = GameObject.Find ("Main_Canvas");

		PlayType = ObscuredPrefs.GetString ("PlayType");
	}

	// Use this for initialization
	void Start () {
		Origin_BG_Position = BG.transform.position;
		Origin_Back_Sky_Position = Back_Sky.transform.position;
		Origin_Back_Building_1_Position = Back_Building_1.transform.position;
		Origin_Back_Building_2_Position = Back_Building_2.transform.position;

		OriginZoomSize = 6;
	}

	// Update is called once per frame
	void Update () {
		if(PositionToParty_YN.Equals("Y")){
			if (PlayType.Equals ("Control") || PlayType.Equals ("Relay") || PlayType.Equals ("Duo")) {
				PositionToParty ();
			} else if (PlayType.Equals ("Auto")) {
				PositionToNPC ();
			}
		}

		CameraTargetZoomTime += 1 * Time.deltaTime;
	}

	public void Shake_Long(Hashtable HT_Shake){
		if (ObscuredPrefs.GetInt ("BiveDown") < 1) {
			StartCoroutine ("IE_Shake_Long", HT_Shake);
		}
	}
	public IEnumerator IE_Shake_Long(Hashtable HT_Shake){
		float ShakeTime = (float)HT_Shake["time"];
		float CheckTime = 0;

		while (true) {

			Back_Sky.transform.DOKill();
			Back_Building_1.transform.DOKill();
			Back_Building_2.transform.DOKill();
			Main_Camera.transform.DOKill();

			CallbackBGShake ();
			CallbackCameraShake ();
			ShakeCameraAmount_Dragon (HT_Shake);

			yield return new WaitForSeconds (0.1f);

			CheckTime += 0.1f;
			if (CheckTime > ShakeTime) {

				Back_Sky.transform.DOKill();
				Back_Building_1.transform.DOKill();
				Back_Building_2.transform.DOKill();
				Main_Camera.transform.DOKill();

				CallbackBGShake ();
				CallbackCameraShake ();
				yield break;
			}
		}
	}

	public void ShakeCameraAmount_Dragon(Hashtable HT_Shake){
		float DragonX = 2;

		Back_Sky.transform.DOShakePosition ((float)HT_Shake ["time"],((float)HT_Shake ["power"])*0.2f * DragonX, 10, 90, false, true);
		Back_Building_1.transform.DOShakePosition ((float)HT_Shake ["time"],((float)HT_Shake ["power"])*0.6f * DragonX, 10, 90, false, true);
		Back_Building_2.transform.DOShakePosition ((float)HT_Shake ["time"],((float)HT_Shake ["power"])*1f * DragonX, 10, 90, false, true)
			.OnComplete (CallbackBGShake);

		if (HT_Shake ["CameraShake_YN"] != null && HT_Shake ["CameraShake_YN"].ToString ().Equals ("Y")) {
			Main_Camera.transform.DOShakePosition ((float)HT_Shake ["time"], ((float)HT_Shake ["power"]) * 1f * DragonX, 10, 90, false, true)
				.OnComplete (CallbackCameraShake);
		}
	}

	public void ShakeCameraAmount(Hashtable HT_Shake){
		if (AIRSTRIKERMANAGERC.Dragon_Doing_YN.Equals ("N") && ObscuredPrefs.GetInt ("BiveDown") < 1) {
			float DragonX = 2;

			Back_Sky.transform.DOShakePosition ((float)HT_Shake ["time"],((float)HT_Shake ["power"])*0.2f * DragonX, 10, 90, false, true);
			Back_Building_1.transform.DOShakePosition ((float)HT_Shake ["time"],((float)HT_Shake ["power"])*0.6f * DragonX, 10, 90, false, true);
			Back_Building_2.transform.DOShakePosition ((float)HT_Shake ["time"],((float)HT_Shake ["power"])*1f * DragonX, 10, 90, false, true)
				.OnComplete (CallbackBGShake);

			if (HT_Shake ["CameraShake_YN"] != null && HT_Shake ["CameraShake_YN"].ToString ().Equals ("Y")) {
				PositionToParty_YN = "N";
				Main_Camera.transform.DOShakePosition ((float)HT_Shake ["time"], ((float)HT_Shake ["power"]) * 1f * DragonX, 10, 90, false, true)
					.OnComplete (CallbackCameraShake);
			}
		}
	}

	public void CallbackBGShake(){
		Back_Sky.transform.position = new Vector3 (Back_Sky.transform.position.x, Origin_Back_Sky_Position.y, Origin_Back_Sky_Position.z);
		Back_Building_1.transform.position = new Vector3 (Back_Building_1.transform.position.x, Origin_Back_Building_1_Position.y, Origin_Back_Building_1_Position.z);
		Back_Building_2.transform.position = new Vector3 (Back_Building_2.transform.position.x, Origin_Back_Building_2_Position.y, Origin_Back_Building_2_Position.z);
	}

	public void CallbackCameraShake(){
		PositionToParty_YN = "Y";
	}

	public void TargetZoom(Hashtable HT){
		if (AIRSTRIKERMANAGERC.Dragon_Doing_YN.Equals ("N")) {
			GameObject Object = (GameObject)HT ["Object"];
			float Time = (float)HT ["Time"];
			float Size = (float)HT ["Size"];
			string Type = (string)HT ["Type"];	

			CameraTargetZoomTime = 0;

			Camera_Target_YN = "Y";
			Camera_Target = Object;
			CameraTargetZoomDelay = Time;

			CameraTargetZoomType = Type;
			switch (CameraTargetZoomType) {
			case "OutExpo":
				Main_Camera.DOOrthoSize (CameraZoomSize + Size, 0.1f).SetEase (Ease.OutExpo);
				break;
			case "InExpo":
				Main_Camera.DOOrthoSize (CameraZoomSize + Size, 0.1f).SetEase (Ease.InExpo);
				break;
			case "":
				Main_Camera.DOOrthoSize (CameraZoomSize + Size, 0.1f);
				break;
			}
		}
	}

	public void ZoomTo(float size){
		if (AIRSTRIKERMANAGERC.Dragon_Doing_YN.Equals ("N")) {
			CameraZoomSize = size;

			Main_Camera.DOKill ();

			if (OriginZoomSize < size) {
				Main_Camera.DOOrthoSize (CameraZoomSize, 0.1f).SetEase (Ease.InExpo);
			} else {
				Main_Camera.DOOrthoSize (CameraZoomSize, 0.3f).SetEase (Ease.InExpo);
			}
		}
	}

	public void ZoomOriginal(){
		Main_Camera.DOOrthoSize (Stage_Manager.GetComponent<Stage_Cntr>().CameraZoomSize, 0).SetEase (Ease.InExpo);
	}

	void PositionToParty(){
		Vector3 Pos;
		int ii = 0;
		if (Camera_Slime != null) {
			Temp_Camera_Slime_Name = Camera_Slime.name;
		}
		while (Camera_Slime == null) {
			Camera_Slime = GameObject.Find ((string)STC.Selected_Slimes [ii]);
			if (Camera_Slime != null) {
				if (Camera_Slime.GetComponent<Slime_Class> ().DefencePosition.IndexOf ("Second") != -1) {
					if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto")) {
						EWC.LineBreak ("First");
					}
				}
				if (Camera_Slime.GetComponent<Slime_Class> ().DefencePosition.IndexOf ("Last") != -1) {
					if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto")) {
						EWC.LineBreak ("Second");
					}
				}
			}

			if (ii + 1 == STC.Selected_Slimes.Count && Camera_Slime == null) {
				GameObject.Find("Blood_Manager").gameObject.transform.position = Slime_Start_Point.transform.Find(STC.CurrentLine).Find("Bottom").position;
				Camera_Slime = GameObject.Find ("Blood_Manager").gameObject;
			}
			ii++;

		}
		if (Camera_Slime.transform.Find ("Slime_Default") != null) {
			Pos = Camera_Slime.transform.Find ("Slime_Default").transform.position;
		} else {
			Pos = Camera_Slime.transform.position;
			Main_Canvas.SetActive (false);
			Stage_Manager.SendMessage ("MissionFail");
		}

		if (Temp_Camera_Slime_Name != Camera_Slime.name) {
			Change_Camera_Slime (Camera_Slime.name);
		}

		if (Camera_Target_YN.Equals ("N")) {
			if (Camera_Slime.transform.Find ("Slime_Default") != null) {
				Pos.x += 5;
				Pos.y += -1.5f + Camera_Slime.transform.Find ("Slime_Default").position.y / -1.5f;
				Pos.z = -100;
			} else {
				Pos.x += 5;
				Pos.y += 1;
				Pos.z = -100;
			}
		} else {
			Pos = Camera_Target.transform.position;
			Pos.z = -100;
			if(CameraTargetZoomTime > CameraTargetZoomDelay){
				StartCoroutine("ReturnZoom");
			}
		}

		transform.position += 0.3f * (Pos - transform.position);
	}

	void PositionToNPC(){
		Vector3 Pos;
		int ii = 0;
		if (Camera_Slime != null) {
			Temp_Camera_Slime_Name = Camera_Slime.name;
		}
		while (Camera_Slime == null) {
			for (int i = 0; i < NPCC.arr_Npc.Count; i++) {
				if (!NPCC.arr_Npc [i].Equals (null)) {
					if (((GameObject)NPCC.arr_Npc [i]).tag.IndexOf ("First_Line") != -1) {
						Camera_Slime = (GameObject)NPCC.arr_Npc [i];
						ii++;
						break;
					}
				}
			}
			if (Camera_Slime != null) {
				break;
			}
			for (int i = 0; i < NPCC.arr_Npc.Count; i++) {
				if (!NPCC.arr_Npc [i].Equals (null)) {
					if (((GameObject)NPCC.arr_Npc [i]).tag.IndexOf ("Second_Line") != -1) {
						Camera_Slime = (GameObject)NPCC.arr_Npc [i];
						ii++;
						break;
					}
				}
			}
			if (Camera_Slime != null) {
				break;
			}
			for (int i = 0; i < NPCC.arr_Npc.Count; i++) {
				if (!NPCC.arr_Npc [i].Equals (null)) {
					if (((GameObject)NPCC.arr_Npc [i]).tag.IndexOf ("Last_Line") != -1) {
						Camera_Slime = (GameObject)NPCC.arr_Npc [i];
						if (i.Equals (NPCC.arr_Npc.Count - 1)) {
							break;
						}
						ii++;
						break;
					}
				}
			}
			if (Camera_Slime != null) {
				if (Camera_Slime.tag.Equals ("Second_Line_NPC")) {
					if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto")) {
						EWC.LineBreak ("First");
					}
				}
				if (Camera_Slime.tag.Equals ("Last_Line_NPC")) {
					if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto")) {
						EWC.LineBreak ("Second");
					}
				}
			}

			if (ii + 1 == NPCC.arr_Npc.Count && Camera_Slime == null) {
				GameObject.Find("Blood_Manager").gameObject.transform.position = Slime_Start_Point.transform.Find(STC.CurrentLine).Find("Bottom").position;
				Camera_Slime = GameObject.Find ("Blood_Manager").gameObject;
			}
			ii++;

		}
		if (Camera_Slime.transform.Find ("Slime_Default") != null) {
			Pos = Camera_Slime.transform.Find ("Slime_Default").transform.position;
		} else {
			Pos = Camera_Slime.transform.position;
			Main_Canvas.SetActive (false);
			Stage_Manager.SendMessage ("MissionFail");
		}

		if (Temp_Camera_Slime_Name != Camera_Slime.name) {
			Change_Camera_Slime (Camera_Slime.name);
		}

		if (Camera_Target_YN.Equals ("N")) {
			if (Camera_Slime.transform.Find ("Slime_Default") != null) {
				Pos.x += 10;
				Pos.y += -1.5f + Camera_Slime.transform.Find ("Slime_Default").position.y / -1.5f;
				Pos.z = -100;
			} else {
				Pos.x += 5;
				Pos.y += 1;
				Pos.z = -100;
			}
		} else {
			Pos = Camera_Target.transform.position;
			Pos.z = -100;
			if(CameraTargetZoomTime > CameraTargetZoomDelay){
				StartCoroutine("ReturnZoom");
			}
		}

		transform.position += 0.3f * (Pos - transform.position);
	}

	IEnumerator ReturnZoom(){
		switch (CameraTargetZoomType) {
		case "OutExpo":
			Main_Camera.DOOrthoSize (CameraZoomSize, 0.1f).SetEase (Ease.OutExpo);
			break;
		case "InExpo":
			Main_Camera.DOOrthoSize (CameraZoomSize, 0.1f).SetEase (Ease.InExpo);
			break;
		case "":
			Main_Camera.DOOrthoSize (CameraZoomSize, 0.1f);
			break;
		}

		yield return new WaitForSeconds (0.1f);
		Camera_Target_YN = "N";
		CameraTargetZoomTime = 0;
		ZoomTo (OriginZoomSize);
	}

	public void Change_Camera_Slime(string Type){
		
		if (STC.Guide_Doing_YN.Equals ("N")) {
			Party_Manager.SendMessage ("AllSlimeStop");
			switch (Type) {
			case "Slime_Defender":
				if (GameObject.Find ("Slime_Defender") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Defender");
					Stage_Manager.SendMessage ("SetPad", "Defender_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());	
				}
				break;
			case "Slime_Gunner":
				if (GameObject.Find ("Slime_Gunner") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Gunner");
					Stage_Manager.SendMessage ("SetPad", "Gunner_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Sniper":
				if (GameObject.Find ("Slime_Sniper") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Sniper");
					Stage_Manager.SendMessage ("SetPad", "Sniper_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Turreter":
				if (GameObject.Find ("Slime_Turreter") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Turreter");
					Stage_Manager.SendMessage ("SetPad", "Turreter_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Bomber":
				if (GameObject.Find ("Slime_Bomber") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Bomber");
					Stage_Manager.SendMessage ("SetPad", "Bomber_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Sworder":
				if (GameObject.Find ("Slime_Sworder") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Sworder");
					Stage_Manager.SendMessage ("SetPad", "Sworder_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Shotgunner":
				if (GameObject.Find ("Slime_Shotgunner") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Shotgunner");
					Stage_Manager.SendMessage ("SetPad", "Shotgunner_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_AirStriker":
				if (GameObject.Find ("Slime_AirStriker") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_AirStriker");
					Stage_Manager.SendMessage ("SetPad", "AirStriker_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Archer":
				if (GameObject.Find ("Slime_Archer") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Archer");
					Stage_Manager.SendMessage ("SetPad", "Archer_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_RedArcher":
				if (GameObject.Find ("Slime_RedArcher") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_RedArcher");
					Stage_Manager.SendMessage ("SetPad", "RedArcher_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_BigSworder":
				if (GameObject.Find ("Slime_BigSworder") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_BigSworder");
					Stage_Manager.SendMessage ("SetPad", "BigSworder_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_GunSworder":
				if (GameObject.Find ("Slime_GunSworder") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_GunSworder");
					Stage_Manager.SendMessage ("SetPad", "GunSworder_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Sickler":
				if (GameObject.Find ("Slime_Sickler") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Sickler");
					Stage_Manager.SendMessage ("SetPad", "Sickler_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Axer":
				if (GameObject.Find ("Slime_Axer") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Axer");
					Stage_Manager.SendMessage ("SetPad", "Axer_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Wizard":
				if (GameObject.Find ("Slime_Wizard") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Wizard");
					Stage_Manager.SendMessage ("SetPad", "Wizard_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Icer":
				if (GameObject.Find ("Slime_Icer") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Icer");
					Stage_Manager.SendMessage ("SetPad", "Icer_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Ninja":
				if (GameObject.Find ("Slime_Ninja") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Ninja");
					Stage_Manager.SendMessage ("SetPad", "Ninja_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Hunter":
				if (GameObject.Find ("Slime_Hunter") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Hunter");
					Stage_Manager.SendMessage ("SetPad", "Hunter_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			case "Slime_Buffer":
				if (GameObject.Find ("Slime_Buffer") != null) {
					Party_Manager.SendMessage ("Now_Selected_Slime_Change", "Slime_Buffer");
					Stage_Manager.SendMessage ("SetPad", "Buffer_Pad");
					Camera_Slime = GameObject.Find (Type.ToString ());
				}
				break;
			}
			if (Camera_Slime.GetComponent<Slime_Class> () != null) {
				Slime_Class SC = Camera_Slime.GetComponent<Slime_Class> ();
				Stage_Manager.SendMessage ("SetLinePortrait", SC.DefencePosition);
			}
		}
	}

}

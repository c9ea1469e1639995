using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class Device_Manager : MonoBehaviour {

	/* Prefab 연결 */
	GameObject canvas;
	GameObject Front_Canvas;
	GameObject Screen_Puase_Menu;

	/* Function */

	public void Awake(){
		//해당씬에 상관없이 공용으로 쓰이는 오브젝트 
		canvas = GameObject.Find ("Canvas");
		Front_Canvas = GameObject.Find ("Front_Canvas");
		Screen_Puase_Menu = GameObject.Find ("Screen_Puase_Menu");
	}

	public void Start () {
		SetDeviceSetting ();
	}

	public void SetDeviceSetting(){
		switch(Application.loadedLevelName){
		case "Title_1":

			break;
		case "Loading_1":

			break;
		case "Position_1":

			break;
		case "Stage_1":

			break;
		}
	}

	// 타이틀 화면 시작: 로딩 화면을 거쳐 포지션 화면으로 (첫 실행은 튜토리얼)
	public void GameStart(){
		ObscuredPrefs.SetString ("GotoPosition_YN", "Y");
		SceneManager.LoadScene ("Loading_1");
	}

	public void OpenURL(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.elviro.slime_great_war");		
	}
}

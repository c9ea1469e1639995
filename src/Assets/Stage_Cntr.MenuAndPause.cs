/*
 * Holds the in-stage menu, pause and result handling for Stage_Cntr, with every setting read from
 * and written to ObscuredPrefs. Stage advance and mode checks come first, then the music and audio
 * controls, which share the "Master_Audio_OnOff" and "Audio_Volume" keys. Pause, button-guide and
 * class-guide screens all freeze play by setting Time.timeScale to 0.00001 and unfreeze through
 * the Resume coroutine, which owns resume_ing_YN and Guide_Doing_YN. The guide screens share three
 * temp flags that record which overlays they hid, so the closing call can restore them. Physics
 * layer rules and the mission-complete sequence close the file.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using AppAdvisory.SharingSystem;

public partial class Stage_Cntr : MonoBehaviour {

  /// <summary>
  /// Set to "Y" when the matching overlay was visible at the moment a guide opened, so closing that
  /// guide turns only that overlay back on; ButtonGuidePause and ClassGuidePause share all three.
  /// </summary>
  private string tempSystemTextBG_Bool_String = "N";
  private string tempSystemText_Bool_String = "N";
  private string tempBossLIfe_Bool_String = "N";

  /// <summary>
  /// Refuses to advance in Relay or Duo mode unless the player has enough medals and gems, letting
  /// the princess say why and returning before anything is changed. The medal need grows with the
  /// stage: stage 3 with a medal price of 10 needs 30 medals.
  /// </summary>
  public void NextStage()
  {

    // 릴레이 모드 일떄 체크
    if(ObscuredPrefs.GetString("PlayType").Equals("Relay")){
      if(ObscuredPrefs.GetInt("Medal_Count") < ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Relay_Price_Int){
        arr.Clear();
        arr.Add("Cry");
        arr.Add(LC.GetText("princess_chat_12"));
        Chat_Princess.SendMessage("Say",arr);
        return;
      }

      if(ObscuredPrefs.GetInt("Gem_Count") < Data_Manager_Cntr.Relay_Price_Diamond_Count){
        arr.Clear();
        arr.Add("Cry");
        arr.Add(LC.GetText("language_52"));
        Chat_Princess.SendMessage("Say",arr);
        return;
      }      
    }

    // 듀오 모드 일떄 체크
    if(ObscuredPrefs.GetString("PlayType").Equals("Duo")){
      if(ObscuredPrefs.GetInt("Medal_Count") < ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Duo_Price_Int){
        arr.Clear();
        arr.Add("Cry");
        arr.Add(LC.GetText("princess_chat_12"));
        Chat_Princess.SendMessage("Say",arr);
        return;
      }

      if(ObscuredPrefs.GetInt("Gem_Count") < Data_Manager_Cntr.Duo_Price_Diamond_Count){
        arr.Clear();
        arr.Add("Cry");
        arr.Add(LC.GetText("language_52"));
        Chat_Princess.SendMessage("Say",arr);
        return;
      }         
    }

    // StageLoding_YN stays "Y" after the first pass, so a second tap during the async load can
    // neither raise Selected_Stage again nor queue another load.
    if(StageLoding_YN.Equals("N")){
      StageLoding_YN = "Y";

      // 광고 보여줌
      AdMob_Manager.SendMessage("ShowAdMob");      

      // The stage number is raised before the load starts, so the reloaded "Stage_1" scene reads
      // the new stage.
      ObscuredPrefs.SetInt("Selected_Stage",ObscuredPrefs.GetInt("Selected_Stage")+1);
      SceneManager.LoadSceneAsync("Stage_1");
    }

  }

  /// <summary>
  /// Steps forward through Music_Track and wraps: with 4 tracks, index 3 becomes 4, which equals
  /// Length, so it goes back to 0.
  /// </summary>
  public void NextMusic(){
    // 다음 음악 선택
    int Music_Track_No = ObscuredPrefs.GetInt("Selected_Music_Track_No");
    Music_Track_No = Music_Track_No + 1;
    if(Music_Track_No.Equals(Music_Track.Length)){
      Music_Track_No = 0;
    }
    ObscuredPrefs.SetInt("Selected_Music_Track_No",Music_Track_No);

    audioSource.clip = Music_Track[Music_Track_No];
    ShowMusicName();
    audioSource.Play();
  }

  /// <summary>
  /// Steps back and wraps the other way: index 0 becomes -1 and is set to Length-1, so with 4
  /// tracks it lands on 3.
  /// </summary>
  public void PrevMusic(){
    int Music_Track_No = ObscuredPrefs.GetInt("Selected_Music_Track_No");
    Music_Track_No = Music_Track_No - 1;
    if(Music_Track_No < 0){
      Music_Track_No = Music_Track.Length-1;
    }
    ObscuredPrefs.SetInt("Selected_Music_Track_No",Music_Track_No);

    audioSource.clip = Music_Track[Music_Track_No];
    ShowMusicName();
    audioSource.Play();
  }


  /// <summary>
  /// Plays the stored track. A stored index past the end of Music_Track is reset to 0 and saved, so
  /// it cannot index out of range.
  /// </summary>
  public void MusicSetting(){
    // 음악 설정

    int Music_Track_No = ObscuredPrefs.GetInt("Selected_Music_Track_No");
    if(Music_Track_No > Music_Track.Length-1){
      Music_Track_No = 0;
      ObscuredPrefs.SetInt("Selected_Music_Track_No",0);
    }

    audioSource.clip = Music_Track[Music_Track_No];
    ShowMusicName();
    audioSource.Play();

  }



  /// <summary>
  /// An empty stored value counts as ON, so the first press turns sound off. The slider value is
  /// saved before the slider is zeroed, so turning sound back on restores the old level instead of
  /// 0.
  /// </summary>
  public void MasterAudioOnOff()
  {

    if(ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString("Master_Audio_OnOff") == string.Empty){
      MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_Off;
      ObscuredPrefs.SetString("Master_Audio_OnOff","OFF");
      ObscuredPrefs.SetFloat("Audio_Volume",Slider_Audio_Volume.value);

      Slider_Audio_Volume.value = 0;
      AudioListener.volume = 0;
    }else{
      MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_On;
      ObscuredPrefs.SetString("Master_Audio_OnOff","ON");

      Slider_Audio_Volume.value = ObscuredPrefs.GetFloat("Audio_Volume");
      AudioListener.volume = Slider_Audio_Volume.value;
    }
  }


  /// <summary>
  /// Slider callback. While audio is ON it applies the slider to the listener and saves it. While
  /// OFF it forces the slider back to 0, so the slider cannot raise the volume while muted.
  /// </summary>
  public void AudioVolumeSetting(){
    if(ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString("Master_Audio_OnOff") == string.Empty){
      AudioListener.volume = Slider_Audio_Volume.value;
      ObscuredPrefs.SetFloat("Audio_Volume",Slider_Audio_Volume.value);
    }else{
      AudioListener.volume = 0;
      Slider_Audio_Volume.value = 0;
    }
  }



  /// <summary>
  /// Only moves the slider to match the stored state; it never touches AudioListener.volume.
  /// </summary>
  public void AudioSliderSetting(){
    if(ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString("Master_Audio_OnOff") == string.Empty){
      Slider_Audio_Volume.value = ObscuredPrefs.GetFloat("Audio_Volume");
    }else{
      Slider_Audio_Volume.value = 0;
    }
  }



  /// <summary>
  /// A missing value counts as "Y", so the first toggle turns vibration off. Both branches call
  /// SetVibrateButton after the write, so the button reads the new value.
  /// </summary>
  public void VibrateOnOff(){

    if(ObscuredPrefs.GetString("Vibrate_YN").Equals("Y") || ObscuredPrefs.GetString("Vibrate_YN").Equals(string.Empty)){
      ObscuredPrefs.SetString("Vibrate_YN","N");
      SetVibrateButton();
    }else{
      ObscuredPrefs.SetString("Vibrate_YN","Y");
      SetVibrateButton();
    }
  }


  /// <summary>
  /// Needs audioSource.clip to be set already, so callers assign the clip before calling this.
  /// </summary>
  public void ShowMusicName(){
    Text_Music_Name.GetComponent<Text>().text = LC.GetText("system_text_6") + " - "
                                              + audioSource.clip.name;
  }

  /// <summary>
  /// Applies the stored on/off state at full volume 1 when ON. The saved "Audio_Volume" level is
  /// not used here.
  /// </summary>
  public void SetAudioListener(){
    if(ObscuredPrefs.GetString("Master_Audio_OnOff").Equals("ON") || ObscuredPrefs.GetString("Master_Audio_OnOff").Equals(string.Empty)){
      MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_On;
      AudioListener.volume = 1;
    }else{
      MasterAuidoButton.GetComponent<Image>().sprite = Master_Audio_Off;
      AudioListener.volume = 0;
    }
  }


  /// <summary>
  /// Time.timeScale is global and is not reset by a scene load, so it has to be put back to 1 here,
  /// or the title scene would start nearly frozen after a pause.
  /// </summary>
  public void gotoMenu(){
    Time.timeScale = 1f;
    SceneManager.LoadScene("Title_1");
  }

  /// <summary>
  /// The tutorial flag skips the ad once and is cleared, so the next visit to this scene shows the
  /// ad.
  /// </summary>
  public void gotoPosition(){


    if(ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y")){
      ObscuredPrefs.SetString("Tuto_Doing_YN","N");
    }else{
      // 광고 보여줌
      AdMob_Manager.SendMessage("ShowAdMob");     
    }

    Time.timeScale = 1f;
    SceneManager.LoadScene("Position_1");
  }

  /// <summary>
  /// Hides the banner every time, but ignores the pause request while the Resume countdown is
  /// running.
  /// </summary>
  public void pause(){

    AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().BannerHide();

    if(resume_ing_YN.Equals("N")){
      StartCoroutine("IE_pause");
    }
  }

  /// <summary>
  /// Acts as a toggle: at normal speed it opens the button guide, and when already frozen it closes
  /// the guide. Closing goes through Resume's countdown instead of unfreezing at once.
  /// </summary>
  public void ButtonGuidePause(){

    AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().BannerHide();

    if(resume_ing_YN.Equals("N")){


      BG_Word_Canvas.SetActive(true);
      BG_Word_Canvas.transform.SetAsLastSibling();

      // The frozen state is 0.00001 rather than 0, so "above 0.1" is used to mean the game is
      // running.
      if(Time.timeScale > 0.1f){
        Guide_Doing_YN = "Y";
        tempSystemTextBG_Bool_String = "N";
        tempSystemText_Bool_String = "N";
        tempBossLIfe_Bool_String = "N";

        Button_Guide_Window.SetActive(true);
        Button_pause.SetActive(false);
        Button_Question.SetActive(false);

        // Each visible overlay is hidden and noted in its temp flag, and the closing branch below
        // restores only the ones noted here.
        if(System_Text_BG.activeSelf){
          tempSystemTextBG_Bool_String = "Y";
          System_Text_BG.SetActive(false);
        }
                
        if(System_Text.activeSelf){
          tempSystemText_Bool_String = "Y";
          System_Text.SetActive(false);
        }        

        if(Status_Canvas.transform.Find("BossLife").gameObject.activeSelf){
          tempBossLIfe_Bool_String = "Y";
          Status_Canvas.transform.Find("BossLife").gameObject.SetActive(false);
        }


        Wave_Timer.SetActive(true);


        GameObject.Find("Right_Pad").transform.Find("Sickler_Pad").gameObject.SetActive(true);


        // A tiny nonzero scale, not 0, so the scaled-time waits in Resume can still finish; with 0
        // they never would.
        Time.timeScale = 0.00001f;
      }else{

        BG_Word_Canvas.SetActive(false);


        Guide_Doing_YN = "N";

        Button_Guide_Window.SetActive(false);
        Button_pause.SetActive(true);

        // The question button returns only for stages up to 100 outside Auto mode.
        if(ObscuredPrefs.GetInt("Selected_Stage") > 100 || ObscuredPrefs.GetString("PlayType").Equals("Auto")){
          Button_Question.SetActive(false);
        }else{
          Button_Question.SetActive(true);
        }

        // 자동 모드일 때 
        if(ObscuredPrefs.GetString("PlayType").Equals("Auto")){
          Button_Question.SetActive(false);
        }

        if(tempSystemTextBG_Bool_String.Equals("Y")){
          System_Text_BG.SetActive(true);
        }
        
        if(tempSystemText_Bool_String.Equals("Y")){
          System_Text.SetActive(true);
        }

        if(tempBossLIfe_Bool_String.Equals("Y")){
          Status_Canvas.transform.Find("BossLife").gameObject.SetActive(true);
        }

        // The pad is shown in both branches of this toggle.
        GameObject.Find("Right_Pad").transform.Find("Sickler_Pad").gameObject.SetActive(true);

        // The camera is pointed back at CC.Camera_Slime before Resume starts the countdown.
        Main_Camera.SendMessage("Change_Camera_Slime",CC.Camera_Slime.name);
        StartCoroutine("Resume");
      }

    }
  }

  /// <summary>
  /// Works like ButtonGuidePause for the class guide. The open branch needs both normal speed and
  /// no running countdown, while the close branch runs whenever play is frozen, whatever
  /// resume_ing_YN holds. Type is passed only to ShowClassFirstWindow.
  /// </summary>
  public void ClassGuidePause(string Type){

    if(Time.timeScale > 0.1f ){


      if(resume_ing_YN.Equals("N")){

        Guide_Doing_YN = "Y";
        tempSystemTextBG_Bool_String = "N";
        tempSystemText_Bool_String = "N";
        tempBossLIfe_Bool_String = "N";

        ShowClassFirstWindow(Type);
        Button_pause.SetActive(false);
        Button_Question.SetActive(false);

        if(System_Text_BG.activeSelf){
          tempSystemTextBG_Bool_String = "Y";
          System_Text_BG.SetActive(false);
        }
                
        if(System_Text.activeSelf){
          tempSystemText_Bool_String = "Y";
          System_Text.SetActive(false);
        }        

        if(Status_Canvas.transform.Find("BossLife").gameObject.activeSelf){
          tempBossLIfe_Bool_String = "Y";
          Status_Canvas.transform.Find("BossLife").gameObject.SetActive(false);
        }


        Wave_Timer.SetActive(true);

        Time.timeScale = 0.00001f;
      }


    }else{
      // When closing, the question button comes back without the stage or Auto check that
      // ButtonGuidePause applies.
      CloseClassFirstWindow();
      Button_pause.SetActive(true);

      Button_Question.SetActive(true);



      if(tempSystemTextBG_Bool_String.Equals("Y")){
        System_Text_BG.SetActive(true);
      }
              
      if(tempSystemText_Bool_String.Equals("Y")){
        System_Text.SetActive(true);
      }

      if(tempBossLIfe_Bool_String.Equals("Y")){
        Status_Canvas.transform.Find("BossLife").gameObject.SetActive(true);
      }

      Main_Camera.SendMessage("Change_Camera_Slime",CC.Camera_Slime.name);
      StartCoroutine("Resume");      
    }
  }

  public void ShowObjectForButtonGuide(string Type){

    switch(Type){
      case "On":
      break;

      case "Off":
      break;
    }
  }

  /// <summary>
  /// Acts only while the stage is playing, in a boss fight, or has an empty status, so a finished
  /// stage cannot be paused.
  /// </summary>
  IEnumerator IE_pause(){

    if(StageStatus.Equals("Doing")  || StageStatus.Equals("Boss") || StageStatus.Equals("")){

      // The opening branch runs at normal speed: the logo is scaled up while the screenshot is
      // taken, and the 0.5 s wait passes before the game is frozen, so it runs in ordinary time.
      if(Time.timeScale > 0.1f ){
        Guide_Doing_YN = "Y";

        Main_Canvas.SetActive(false);

        Screen_Puase_Menu.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);

        Logo.GetComponent<RectTransform>().localScale = new Vector3(50,50,0); 

        // 스크린 샷 찍음
        VSSHARE.DOTakeScreenShot();

        yield return new WaitForSeconds(0.5f);
        Logo.GetComponent<RectTransform>().localScale = new Vector3(0,0,0); 
        Screen_Puase_Menu.SetActive(true);
        Screen_Puase_Menu.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
        ScreenShot.transform.localScale = new Vector3(1,1,1);

        Time.timeScale = 0.00001f;
      }else if( Time.timeScale < 0.1f ){
        Pause_Chat.SendMessage("Hide");
        Chat_Princess.SendMessage("Hide");

        ScreenShot.transform.localScale = new Vector3(0,0,0);
        Screen_Puase_Menu.GetComponent<RectTransform>().localScale = new Vector3(0,0,0);
        Screen_Puase_Menu.SetActive(false);
        Main_Canvas.SetActive(true);

        StartCoroutine("Resume");   
      }



    }

  }


  /// <summary>
  /// While resume_ing_YN is "Y", pause and both guides ignore new opens. Each wait is 0.000005
  /// scaled seconds at a scale of 0.00001, which is 0.5 real seconds, so the 3-2-1-GO count takes
  /// about 2 seconds.
  /// </summary>
  IEnumerator Resume(){

    // 자동 모드일 때 광고 보여줌
    if(ObscuredPrefs.GetString("PlayType").Equals("Auto")){
     AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().BannerShow();
   }    


   resume_ing_YN = "Y";
   // Sets the frozen scale again, so the countdown timing holds even if this is started while the
   // game is running.
   Time.timeScale = 0.00001f;

   Pause_Count.SetActive(true);
   Text_Pause_Count.text = "3";
   yield return new WaitForSeconds(0.000005f);
   Text_Pause_Count.text = "2";
   yield return new WaitForSeconds(0.000005f);
   Text_Pause_Count.text = "1";
   yield return new WaitForSeconds(0.000005f);
   Text_Pause_Count.text = "GO!";
   yield return new WaitForSeconds(0.000005f);
   Pause_Count.SetActive(false);

   // Speed is restored before the flags are cleared, so a pause allowed again finds the game
   // running and takes its opening branch.
   Time.timeScale = 1f;
   resume_ing_YN = "N";

   Guide_Doing_YN = "N";



 }

 /// <summary>
 /// Sets up the stage: collision rules first, party setup only in the party modes Control, Relay
 /// and Duo, then the pad and the hidden result windows.
 /// </summary>
 private void ResetStage(){

   SetIgnoreLayer();
   
   if(ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Relay") || ObscuredPrefs.GetString("PlayType").Equals("Duo")){
     
     SetParty();
     SetPartyPortraits();
     SetPartySlider();
   }

   SetPad("none");
   HiddenUI();
 }


 /// <summary>
 /// GameObject.Find returns only active objects, so these windows are hidden by scaling to zero
 /// rather than by deactivating them.
 /// </summary>
 private void HiddenUI(){

      // UI창 숨김
      GameObject.Find("Screen_Puase_Menu").GetComponent<RectTransform>().localScale = new Vector3(0,0,0);
      GameObject.Find("Mission_Failed").GetComponent<RectTransform>().localScale = new Vector3(0,0,0);
      GameObject.Find("Mission_Completed").GetComponent<RectTransform>().localScale = new Vector3(0,0,0);

      Logo.GetComponent<RectTransform>().localScale = new Vector3(0,0,0); 

 }

 /// <summary>
 /// Physics2D.IgnoreLayerCollision applies to both layers of a pair, so (9,10) also covers (10,9).
 /// Every call here passes true, so this only adds ignored pairs and never turns a collision back
 /// on; pairs not named keep the project's collision matrix.
 /// </summary>
 private void SetIgnoreLayer(){
    // 레이어 본인 끼리는 충돌체크 안하고 밑에 충돌 처리 설정함

		// 9 : Party_1
		// 10: Enemy_1
		// 11: Object
		// 12: Party_1_Radius
		// 13: Party_1_Attack
		// 14: Enemy_1_Attack
		// 16: Enemy_1_Radius
		// 20: Boss
		// 22: Enemy_2_Radius
		// 24: Boss_Radius
		// 25: Triangle
		// 26: Object_Attack
		// 28: LastBoss_Area
    // 31: Support

		// 파티
		// Party_1
    		Physics2D.IgnoreLayerCollision(9, 10, true);
		Physics2D.IgnoreLayerCollision(9, 11, true);
		Physics2D.IgnoreLayerCollision(9, 12, true);
		Physics2D.IgnoreLayerCollision(9, 13, true);
		Physics2D.IgnoreLayerCollision(9, 14, true);
		Physics2D.IgnoreLayerCollision(9, 16, true);
		Physics2D.IgnoreLayerCollision(9, 20, true);
		Physics2D.IgnoreLayerCollision(9, 22, true);
		Physics2D.IgnoreLayerCollision(9, 24, true);
		Physics2D.IgnoreLayerCollision(9, 25, true);
		Physics2D.IgnoreLayerCollision(9, 26, true);
		Physics2D.IgnoreLayerCollision(9, 31, true);

		// 적
		// Enemy_1
		Physics2D.IgnoreLayerCollision(10, 10, true);
		Physics2D.IgnoreLayerCollision(10, 11, true);
		Physics2D.IgnoreLayerCollision(10, 12, true);
		Physics2D.IgnoreLayerCollision(10, 13, true);
		Physics2D.IgnoreLayerCollision(10, 14, true);
		Physics2D.IgnoreLayerCollision(10, 16, true);
		Physics2D.IgnoreLayerCollision(10, 20, true);
		Physics2D.IgnoreLayerCollision(10, 22, true);
		Physics2D.IgnoreLayerCollision(10, 24, true);
		Physics2D.IgnoreLayerCollision(10, 25, true);
		Physics2D.IgnoreLayerCollision(10, 26, true);
		Physics2D.IgnoreLayerCollision(10, 28, true);

    Physics2D.IgnoreLayerCollision(10, 31, true);

		// Object
		// Object
		Physics2D.IgnoreLayerCollision(11, 11, true);
		Physics2D.IgnoreLayerCollision(11, 13, true);
		Physics2D.IgnoreLayerCollision(11, 14, true);
		Physics2D.IgnoreLayerCollision(11, 16, true);
		Physics2D.IgnoreLayerCollision(11, 21, true);
		Physics2D.IgnoreLayerCollision(11, 23, true);
		Physics2D.IgnoreLayerCollision(11, 25, true);

		// Rules for layer 13, Party_1_Attack by the list above.
		Physics2D.IgnoreLayerCollision(13, 13, true);
		Physics2D.IgnoreLayerCollision(13, 14, true);
		Physics2D.IgnoreLayerCollision(13, 16, true);
		Physics2D.IgnoreLayerCollision(13, 20, true);
		Physics2D.IgnoreLayerCollision(13, 19, true);
		Physics2D.IgnoreLayerCollision(13, 21, true);
		Physics2D.IgnoreLayerCollision(13, 22, true);
		Physics2D.IgnoreLayerCollision(13, 23, true);
		Physics2D.IgnoreLayerCollision(13, 25, true);
		Physics2D.IgnoreLayerCollision(13, 28, true);

		// Enemy_1_Attack
		Physics2D.IgnoreLayerCollision(14, 14, true);
		Physics2D.IgnoreLayerCollision(14, 16, true);
		Physics2D.IgnoreLayerCollision(14, 19, true);
		Physics2D.IgnoreLayerCollision(14, 21, true);
		Physics2D.IgnoreLayerCollision(14, 25, true);

		// Rules for layer 16, Enemy_1_Radius by the list above.
		Physics2D.IgnoreLayerCollision(16, 16, true);
		Physics2D.IgnoreLayerCollision(16, 21, true);
		Physics2D.IgnoreLayerCollision(16, 23, true);
		Physics2D.IgnoreLayerCollision(16, 25, true);



    // Layer 19 ignores itself and the layers named in the calls below; the list above has no name
    // for it.
    Physics2D.IgnoreLayerCollision(19, 19, true);
    Physics2D.IgnoreLayerCollision(19, 20, true);
    Physics2D.IgnoreLayerCollision(19, 21, true);
    Physics2D.IgnoreLayerCollision(19, 23, true);
    Physics2D.IgnoreLayerCollision(19, 24, true);
    Physics2D.IgnoreLayerCollision(19, 25, true);
    Physics2D.IgnoreLayerCollision(19, 31, true);

    // Boss layer 20 ignores itself, boss radius 24 and the other layers named in the calls below.
    Physics2D.IgnoreLayerCollision(20, 20, true);
    Physics2D.IgnoreLayerCollision(20, 21, true);
    Physics2D.IgnoreLayerCollision(20, 22, true);
    Physics2D.IgnoreLayerCollision(20, 23, true);
    Physics2D.IgnoreLayerCollision(20, 24, true);
    Physics2D.IgnoreLayerCollision(20, 25, true);
    Physics2D.IgnoreLayerCollision(20, 26, true);

    // Party_Attack
     Physics2D.IgnoreLayerCollision(21, 21, true);
     Physics2D.IgnoreLayerCollision(21, 22, true);
     Physics2D.IgnoreLayerCollision(21, 23, true);
     Physics2D.IgnoreLayerCollision(21, 24, true);
     Physics2D.IgnoreLayerCollision(21, 25, true);
     Physics2D.IgnoreLayerCollision(21, 26, true);

     // Layer 23 ignores itself and each layer from 21 to 26, and also 28.
     Physics2D.IgnoreLayerCollision(23, 21, true);
     Physics2D.IgnoreLayerCollision(23, 22, true);
     Physics2D.IgnoreLayerCollision(23, 23, true);
     Physics2D.IgnoreLayerCollision(23, 24, true);
     Physics2D.IgnoreLayerCollision(23, 25, true);
     Physics2D.IgnoreLayerCollision(23, 26, true);

     Physics2D.IgnoreLayerCollision(23, 28, true);

     // Boss_Radius 24 ignores itself, Triangle 25, Object_Attack 26 and LastBoss_Area 28.
     Physics2D.IgnoreLayerCollision(24, 24, true);
     Physics2D.IgnoreLayerCollision(24, 25, true);
     Physics2D.IgnoreLayerCollision(24, 26, true);
     Physics2D.IgnoreLayerCollision(24, 28, true);

    // Triangle
    Physics2D.IgnoreLayerCollision(25, 25, true);
    Physics2D.IgnoreLayerCollision(25, 26, true);

    // Object_Attack
    Physics2D.IgnoreLayerCollision(26, 22, true);
    Physics2D.IgnoreLayerCollision(26, 28, true);

 }

  private string CheckGetStar(){
   return "One";
 }

  /// <summary>
  /// Stage records are updated before the status check, so they are raised on every call. The first
  /// time Clear_Max_Stage reaches 5000 or more, Princess_Grow goes from 0 to 1, and a value already
  /// set is left alone. "ReStarted_YN" is cleared only when a new overall record is set.
  /// </summary>
  public void MissionCompleted(){
    AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().BannerHide();

    ObscuredPrefs.SetString("Data_Save_YN","Y");
    // 최대 스테이지 갱신
    if(ObscuredPrefs.GetInt("Selected_Stage") > ObscuredPrefs.GetInt("Clear_Max_Stage")){
      ObscuredPrefs.SetString("ReStarted_YN","N");
      ObscuredPrefs.SetInt("Clear_Max_Stage",ObscuredPrefs.GetInt("Selected_Stage"));

      if(ObscuredPrefs.GetInt("Clear_Max_Stage") >= 5000){
        if(ObscuredPrefs.GetInt("Princess_Grow").Equals(0)){
          ObscuredPrefs.SetInt("Princess_Grow",1);
        }
      }
    }

    // Relay and Duo keep their own records beside the overall one, each raised only in its own
    // mode.
    if(ObscuredPrefs.GetString("PlayType").Equals("Relay") && ObscuredPrefs.GetInt("Selected_Stage") > ObscuredPrefs.GetInt("Clear_Max_Stage_Relay")){
      ObscuredPrefs.SetInt("Clear_Max_Stage_Relay",ObscuredPrefs.GetInt("Selected_Stage"));
    }

    if(ObscuredPrefs.GetString("PlayType").Equals("Duo") && ObscuredPrefs.GetInt("Selected_Stage") > ObscuredPrefs.GetInt("Clear_Max_Stage_Duo")){
      ObscuredPrefs.SetInt("Clear_Max_Stage_Duo",ObscuredPrefs.GetInt("Selected_Stage"));
    }

    // Moving to "Completed" means repeated calls update records but never start the result
    // sequence twice.
    if(StageStatus.Equals("Doing") || StageStatus.Equals("Boss")){
      StageStatus = "Completed";

      StartCoroutine("IE_MissionCompleted");
    }


  }

   /// <summary>
   /// If the stage is the hidden god stage and God_45_YN is not "Y", the princess speaks a special
   /// line. Otherwise she congratulates the player, adding the selected god's name unless god 45 is
   /// selected.
   /// </summary>
   IEnumerator IE_MissionCompleted(){
    if(ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_0) && !ObscuredPrefs.GetString("God_45_YN").Equals("Y")){
      arr.Clear();
      arr.Add("Happy");
      arr.Add(LC.GetText("new_86"));
      Chat_Princess.SendMessage("Say",arr);
    }else{
      arr.Clear();
      arr.Add("Happy");
      arr.Add(LC.GetText("princess_chat_92"));

      if(!ObscuredPrefs.GetInt("Selected_God_No").Equals(45) ){
        arr.Add(Common.getGodName(ObscuredPrefs.GetInt("Selected_God_No"),ObscuredPrefs.GetString("Language"))
                                  + LC.GetText("princess_chat_93"));    
      }

      Chat_Princess.SendMessage("Say",arr);
    }
    
    // Timeline: 3 s of chat, then the canvases are hidden, 1 s, the music fades over 1 s, 1 s, a
    // sound clip, 1 s, then the victory sound and the result screen.
    yield return new WaitForSeconds(3f);

    Chat_Princess.SendMessage("Hide");


     Main_Canvas.SetActive(false);
     Screen_Puase_Menu.SetActive(false);


     GameObject Mission_Completed = GameObject.Find("Mission_Completed");

     GameObject Star_1 = Mission_Completed.transform.Find("Star_1").gameObject;
     GameObject Star_2 = Mission_Completed.transform.Find("Star_2").gameObject;
     GameObject Star_3 = Mission_Completed.transform.Find("Star_3").gameObject;


     yield return new WaitForSeconds(1);
     audioSource.DOFade(0, 1);


     yield return new WaitForSeconds(1);

    arr.Clear();
    arr.Add("Sound_WellStopMe");
    Sound_Manager.SendMessage("CallClip",arr);


     yield return new WaitForSeconds(1);


    arr.Clear();
    arr.Add("Sound_Victory");
    Sound_Manager.SendMessage("CallClip",arr);


     // All three star renderers are switched off first, so each one starts hidden whatever
     // StarView then does with it.
     Star_1.GetComponent<SpriteRenderer>().enabled = false;
     Star_2.GetComponent<SpriteRenderer>().enabled = false;
     Star_3.GetComponent<SpriteRenderer>().enabled = false;

     StarView(Star_1);
     StarView(Star_2);
     StarView(Star_3);

     StageResultView("Win");
      


   }


}

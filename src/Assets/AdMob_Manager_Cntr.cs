/*
 * Prepares Google Mobile Ads interstitial and rewarded ads for the current scene and passes each
 * earned reward to another manager, chosen by the RewardType string. Start initializes the SDK
 * and, by scene name, calls ReadyAdMob and/or ReadyAdMob_Reward. Those methods create ads only
 * when the stored preferences and Data_Manager_Cntr.Free allow it. A caller sets RewardType and
 * then calls ShowAdMob_Reward; HandleUserEarnedReward dispatches on that string and clears it.
 * HandleRewardedAdClosed then loads a new rewarded ad for the next request.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using DG.Tweening;
using GoogleMobileAds.Api;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class AdMob_Manager_Cntr : MonoBehaviour
{	
  private BannerView bannerView;

  [HideInInspector]
  public InterstitialAd interstitial;

  [HideInInspector]
  public RewardedAd rewardedAd_Diamond;

  private GameObject Stage_Manager;
  private GameObject Chat_Princess;

  [HideInInspector]
  public string RewardType = string.Empty;

  private ArrayList arr = new ArrayList();

  public void Awake()
  {
    Stage_Manager = GameObject.Find("Stage_Manager");
    Chat_Princess = GameObject.Find("Chat_Princess");
  }

  // Use this for initialization	
  public void Start()
	{
    // Initialize the Google Mobile Ads SDK.  
    MobileAds.Initialize("YOUR_ADMOB_APP_ID");            


    // Only these two scenes prepare ads: Position_1 gets just a rewarded ad and Stage_1 gets both.
    // In any other scene the ad fields are not assigned, so the show methods must only be called
    // in one of these scenes.
    switch (Application.loadedLevelName)
    {

      case "Position_1":

          ReadyAdMob_Reward();

        break;

      case "Stage_1":

          ReadyAdMob();
          ReadyAdMob_Reward();


          break;
    }


  }

  public void BannerHide()
  {

  }

	public void BannerShow()
  {
    
  }

  public IEnumerator IE_Check_AdMob_Time()
  { 
    yield return new WaitForSeconds(0);

  }

  public void ReadyAdMob()
  {


    // An interstitial is created only past stage 1, with the Ad preference not equal to N and the
    // Free flag equal to Y. For example, a Selected_Stage of 1 leaves interstitial unassigned.
    if (ObscuredPrefs.GetInt("Selected_Stage") > 1 && ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y"))

    {

      interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");

      // Create an empty ad request.
      AdRequest.Builder adBuilder = new AdRequest.Builder();
      AdRequest request = adBuilder.Build();

      // Load the interstitial with the request.
      interstitial.LoadAd(request);

    }

    
  }

  public void ShowAdMob()

  {

    // Repeats the ReadyAdMob conditions, so Show is reached only when those conditions held at
    // load time as well. It also skips the ad while PlayType is Auto.
    if (ObscuredPrefs.GetInt("Selected_Stage") > 1 && ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y") && !ObscuredPrefs.GetString("PlayType").Equals("Auto"))
    {

      interstitial.Show();

    }

  }

  public void ReadyAdMob_Reward()

  {

    // Unlike the interstitial, the rewarded ad has no stage check and depends only on the Ad
    // preference and the Free flag.
    if (ObscuredPrefs.GetString("Ad") != "N" && Data_Manager_Cntr.Free.Equals("Y"))
    {
      rewardedAd_Diamond = CreateAndLoadRewardedAd("YOUR_REWARDED_AD_UNIT_ID");

    }

  }



  /// <summary>
  /// Every handler is attached before LoadAd, so the load success or failure events reach this
  /// component.
  /// </summary>
  public RewardedAd CreateAndLoadRewardedAd(string adUnitId)
  {
    RewardedAd rewardedAd = new RewardedAd(adUnitId);

    rewardedAd.OnAdLoaded += HandleRewardedAdLoaded;
    rewardedAd.OnAdFailedToLoad += HandleRewardedAdFailedToLoad;
    rewardedAd.OnAdOpening += HandleRewardedAdOpening;
    rewardedAd.OnAdFailedToShow += HandleRewardedAdFailedToShow;
    rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
    rewardedAd.OnAdClosed += HandleRewardedAdClosed;

    AdRequest request = new AdRequest.Builder().Build();
    rewardedAd.LoadAd(request);

    return rewardedAd;

  }

  public void ShowAdMob_Reward()
  {
    // Callers set RewardType before this call, because the reward handler decides what to grant
    // only from that field.
    rewardedAd_Diamond.Show();
  }


  public void HandleRewardedAdLoaded(object sender, EventArgs args)

  {

    MonoBehaviour.print("HandleRewardedAdLoaded event received");

  }

  public void HandleRewardedAdFailedToLoad(object sender, AdErrorEventArgs args)

  {

    MonoBehaviour.print("HandleRewardedAdFailedToLoad event received with message: " + args.Message);

  }

  public void HandleRewardedAdOpening(object sender, EventArgs args)

  {

    MonoBehaviour.print("HandleRewardedAdOpening event received");

  }

  public void HandleRewardedAdFailedToShow(object sender, AdErrorEventArgs args)

  {

    MonoBehaviour.print("HandleRewardedAdFailedToShow event received with message: " + args.Message);

  }



  public void HandleRewardedAdClosed(object sender, EventArgs args)

  {

    // A RewardedAd is not shown twice, so closing one loads a fresh ad into rewardedAd_Diamond for
    // the next ShowAdMob_Reward.
    ReadyAdMob_Reward();

    MonoBehaviour.print("HandleRewardedAdClosed event received");

  }



  public void HandleUserEarnedReward(object sender, Reward args)

  {

    // RewardType is cleared before each grant, so a later reward with no new type set grants
    // nothing. Unknown or empty values also match no case.
    switch (this.RewardType)
    {

      case "Reset":

        RewardType = string.Empty;

        // The level reset targets the class currently selected on the Levelup_Manager itself.
        GameObject.Find("Levelup_Manager").GetComponent<Levelup_Manager_Cntr>().LevelReset(
          GameObject.Find("Levelup_Manager").GetComponent<Levelup_Manager_Cntr>().Selected_Class);


        break;

      case "Diamond":

        RewardType = string.Empty;

        GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>().GetDiamondByAD();


        break;

      case "Medal":

        RewardType = string.Empty;

        GameObject.Find("Server_Manager").GetComponent<Server_Manager_Cntr>().GetAdMedal();


        break;

      case "MedalBuff":

        RewardType = string.Empty;

        GameObject.Find("Common_Manager").GetComponent<Common_Manager_Cntr>().AdMedalBuff();


        break;

    }

  }

}

using System.Collections.Generic;
using System.Text;
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class ButtonsNotifier : MonoBehaviour 
{
    public InApp obj;
    public UIPanel MainMenu;
    public UIPanel Settings;
    public UIPanel CarSelection;
    public UIPanel LevelSelection;
    public UIPanel BuyCashSelection;
    public BannerView bannerViewTop;
    public BannerView bannerViewBottom;
    public float MoreButtonsTransitionTime = 0.25f;
    
    public UIPanel ratePopup;
    private int rateCount;
    
    // More buttons
    public UIPanel Background;
    public UI2DSprite Facebook;
    public UI2DSprite Rating;
    public UI2DSprite NoAds;
    public UI2DSprite Restore;
    public Vector3 FacbookPosition;
    public Vector3 RatingsPosition;
    public Vector3 NoAdsPosition;
    public Vector3 RestorePosition;
    private ToggleButtonStates morebuttonstate;

    // Settings
    private ToggleButtonStates soundstate;
    private ToggleButtonStates musicstate;
    private ToggleButtonStates tiltcontrolstate;
    public UI2DSprite sound;
    public UI2DSprite music;
    public UI2DSprite control01;
    public UI2DSprite control02;
    public UI2DSprite MoreButtons;

    // Car Selection
    public UI2DSprite selectedCar;
    public Sprite[] carTextures;
    public int currentColor;
    public int powerUpSelected;
    public int currentCar;
    public Sprite[] cars;


    // Loading
    public UIPanel loadingPanel;

    // Buy Cash
    public UILabel cashAmount;
    public UILabel cashAmtLevel;
    public UILabel cashAmtShop;
    public UIPanel carLock;
    public UIButton nextBt;
    public UILabel carLockLabel;
    // CARS STATS
    public UISprite[] speedBar;
    public UISprite[] handlingBar;
    public UISprite[] brakingBar;
    public UILabel powerUpLabel1;
    public UILabel powerUpLabel2;
    public UILabel powerUpLabel3;
    public UIButton powerUp1Bt;
    public UIButton powerUp2Bt;
    public UIButton powerUp3Bt;
    public List<Dictionary<string,List<string>>> carsStructure = new List<Dictionary<string,List<string>>>();
    public Dictionary<string,List<string>> dic = new Dictionary<string,List<string>>();
    public List<string> powerUps = new List<string> ();

    public UIPanel popupInapp;
    public UIButton inAppYes;
    public UIButton inAppNo;
    private int purchaseType;

    public UI2DSprite unlockAll;
    public UIButton adsButton;
    public UIButton unlockBt;

    // Level Selection
    public UI2DSprite level2Locked;
    public UI2DSprite level3Locked;
    public AudioSource[] audio;
    private AudioSource audioS;
    private InterstitialAd interstitial;
    // Level Green yes/no
    public UIPanel popupLevel;
    private int levelNum; 
    private bool isFromLevelSelection;


    // Confirmation Panel
    public UIPanel popup;
    public UIPanel popup2;

    // Leader board
    public string leaderboardName = "Numeric Leaderboard";
    private static Action<bool> ar;
    
    public void onMoreGamesClick()
    {
        #if UNITY_ANDROID
        ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
        #endif
    }
   
    // IN APP CODE
    
    // 25000 Coins
    public void on25000Click()
    {
        purchaseType = 1;
        onPurchase();
    }

    // 100000 Coins
    public void on100000Click()
    {
        purchaseType = 2;
        onPurchase();
    }
    
    // 250000 Coins
    public void on250000Click()
    {
        purchaseType = 3;
        onPurchase();
    }
  
    // Unlock All Cars
    public void onUnlockAllClick()
    {
        purchaseType = 4;
        onPurchase();
    }

    // Remove Ads
    public void onAdsPurchase()
    {
        purchaseType = 5;
        onPurchase();
    }
    public void onPurchaseClose()
    {
        popupInapp.alpha = 0;
    }

    public void onRestore()
    {
        purchaseType = 6;
        onPurchase();
    }

    public void onPurchase()
    {
        if (purchaseType != 0)
        {
            obj.purchaseProd(purchaseType);
        }
    }

    #region BUTTONS

    void Start()
    {
		Shared.Instance.LoadScore ();
        cashAmount.text = Shared.Instance.currency.ToString();
        cashAmtLevel.text = Shared.Instance.currency.ToString();
        cashAmtShop.text = Shared.Instance.currency.ToString();
		Shared.Instance.LoadData ();
        loadingPanel.alpha = 0;
    
        morebuttonstate = ToggleButtonStates.Closed;
        SaveMoreButtonsPositions();
        ScaleMoreButtons();
        SetPreferences();
        
        audio = GetComponents<AudioSource>();
        audioS = audio[0];
        audioS.ignoreListenerVolume = true;
        if (musicstate == ToggleButtonStates.Closed)
        audioS.volume = 0;
    	if (soundstate == ToggleButtonStates.Closed)
        	AudioListener.volume = 0;
		Shared.Instance.LoadCarVelocity ();
		Shared.Instance.LoadCarHandling ();
		Shared.Instance.LoadCarBraking ();
		if (int.TryParse(PlayerPrefs.GetString ("SelectedCar", "01"), out currentCar)) {}
		currentCar = int.Parse (PlayerPrefs.GetString ("SelectedCar", "01"));
		carTextures = Resources.LoadAll<Sprite> ("0" + currentCar + "");
       
        // IN APP Code
		if (Shared.Instance.isUnlockDone() == 1)
        {
            unlockAll.alpha = 0;
            unlockBt.enabled = false;
        }

        // Remove Ads
		if (Shared.Instance.isRemoveAdsDone() == 1)
        {
            adsButton.enabled = false;
        }

		if (int.TryParse(PlayerPrefs.GetString ("SelectedColor", "0"), out currentColor)) {}
		Shared.Instance.loadCarColor (currentCar.ToString ());
        System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        carsStructure = Shared.Instance.loadPowerUps(carsStructure);
        carPowerUps();
        if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0)
        {
            carLock.alpha = 1;
            nextBt.enabled = false;
            carLockLabel.text = Shared.Instance.carLocked[currentCar - 1];
            powerUp1Bt.enabled = false;
            powerUp2Bt.enabled = false;
            powerUp3Bt.enabled = false;
        }
        else if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
        {
            carLock.alpha = 1;
            nextBt.enabled = false;
            carLockLabel.text = Shared.Instance.carColor[currentColor];
        }
        else
        {
            carLock.alpha = 0;
            nextBt.enabled = true;
        }
        cars[0] = Resources.Load<Sprite>("01/01");
        cars[1] = Resources.Load<Sprite>("02/01");
        cars[2] = Resources.Load<Sprite>("03/01");
        cars[3] = Resources.Load<Sprite>("04/01");
        
        selectedCar.sprite2D = carTextures[currentColor];
        
        // Interstitial 
        #if UNITY_ANDROID
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        #endif

        // Rate the app

        rateCount = PlayerPrefs.GetInt("gameLaunch", 0);
        rateCount++;
        if (rateCount >= 2)
        {
            PlayerPrefs.SetInt("gameLaunch", 0);
            ratePopup.alpha = 1;
        }
        else
        {
            PlayerPrefs.SetInt("gameLaunch", rateCount);
        }
        

        // Get Enviroment Level State
        if (PlayerPrefs.GetString("level2", "yes") == "yes")
        {
            level2Locked.alpha = 1;
        }
        else
        {
            level2Locked.alpha = 0;
        }
        if (PlayerPrefs.GetString("level3", "yes") == "yes")
        {
            level3Locked.alpha = 1;
        }
        else
        {
            level3Locked.alpha = 0;
        }
        // Google Ad Banner
        bannerViewTop = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        if (Shared.Instance.isRemoveAdsDone() == 0)
            bannerViewTop.LoadAd(request);
        interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        interstitial.OnAdLoaded += HandleAdLoaded;
        interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
        interstitial.LoadAd(request);

        ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
        ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.Default);
        Social.localUser.Authenticate((bool success) =>
        {
            ProcessAuthentication(success);
        });

    }
    
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        Debug.Log("Google Ad Loaded");
        if (Shared.Instance.isRemoveAdsDone() == 0)
        {
            interstitial.Show();
        }
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("Google Ad not loaded");
    }

    void OnDestroy()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
    }

    void ProcessAuthentication(bool success)
    {
        if (success)
        {
            Debug.Log("Authenticated, checking achievements");
        }
        else
        {
            Debug.Log("Failed to authenticate");
        }
    }

    // Chartboost Video

    void OnEnable()
    {
        #if UNITY_ANDROID
        ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        #endif
    }

    public void didCompleteRewardedVideo(ChartboostSDK.CBLocation location, int reward)
    {
        Shared.Instance.currency += 500;
        Shared.Instance.SaveScore();
        cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
    }

    void OnDisable()
    {
        #if UNITY_ANDROID
        ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        #endif
    }
    // Leader Board
    public void onLeaderBoard()
    {
        Social.ShowLeaderboardUI();
    }

    public void showRewardVideo()
    {
    #if UNITY_ANDROID
        ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.Default);
    #endif
    }
    // RATE Popup
    void OnApplicationPause(bool pauseStatus)
    {
    }

    public void rateYes()
    {
        ratePopup.alpha = 0;
        Application.OpenURL("market://details?id=com.oblavio.racing/");
    }
    public void rateNo()
    {
        ratePopup.alpha = 0;
    }
    public void carPowerUps()
    {
        switch (currentCar)
        {
            case 1 :
                for (int i = 0; i < 3; ++i)
                {
                    if (i == 1)
                    {
                        speedBar[i].fillAmount = 0.05f;
                        brakingBar[i].fillAmount = 0.05f;
                        handlingBar[i].fillAmount = 0.05f;
                    }
                    else if (i == 0)
                    {
                        speedBar[i].fillAmount = 0.10f;
                        brakingBar[i].fillAmount = 0.10f;
                        handlingBar[i].fillAmount = 0.10f;
                    }
                    else if (i == 2)
                    {
                        speedBar[i].fillAmount = 0.00f;
                        brakingBar[i].fillAmount = 0.00f;
                        handlingBar[i].fillAmount = 0.00f;
                    }
                    speedBar[i].fillAmount += 0.15f;
                    brakingBar[i].fillAmount += 0.18f;
                    handlingBar[i].fillAmount += 0.16f;
                }
            break;
            case 2:
                for (int i = 0; i < 3; ++i)
                {
                    if (i == 1)
                    {
                        speedBar[i].fillAmount = 0.05f;
                        brakingBar[i].fillAmount = 0.05f;
                        handlingBar[i].fillAmount = 0.05f;
                    }
                    else if (i == 0)
                    {
                        speedBar[i].fillAmount = 0.10f;
                        brakingBar[i].fillAmount = 0.10f;
                        handlingBar[i].fillAmount = 0.10f;
                    }
                    else if (i == 2)
                    {
                        speedBar[i].fillAmount = 0.00f;
                        brakingBar[i].fillAmount = 0.00f;
                        handlingBar[i].fillAmount = 0.00f;
                    }
                    speedBar[i].fillAmount += 0.21f;
                    brakingBar[i].fillAmount += 0.19f;
                    handlingBar[i].fillAmount += 0.20f;
                }
            break;
            case 3:
                for (int i = 0; i < 3; ++i)
                {
                    if (i == 1)
                    {
                        speedBar[i].fillAmount = 0.05f;
                        brakingBar[i].fillAmount = 0.05f;
                        handlingBar[i].fillAmount = 0.05f;
                    }
                    else if (i == 0)
                    {
                        speedBar[i].fillAmount = 0.10f;
                        brakingBar[i].fillAmount = 0.10f;
                        handlingBar[i].fillAmount = 0.10f;
                    }
                    else if (i == 2)
                    {
                        speedBar[i].fillAmount = 0.00f;
                        brakingBar[i].fillAmount = 0.00f;
                        handlingBar[i].fillAmount = 0.00f;
                    }
                    speedBar[i].fillAmount += 0.28f;
                    brakingBar[i].fillAmount += 0.22f;
                    handlingBar[i].fillAmount += 0.24f;
                }
            break;
            case 4:
                for (int i = 0; i < 3; ++i)
                {
                    if (i == 1)
                    {
                        speedBar[i].fillAmount = 0.05f;
                        brakingBar[i].fillAmount = 0.05f;
                        handlingBar[i].fillAmount = 0.05f;
                    }
                    else if (i == 0)
                    {
                        speedBar[i].fillAmount = 0.10f;
                        brakingBar[i].fillAmount = 0.10f;
                        handlingBar[i].fillAmount = 0.10f;
                    }
                    else if (i == 2)
                    {
                        speedBar[i].fillAmount = 0.00f;
                        brakingBar[i].fillAmount = 0.00f;
                        handlingBar[i].fillAmount = 0.00f;
                    }
                    speedBar[i].fillAmount += 0.31f;
                    brakingBar[i].fillAmount += 0.25f;
                    handlingBar[i].fillAmount += 0.27f;
                }
            break;
        }
		// POWERUP 1
        if (float.Parse(carsStructure[currentCar - 1]["powerup1"][0]) > 0)
        {
            powerUp1Bt.enabled = true;
            powerUpLabel1.text = carsStructure[currentCar - 1]["powerup1"][0];
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup1"][1]) > 0)
        {
            powerUpLabel1.text = carsStructure[currentCar - 1]["powerup1"][1];
            powerUp1Bt.enabled = true;
            speedBar[0].fillAmount += 0.10f;
            speedBar[1].fillAmount += 0.10f;
            speedBar[2].fillAmount += 0.10f;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup1"][2]) > 0)
        {
            powerUpLabel1.text = carsStructure[currentCar - 1]["powerup1"][2];
            powerUp1Bt.enabled = true;
            speedBar[1].fillAmount += 0.20f;
            speedBar[2].fillAmount += 0.20f;
        }
        else
        {
            powerUpLabel1.text = " ";
            speedBar[2].fillAmount += 0.30f;
            powerUp1Bt.enabled = false;
        }
        // POWER UP 2
        if (float.Parse(carsStructure[currentCar - 1]["powerup2"][0]) > 0)
        {
            powerUp2Bt.enabled = true;
            powerUpLabel2.text = carsStructure[currentCar - 1]["powerup2"][0];
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup2"][1]) > 0)
        {
            powerUpLabel2.text = carsStructure[currentCar - 1]["powerup2"][1];
            powerUp2Bt.enabled = true;
            handlingBar[0].fillAmount += 0.10f;
            handlingBar[1].fillAmount += 0.10f;
            handlingBar[2].fillAmount += 0.10f;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup2"][2]) > 0)
        {
            powerUpLabel2.text = carsStructure[currentCar - 1]["powerup2"][2];
            powerUp2Bt.enabled = true;
            handlingBar[1].fillAmount += 0.20f;
            handlingBar[2].fillAmount += 0.20f;
        }
        else
        {
            powerUpLabel2.text = " ";
            handlingBar[2].fillAmount += 0.30f;
            powerUp2Bt.enabled = false;
        }
        // POWER UP 3
        if (float.Parse(carsStructure[currentCar - 1]["powerup3"][0]) > 0)
        {
            powerUp3Bt.enabled = true;
            powerUpLabel3.text = carsStructure[currentCar - 1]["powerup3"][0];
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup3"][1]) > 0)
        {
            powerUpLabel3.text = carsStructure[currentCar - 1]["powerup3"][1];
            powerUp3Bt.enabled = true;
            brakingBar[0].fillAmount += 0.10f;
            brakingBar[1].fillAmount += 0.10f;
            brakingBar[2].fillAmount += 0.10f;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup3"][2]) > 0)
        {
            powerUpLabel3.text = carsStructure[currentCar - 1]["powerup3"][2];
            powerUp3Bt.enabled = true;
            brakingBar[1].fillAmount += 0.20f;
            brakingBar[2].fillAmount += 0.20f;
        }
        else
        {
            powerUpLabel3.text = " ";
            brakingBar[2].fillAmount += 0.30f;
            powerUp3Bt.enabled = false;
        }
    }

    public void SaveMoreButtonsPositions()
    {
        FacbookPosition = Facebook.transform.localPosition;
        RatingsPosition = Rating.transform.localPosition;
        NoAdsPosition = NoAds.transform.localPosition;
        RestorePosition = Restore.transform.localPosition;
    }

    public void SetPreferences()
    {
        soundstate = PlayerPrefs.GetString("Sound", "ON").Equals("ON") ? ToggleButtonStates.Open : ToggleButtonStates.Closed;
        musicstate = PlayerPrefs.GetString("Music", "ON").Equals("ON") ? ToggleButtonStates.Open : ToggleButtonStates.Closed;
        tiltcontrolstate = PlayerPrefs.GetString("Controller", "isTilt").Equals("isTilt") ? ToggleButtonStates.Open : ToggleButtonStates.Closed;
        
        if (soundstate == ToggleButtonStates.Closed)
            TweenScale.Begin(sound.gameObject, 0.0f, Vector3.zero);
        else
            TweenScale.Begin(sound.gameObject, 0.0f, Vector3.one);
        
        if (musicstate == ToggleButtonStates.Closed)
            TweenScale.Begin(music.gameObject, 0.0f, Vector3.zero);
        else
            TweenScale.Begin(music.gameObject, 0.0f, Vector3.one);

        if (tiltcontrolstate == ToggleButtonStates.Open)
        {
            TweenScale.Begin(control01.gameObject, 0.0f, Vector3.one);
            TweenScale.Begin(control02.gameObject, 0.0f, Vector3.zero);
        }
        else
        {
            TweenScale.Begin(control01.gameObject, 0.0f, Vector3.zero);
            TweenScale.Begin(control02.gameObject, 0.0f, Vector3.one);
        }
    }

    public void ScaleMoreButtons()
    {
        TweenScale.Begin(Facebook.gameObject, 0.0f, Vector3.zero);
        TweenScale.Begin(Rating.gameObject, 0.0f, Vector3.zero);
        TweenScale.Begin(NoAds.gameObject, 0.0f, Vector3.zero);
        TweenScale.Begin(Restore.gameObject, 0.0f, Vector3.zero);
    }

    public void OnSettingsClick()
    {
        MainMenu.alpha = 0;
        Settings.alpha = 1;
        
        if (soundstate == ToggleButtonStates.Closed)
            TweenScale.Begin(sound.gameObject, 0.0f, Vector3.zero);
        else
            TweenScale.Begin(sound.gameObject, 0.0f, Vector3.one);
        
        if (musicstate == ToggleButtonStates.Closed)
            TweenScale.Begin(music.gameObject, 0.0f, Vector3.zero);
        else
            TweenScale.Begin(music.gameObject, 0.0f, Vector3.one);
    }

    public void OnSettingsBackClick()
    {
        Settings.alpha = 0;
        MainMenu.alpha = 1;
        PlayerPrefs.SetString("Sound", soundstate == ToggleButtonStates.Open ? "ON" : "OFF");
        PlayerPrefs.SetString("Music", musicstate == ToggleButtonStates.Open ? "ON" : "OFF");
        PlayerPrefs.SetString("Controller", tiltcontrolstate == ToggleButtonStates.Open ? "isTilt" : "isAnalog");
    }

    public void OnMoreButtonsClick()
    {   
        if (morebuttonstate == ToggleButtonStates.Open)
        {
            TweenScale.Begin(Rating.gameObject, MoreButtonsTransitionTime, Vector3.zero);
            TweenScale.Begin(NoAds.gameObject, MoreButtonsTransitionTime, Vector3.zero);
            TweenScale.Begin(Restore.gameObject, MoreButtonsTransitionTime, Vector3.zero);
            TweenPosition.Begin(Facebook.gameObject, MoreButtonsTransitionTime, MoreButtons.transform.localPosition);
            TweenPosition.Begin(Rating.gameObject, MoreButtonsTransitionTime, MoreButtons.transform.localPosition);
            TweenPosition.Begin(NoAds.gameObject, MoreButtonsTransitionTime, MoreButtons.transform.localPosition);
            TweenPosition.Begin(Restore.gameObject, MoreButtonsTransitionTime, MoreButtons.transform.localPosition);
            TweenRotation.Begin(MoreButtons.gameObject, MoreButtonsTransitionTime, Quaternion.Euler(0.0f, 0.0f, 360.0f));
            morebuttonstate = ToggleButtonStates.Closed;
        }
        else
        {
            TweenScale.Begin(Rating.gameObject, MoreButtonsTransitionTime, Vector3.one);
            TweenScale.Begin(NoAds.gameObject, MoreButtonsTransitionTime, Vector3.one);
            TweenScale.Begin(Restore.gameObject, MoreButtonsTransitionTime, Vector3.one);
            TweenPosition.Begin(Facebook.gameObject, MoreButtonsTransitionTime, FacbookPosition);
            TweenPosition.Begin(Rating.gameObject, MoreButtonsTransitionTime, RatingsPosition);
            TweenPosition.Begin(NoAds.gameObject, MoreButtonsTransitionTime, NoAdsPosition);
            TweenPosition.Begin(Restore.gameObject, MoreButtonsTransitionTime, RestorePosition);
            TweenRotation.Begin(MoreButtons.gameObject, MoreButtonsTransitionTime, Quaternion.Euler(0.0f, 0.0f, 180.0f));
            morebuttonstate = ToggleButtonStates.Open;
        }
    }

    public void OnSettingsSoundClick()
    {
        if (soundstate == ToggleButtonStates.Open)
        {
            TweenScale.Begin(sound.gameObject, 0.0f, Vector3.zero);
            soundstate = ToggleButtonStates.Closed;
            AudioListener.volume = 0;
        }
        else
        {
            TweenScale.Begin(sound.gameObject, 0.0f, Vector3.one);
            soundstate = ToggleButtonStates.Open;
            AudioListener.volume = 1;
        }
    }
    
    public void OnSettingsMusicClick()
    {
        if (musicstate == ToggleButtonStates.Open)
        {
            TweenScale.Begin(music.gameObject, 0.0f, Vector3.zero);
            musicstate = ToggleButtonStates.Closed;
            audioS.volume = 0;
        }
        else
        {
            TweenScale.Begin(music.gameObject, 0.0f, Vector3.one);
            musicstate = ToggleButtonStates.Open;
            audioS.volume = 1;
        }
    }
    
    public void OnSettingsControl01Click()
    {
        if (tiltcontrolstate == ToggleButtonStates.Closed)
        {
            TweenScale.Begin(control01.gameObject, 0.0f, Vector3.one);
            TweenScale.Begin(control02.gameObject, 0.0f, Vector3.zero);
            tiltcontrolstate = ToggleButtonStates.Open;
        }
    }
    
    public void OnSettingsControl02Click()
    {
        if (tiltcontrolstate == ToggleButtonStates.Open)
        {
            TweenScale.Begin(control01.gameObject, 0.0f, Vector3.zero);
            TweenScale.Begin(control02.gameObject, 0.0f, Vector3.one);
            tiltcontrolstate = ToggleButtonStates.Closed;
        }
    }
    
    public void OnRaceClick()
    {
        MainMenu.alpha = 0;
        CarSelection.alpha = 1;

        if (Shared.Instance.isRemoveAdsDone() == 0)
        {
            #if UNITY_ANDROID
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            #endif
            bannerViewTop.Destroy();
            // Banner Ad
            bannerViewTop = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);
            AdRequest request = new AdRequest.Builder().Build();
            bannerViewTop.LoadAd(request);
        }

    }

    public void OnCarSelectionBackClick()
    {
        MainMenu.alpha = 1;
        CarSelection.alpha = 0;
        bannerViewTop.Destroy();
        // Banner Ad
        bannerViewTop = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        if (Shared.Instance.isRemoveAdsDone() == 0)
            bannerViewTop.LoadAd(request);
    }

    public void OnCarSelectionNextClick()
    {
        CarSelection.alpha = 0;
        LevelSelection.alpha = 1;
        bannerViewTop.Destroy();
        // Banner Ad
        bannerViewTop = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        if (Shared.Instance.isRemoveAdsDone() == 0)
            bannerViewTop.LoadAd(request);
    }
    
    public void OnLevelSelectionBackClick()
    {
        LevelSelection.alpha = 0;
        CarSelection.alpha = 1;
        bannerViewTop.Destroy();
        // Banner Ad
        bannerViewTop = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        if (Shared.Instance.isRemoveAdsDone() == 0)
            bannerViewTop.LoadAd(request);
    }
    
    public void OnLevelSelectionNextClick()
    {
        Background.alpha = 0;
        LevelSelection.alpha = 0;
        Time.timeScale = 1.0f;
        loadingPanel.alpha = 1;
        Shared.Instance.env = "01";
        Application.LoadLevelAsync(1);
        bannerViewTop.Destroy();
    }
    public void onLevelPopupYes()
    {

        if (levelNum == 2)
        {
            Shared.Instance.currency -= 5000;
            Shared.Instance.SaveScore();
            cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
            level2Locked.alpha = 0;
            PlayerPrefs.SetString("level2", "no");
        }
        else if (levelNum == 3)
        {
            Shared.Instance.currency -= 10000;
            Shared.Instance.SaveScore();
            cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
            level3Locked.alpha = 0;
            PlayerPrefs.SetString("level3", "no");
        }
        popupLevel.alpha = 0;
       
    }

    public void onLevelPopupNo()
    {
        popupLevel.alpha = 0;
    }

    public void OnLevelSelectionNextClick2()
    {

        if (PlayerPrefs.GetString("level2", "yes") == "yes")
        {
            levelNum = 2;
            if (Shared.Instance.currency >= 5000)
            {
                popupLevel.alpha = 1;
            }
            else
            {
                BuyCashSelection.alpha = 1;
                LevelSelection.alpha = 0;
                isFromLevelSelection = true;
            }
        }
        else
        {
            Background.alpha = 0;
            LevelSelection.alpha = 0;
            Time.timeScale = 1.0f;
            loadingPanel.alpha = 1;
            Shared.Instance.env = "02";
            Application.LoadLevelAsync(1);
            bannerViewTop.Destroy();
        }
    }
    public void OnLevelSelectionNextClick3()
    {

        if (PlayerPrefs.GetString("level3", "yes") == "yes")
        {
            levelNum = 3;
            if (Shared.Instance.currency >= 10000)
            {
                popupLevel.alpha = 1;
            }
            else
            {

                BuyCashSelection.alpha = 1;
                LevelSelection.alpha = 0;
                isFromLevelSelection = true;
            }
        }
        else
        {
            Background.alpha = 0;
            LevelSelection.alpha = 0;
            Time.timeScale = 1.0f;
            loadingPanel.alpha = 1;
            Shared.Instance.env = "03";
            Application.LoadLevelAsync(1);
            bannerViewTop.Destroy();
        }
    }

    public void OnBuyCashBackClick()
    {
        if (isFromLevelSelection)
        {
            BuyCashSelection.alpha = 0;
            LevelSelection.alpha = 1;
            isFromLevelSelection = false;
        }
        else
        {
            BuyCashSelection.alpha = 0;
            CarSelection.alpha = 1;
        }
    }

    public void OnCarSelectionBuyCashClick()
    {
        BuyCashSelection.alpha = 1;
        CarSelection.alpha = 0;
    }

    #endregion

    #region Car Selection Panel

    public void onCarPaintChangeLeft()
    {
        currentColor++;
        if (currentColor < carTextures.Length)
        {
            PlayerPrefs.SetString("SelectedColor", "" + currentColor);
            selectedCar.sprite2D = carTextures[currentColor];
            if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0)
            {

            }
            else if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
            {
                carLock.alpha = 1;
                nextBt.enabled = false;
                carLockLabel.text = Shared.Instance.carColor[currentColor];
            }
            else
            {
                carLock.alpha = 0;
                nextBt.enabled = true;
            }
        }
		else
        {
            currentColor = 0;
            PlayerPrefs.SetString("SelectedColor", "0");
            selectedCar.sprite2D = carTextures[currentColor];
		if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0)
		{

		}
			else if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
		{
			carLock.alpha = 1;
			nextBt.enabled = false;
			carLockLabel.text = Shared.Instance.carColor[currentColor];
		}
		else
		{
			carLock.alpha = 0;
			nextBt.enabled = true;
		}
        }
    }
    
    public void onCarPaintChangeRight()
    {
		currentColor--;

		if (currentColor >= 0) 
		{
			PlayerPrefs.SetString ("SelectedColor", "" + currentColor);
			selectedCar.sprite2D = carTextures [currentColor];

			if (float.Parse (Shared.Instance.carLocked [currentCar - 1]) > 0) {
			
			} else if (float.Parse (Shared.Instance.carColor [currentColor]) > 0) {
				carLock.alpha = 1;
				nextBt.enabled = false;
				carLockLabel.text = Shared.Instance.carColor [currentColor];
			} else {
				carLock.alpha = 0;
				nextBt.enabled = true;
			}
		} else {

			currentColor = carTextures.Length - 1;
			PlayerPrefs.SetString ("SelectedColor", "" + currentColor);
			selectedCar.sprite2D = carTextures [currentColor];
			if (float.Parse (Shared.Instance.carLocked [currentCar - 1]) > 0) {

			} else if (float.Parse (Shared.Instance.carColor [currentColor]) > 0) {
				carLock.alpha = 1;
				nextBt.enabled = false;
				carLockLabel.text = Shared.Instance.carColor [currentColor];
			} else {
				carLock.alpha = 0;
				nextBt.enabled = true;
			}
		}
    }
    
    public void onCarChangeLeft()
    {
        currentCar++;
        if (currentCar <= cars.Length)
        {
            carPowerUps();
            selectedCar.sprite2D = cars[(currentCar-1)];
            if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0)
            {
                carLock.alpha = 1;
                nextBt.enabled = false;
                carLockLabel.text = Shared.Instance.carLocked[currentCar - 1];
                powerUp1Bt.enabled = false;
                powerUp2Bt.enabled = false;
                powerUp3Bt.enabled = false;
            }
            else
            {
                Shared.Instance.loadCarColor(currentCar.ToString());
                if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
                {
                    carLock.alpha = 1;
                    nextBt.enabled = false;
                    carLockLabel.text = Shared.Instance.carColor[currentColor];
                }
                else
                {
                    carLock.alpha = 0;
                    nextBt.enabled = true;
                }
            }
            PlayerPrefs.SetString("SelectedCar", "0" + currentCar);
			carTextures = Resources.LoadAll<Sprite> ("0" + currentCar + "");
            selectedCar.sprite2D = carTextures[currentColor];
        }
        else
        {
            currentCar = 1;
            carPowerUps();
            if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0)
            {
                carLock.alpha = 1;
                nextBt.enabled = false;
                carLockLabel.text = Shared.Instance.carLocked[currentCar - 1];
                powerUp1Bt.enabled = false;
                powerUp2Bt.enabled = false;
                powerUp3Bt.enabled = false;
            }
            else
            {
                Shared.Instance.loadCarColor(currentCar.ToString());
                if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
                {
                    carLock.alpha = 1;
                    nextBt.enabled = false;
                    carLockLabel.text = Shared.Instance.carColor[currentColor];
                }
                else
                {
                    carLock.alpha = 0;
                    nextBt.enabled = true;
                }
            }
			carTextures = Resources.LoadAll<Sprite> ("0" + currentCar + "");
            selectedCar.sprite2D = cars[(currentCar - 1)];
            selectedCar.sprite2D = carTextures[currentColor];
            PlayerPrefs.SetString("SelectedCar", "0" + currentCar);
        }
    }

    public void onCarChangeRight()
    {
        currentCar--;
        if (currentCar > 0)
        {
            carPowerUps();
            selectedCar.sprite2D = cars[(currentCar - 1)];
            if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0)
            {
                carLock.alpha = 1;
                nextBt.enabled = false;
                carLockLabel.text = Shared.Instance.carLocked[currentCar - 1];
                powerUp1Bt.enabled = false;
                powerUp2Bt.enabled = false;
                powerUp3Bt.enabled = false;
            }
            else
            {
                Shared.Instance.loadCarColor(currentCar.ToString());
                if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
                {
                    carLock.alpha = 1;
                    nextBt.enabled = false;
                    carLockLabel.text = Shared.Instance.carColor[currentColor];
                }
                else
                {
                    carLock.alpha = 0;
                    nextBt.enabled = true;
                }
            }
			carTextures = Resources.LoadAll<Sprite> ("0" + currentCar + "");
            selectedCar.sprite2D = carTextures[currentColor];
            PlayerPrefs.SetString("SelectedCar", "0" + currentCar);
        }
        else
        {
            currentCar = this.cars.Length;
            carPowerUps();
            if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0)
            {
                carLock.alpha = 1;
                nextBt.enabled = false;
                carLockLabel.text = Shared.Instance.carLocked[currentCar - 1];
                powerUp1Bt.enabled = false;
                powerUp2Bt.enabled = false;
                powerUp3Bt.enabled = false;
            }
            else
            {
                Shared.Instance.loadCarColor(currentCar.ToString());
                if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
                {
                    carLock.alpha = 1;
                    nextBt.enabled = false;
                    carLockLabel.text = Shared.Instance.carColor[currentColor];
                }
                else
                {
                    carLock.alpha = 0;
                    nextBt.enabled = true;
                }
            }
			carTextures = Resources.LoadAll<Sprite> ("0" + currentCar + "");
            selectedCar.sprite2D = cars[(currentCar - 1)];
            selectedCar.sprite2D = carTextures[currentColor];
            PlayerPrefs.SetString("SelectedCar", "0" + currentCar);
        }
    }

    // CAR PAINT UNLOCK
    public void carUnlockClicked()
    {
        popup.alpha = 1;
    }
    
    public void popupYesClicked()
    {
        float carLocked = float.Parse(Shared.Instance.carLocked[currentCar - 1]);
        Shared.Instance.loadCarColor(currentCar.ToString());
        float carcolor = float.Parse(Shared.Instance.carColor[currentColor]);
        if (float.Parse(Shared.Instance.carLocked[currentCar - 1]) > 0 && Shared.Instance.currency >= carLocked)
        {
            Shared.Instance.carLocked[currentCar - 1] = "0";
            Shared.Instance.StoreData();
            Shared.Instance.currency -= carLocked;
            Shared.Instance.SaveScore();
            cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
            if (float.Parse(Shared.Instance.carColor[currentColor]) > 0)
            {
                carLock.alpha = 1;
                nextBt.enabled = false;
                carLockLabel.text = Shared.Instance.carColor[currentColor];
                popup.alpha = 0;
            }
            else
            {
                nextBt.enabled = true;
                carLock.alpha = 0;
                popup.alpha = 0;
            }
            carPowerUps();
        }
        else if (carLocked <= 0 && Shared.Instance.currency >= carcolor && float.Parse(Shared.Instance.carColor[currentColor]) > 0)
        {
            Shared.Instance.carColor[currentColor] = "0";
            Shared.Instance.storeCarColor(currentCar.ToString());
            Shared.Instance.currency -= carcolor;
            Shared.Instance.SaveScore();
            cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
            nextBt.enabled = true;
            carLock.alpha = 0;
            popup.alpha = 0;
        }
        else
        {
            BuyCashSelection.alpha = 1;
            CarSelection.alpha = 0;
            popup.alpha = 0;
        }
	}

    public void popupNoClicked()
    {
        popup.alpha = 0;
    }

    // CAR POWER UP UPGRADE
    public void popup2YesClicked()
    {
        if (powerUpSelected == 1)
        {
            if (float.Parse(carsStructure[currentCar - 1]["powerup1"][0]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup1"][0]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float carVelocity = float.Parse(Shared.Instance.carVelocity[currentCar - 1]);
                carVelocity += 0.05f;
                Shared.Instance.carVelocity[currentCar - 1] = carVelocity.ToString();
                Shared.Instance.StoreCarVelocity();
                carsStructure[currentCar - 1]["powerup1"][0] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel1.text = carsStructure[currentCar - 1]["powerup1"][1];
                popup2.alpha = 0;
                powerUpSelected = 0;
            }
            else if (float.Parse(carsStructure[currentCar - 1]["powerup1"][1]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup1"][1]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float carVelocity = float.Parse(Shared.Instance.carVelocity[currentCar - 1]);
                carVelocity += 0.05f;
                Shared.Instance.carVelocity[currentCar - 1] = carVelocity.ToString();
                Shared.Instance.StoreCarVelocity();
                carsStructure[currentCar - 1]["powerup1"][1] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel1.text = carsStructure[currentCar - 1]["powerup1"][2];
                popup2.alpha = 0;
                powerUpSelected = 0;
            }
            else if (float.Parse(carsStructure[currentCar - 1]["powerup1"][2]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup1"][2]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float carVelocity = float.Parse(Shared.Instance.carVelocity[currentCar - 1]);
                carVelocity += 0.05f;
                Shared.Instance.carVelocity[currentCar - 1] = carVelocity.ToString();
                Shared.Instance.StoreCarVelocity();
                carsStructure[currentCar - 1]["powerup1"][2] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel1.text = "";
                popup2.alpha = 0;
                powerUpSelected = 0;
                powerUp1Bt.enabled = false;
                powerUp2Bt.enabled = false;
                powerUp3Bt.enabled = false;
            }
            carPowerUps();
        }
        else if (powerUpSelected == 2)
        {
            if (float.Parse(carsStructure[currentCar - 1]["powerup2"][0]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup2"][0]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float handling = float.Parse(Shared.Instance.carHandling[currentCar - 1]);
                handling++;
                Shared.Instance.carHandling[currentCar - 1] = handling.ToString();
                Shared.Instance.StoreCarHandling();
                carsStructure[currentCar - 1]["powerup2"][0] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel2.text = carsStructure[currentCar - 1]["powerup2"][1];
                popup2.alpha = 0;
                powerUpSelected = 0;
            }
            else if (float.Parse(carsStructure[currentCar - 1]["powerup2"][1]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup2"][1]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float handling = float.Parse(Shared.Instance.carHandling[currentCar - 1]);
                handling += 0.5f;
                Shared.Instance.carHandling[currentCar - 1] = handling.ToString();
                Shared.Instance.StoreCarHandling();
                carsStructure[currentCar - 1]["powerup2"][1] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel2.text = carsStructure[currentCar - 1]["powerup2"][2];
                popup2.alpha = 0;
                powerUpSelected = 0;
            }
            else if (float.Parse(carsStructure[currentCar - 1]["powerup2"][2]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup2"][2]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float handling = float.Parse(Shared.Instance.carHandling[currentCar - 1]);
                handling += 0.5f;
                Shared.Instance.carHandling[currentCar - 1] = handling.ToString();
                Shared.Instance.StoreCarHandling();
                carsStructure[currentCar - 1]["powerup2"][2] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel2.text = "";
                popup2.alpha = 0;
                powerUpSelected = 0;
                powerUp2Bt.enabled = false;
            }
            carPowerUps();
        }
        else if (powerUpSelected == 3)
        {
            if (float.Parse(carsStructure[currentCar - 1]["powerup3"][0]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup3"][0]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float braking = float.Parse(Shared.Instance.carBraking[currentCar - 1]);
                braking += 0.0015f;
                Shared.Instance.carBraking[currentCar - 1] = braking.ToString();
                Shared.Instance.StoreCarBraking();
                carsStructure[currentCar - 1]["powerup3"][0] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel3.text = carsStructure[currentCar - 1]["powerup3"][1];
                popup2.alpha = 0;
                powerUpSelected = 0;
            }
            else if (float.Parse(carsStructure[currentCar - 1]["powerup3"][1]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup3"][1]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float braking = float.Parse(Shared.Instance.carBraking[currentCar - 1]);
                braking += 0.0015f;
                Shared.Instance.carBraking[currentCar - 1] = braking.ToString();
                Shared.Instance.StoreCarBraking();
                carsStructure[currentCar - 1]["powerup3"][1] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel3.text = carsStructure[currentCar - 1]["powerup3"][2];
                popup2.alpha = 0;
                powerUpSelected = 0;
            }
            else if (float.Parse(carsStructure[currentCar - 1]["powerup3"][2]) > 0)
            {
                Shared.Instance.currency -= float.Parse(carsStructure[currentCar - 1]["powerup3"][2]);
                Shared.Instance.SaveScore();
                cashAmount.text = cashAmtShop.text = cashAmtLevel.text = Shared.Instance.currency.ToString();
                float braking = float.Parse(Shared.Instance.carBraking[currentCar - 1]);
                braking += 0.0015f;
                Shared.Instance.carBraking[currentCar - 1] = braking.ToString();
                Shared.Instance.StoreCarBraking();
                carsStructure[currentCar - 1]["powerup3"][2] = "0";
                Shared.Instance.storePowerUps(carsStructure);
                powerUpLabel3.text = "";
                popup2.alpha = 0;
                powerUpSelected = 0;
                powerUp3Bt.enabled = false;
            }
            carPowerUps();
        }

    }

    public void popup2NoClicked()
    {
        popup2.alpha = 0;
    }

    public void upgradeSpeed()
    {
        powerUpSelected = 1;
        if (float.Parse(carsStructure[currentCar - 1]["powerup1"][0]) > 0 && Shared.Instance.currency >= 1000)
        {
            popup2.alpha = 1;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup1"][1]) > 0 && Shared.Instance.currency >= 2000)
        {
            popup2.alpha = 1;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup1"][2]) > 0 && Shared.Instance.currency >= 3000)
        {
            popup2.alpha = 1;
        }
        else
        {
            BuyCashSelection.alpha = 1;
            CarSelection.alpha = 0;
        }
    }

    public void upgradeHandling()
    {
        powerUpSelected = 2;
        if (float.Parse(carsStructure[currentCar - 1]["powerup2"][0]) > 0 && Shared.Instance.currency >= 1000)
        {
            popup2.alpha = 1;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup2"][1]) > 0 && Shared.Instance.currency >= 2000)
        {
            popup2.alpha = 1;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup2"][2]) > 0 && Shared.Instance.currency >= 3000)
        {
            popup2.alpha = 1;
        }
        else
        {
            BuyCashSelection.alpha = 1;
            CarSelection.alpha = 0;
        }
    }

    public void upgradeBraking()
    {
        powerUpSelected = 3;
        if (float.Parse(carsStructure[currentCar - 1]["powerup3"][0]) > 0 && Shared.Instance.currency >= 1000)
        {
            popup2.alpha = 1;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup3"][1]) > 0 && Shared.Instance.currency >= 2000)
        {
            popup2.alpha = 1;
        }
        else if (float.Parse(carsStructure[currentCar - 1]["powerup3"][2]) > 0 && Shared.Instance.currency >= 3000)
        {
            popup2.alpha = 1;
        }
        else
        {
            BuyCashSelection.alpha = 1;
            CarSelection.alpha = 0;
        }
    }

    #endregion

    private enum ToggleButtonStates
    {
        Closed = 0,
        Open = 1
    }
    
}

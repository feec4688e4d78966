/*
 * Seeds default saved values on first launch, starts or stops the background music, then loads
 * scene 1 while this object survives scene loads and is reachable through the static Instance.
 * PlayerPrefs is the state shared with the rest of the game: shop handlers spend TotalGold or
 * TotalMoney and add to stock keys, settings handlers flip Sound, Music and Sensitivity, and
 * Update copies those keys into labels every frame. Back navigation and banner handling depend on
 * three strings: FS_ScreenStrVal names the screen the player is on, CheckBannerAdsOnScreen names
 * the screen the banner logic treats as current, and CheckBannerAdsOnOffFlag records which
 * BannerAdsFunc call ran last.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class FirstScene : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start; this class and other scripts reach the persistent object through it, so
	/// anything read through it before Start runs sees null.
	/// </summary>
	public static FirstScene Instance;

	public List<string> LevelString = new List<string> { };

	public GameObject FS_Canvas;

	/// <summary>
	/// Boosters chosen on the pre-level screen; FS_ReturnPowers reads these four and clears them.
	/// </summary>
	public bool FS_ReloadFlag;
	public bool FS_CashFlag;
	public bool FS_DamageFlag;
	public bool FS_FireRateFlag;

	/// <summary>
	/// Labels that Update overwrites every frame from PlayerPrefs, so other code only has to change
	/// the saved value.
	/// </summary>
	public Text T_Money;
	public Text T_Gold;
	public Text I_Bomb;
	public Text I_Health;
	public Text BS_ReloadText;
	public Text BS_DamageText;
	public Text BS_CashText;
	public Text BS_FireRateText;
	public Image Header;
	public Image FS_MusicBtn;
	public Image FS_SoundBtn;
	public Image FS_SensitivityBtn;
	public Sprite FS_ShopHeader;
	public Sprite FS_LevelHeader;
	public Sprite FS_GunHeader;
	public Sprite FS_Beforeplay_Header;
	public Sprite FS_Info_Header;
	public Sprite SoundOnSprite;
	public Sprite SoundOffSprite;
	public Sprite SensitivityHighSprite;
	public Sprite SensitivityMidSprite;
	public Sprite SensitivityLowSprite;
	public GameObject BoosterCanvas;
	public GameObject LevelAcceptCanvas;

	public GameObject FS_TopBar;
	public GameObject FS_StoreScreen;
	public GameObject FS_SettingScreen;
	/// <summary>
	/// Parallel lists walked by one index in VisibleOnOffStorePenalScreen: the arrow, button and
	/// both sprite lists need at least as many entries as AllStorePenalList, or indexing throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public List<GameObject> AllStorePenalList;
	public List<GameObject> AllStorePenalArrowList;
	public List<Image> AllStoreBtn;
	public List<Sprite> AllStoreBtnSpriteOn;
	public List<Sprite> AllStoreBtnSpriteOff;

	public List<int> GS_Gun01UPDATEValList = new List<int>();
	public List<int> GS_Gun02UPDATEValList = new List<int>();
	public List<int> GS_Gun03UPDATEValList = new List<int>();
	public List<int> GS_Gun04UPDATEValList = new List<int>();
	public List<int> GS_Gun05UPDATEValList = new List<int>();
	public List<int> GS_Gun06UPDATEValList = new List<int>();

	public List<float> GS_SliderGun01DamageValList = new List<float>();
	public List<float> GS_SliderGun02DamageValList = new List<float>();
	public List<float> GS_SliderGun03DamageValList = new List<float>();
	public List<float> GS_SliderGun04DamageValList = new List<float>();
	public List<float> GS_SliderGun05DamageValList = new List<float>();
	public List<float> GS_SliderGun06DamageValList = new List<float>();

	public List<float> GS_SliderGun01AccuracyValList = new List<float>();
	public List<float> GS_SliderGun02AccuracyValList = new List<float>();
	public List<float> GS_SliderGun03AccuracyValList = new List<float>();
	public List<float> GS_SliderGun04AccuracyValList = new List<float>();
	public List<float> GS_SliderGun05AccuracyValList = new List<float>();
	public List<float> GS_SliderGun06AccuracyValList = new List<float>();

	public List<float> GS_SliderGun01RangeValList = new List<float>();
	public List<float> GS_SliderGun02RangeValList = new List<float>();
	public List<float> GS_SliderGun03RangeValList = new List<float>();
	public List<float> GS_SliderGun04RangeValList = new List<float>();
	public List<float> GS_SliderGun05RangeValList = new List<float>();
	public List<float> GS_SliderGun06RangeValList = new List<float>();

	public List<float> GS_SliderGun01RateOfFireValList = new List<float>();
	public List<float> GS_SliderGun02RateOfFireValList = new List<float>();
	public List<float> GS_SliderGun03RateOfFireValList = new List<float>();
	public List<float> GS_SliderGun04RateOfFireValList = new List<float>();
	public List<float> GS_SliderGun05RateOfFireValList = new List<float>();
	public List<float> GS_SliderGun06RateOfFireValList = new List<float>();

	public List<float> GS_SliderGun01OverRTimeValList = new List<float>();
	public List<float> GS_SliderGun02OverRTimeValList = new List<float>();
	public List<float> GS_SliderGun03OverRTimeValList = new List<float>();
	public List<float> GS_SliderGun04OverRTimeValList = new List<float>();
	public List<float> GS_SliderGun05OverRTimeValList = new List<float>();
	public List<float> GS_SliderGun06OverRTimeValList = new List<float>();

	public List<int> KillZombieInLvls = new List<int>();
	public List<int> BuyGunMoneyTextValList = new List<int>();

	public List<int> RecommendGunInLvl = new List<int>();
	public List<int> RecommendLevelImg = new List<int>();

	public List<int> RewardMoneyInLvl = new List<int>();
	public List<int> RewardGoldInLvl = new List<int>();

	/// <summary>
	/// Compared case-sensitively in FS_Back against "LevelScreen", "Gunscreen" (lowercase s),
	/// "LevelAcceptScreen", "BoosterScreen" and "GamePlay"; any other value makes that branch of
	/// FS_Back do nothing.
	/// </summary>
	public string FS_ScreenStrVal = string.Empty;
	/// <summary>
	/// Only "LevelAcceptScreen", "BoosterScreen", "LevelScreen" and "MainScreen" count as banner
	/// screens in BannerAdsStoreScreen and FS_Back; "StoreScreen" and "Gunscreen" do not.
	/// </summary>
	public string CheckBannerAdsOnScreen = string.Empty;
	/// <summary>
	/// Holds "True" after BannerAdsFunc("False") and "False" after BannerAdsFunc("True"); while it
	/// is still empty neither BannerAdsStoreScreen nor FS_Back calls BannerAdsFunc.
	/// </summary>
	public string CheckBannerAdsOnOffFlag = string.Empty;

	/// <summary>
	/// Collapses each child to zero width and height and turns it to 315 degrees, then
	/// spring-tweens it back to scale 1 and angle 0 over 0.5 s; ignoreTimeScale lets the effect
	/// play while Time.timeScale is 0.
	/// </summary>
	void ButtonEffects01(Transform ButtonChild)
	{
		for(int i = 0; i < ButtonChild.childCount; i++)
		{
			ButtonChild.GetChild(i).localScale = new Vector3(0, 0, 1);
			ButtonChild.GetChild(i).eulerAngles = new Vector3(0, 0, 315);



			iTween.ScaleTo(ButtonChild.GetChild(i).gameObject, iTween.Hash("x",1f, "y",1f, "time",0.5f, "easetype",iTween.EaseType.spring, "isLocal",true, "ignoreTimeScale", true));
			iTween.RotateTo(ButtonChild.GetChild(i).gameObject, iTween.Hash("z",0f, "time",0.5f, "easetype",iTween.EaseType.spring, "isLocal",true, "ignoreTimeScale", true));
		}
	}

	/// <summary>
	/// Shows the panel whose GameObject name equals PenalScreenName exactly, with its arrow and
	/// "on" button sprite, and hides only panels that are currently active; inactive panels keep
	/// their sprite. If no name matches, every panel ends up hidden.
	/// </summary>
	public void VisibleOnOffStorePenalScreen(string PenalScreenName)
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		Header.sprite = FS_ShopHeader;

		for(int i = 0; i < AllStorePenalList.Count; i++)
		{
			// Sits inside the loop, so it is issued once per panel on every switch.
			AllAdsScript.Instance.ShowAllAdsFunc(AdPosition.Top, false, false, true, false, false, false);

			if(AllStorePenalList[i].name == PenalScreenName)
			{
				AllStorePenalList[i].SetActive(true);
				AllStorePenalArrowList[i].SetActive(true);
				AllStoreBtn[i].sprite = AllStoreBtnSpriteOn[i];
			}
			else if(AllStorePenalList[i].activeSelf)
			{
				AllStorePenalList[i].SetActive(false);
				AllStorePenalArrowList[i].SetActive(false);
				AllStoreBtn[i].sprite = AllStoreBtnSpriteOff[i];
			}
		}
	}

	public void FS_StoreMoneynGoldUpdateFunc()
	{
	}

	/// <summary>
	/// Called when the store opens: from a banner screen with the flag "True" it calls
	/// BannerAdsFunc("True"), which sets the flag to "False" so FS_Back later reverses it. Setting
	/// the screen to "StoreScreen" makes a second call do nothing until FS_Back names a banner
	/// screen again.
	/// </summary>
	public void BannerAdsStoreScreen()
	{
		if(CheckBannerAdsOnScreen == "LevelAcceptScreen" || CheckBannerAdsOnScreen == "BoosterScreen" || CheckBannerAdsOnScreen == "LevelScreen" || CheckBannerAdsOnScreen == "MainScreen")
		{
			if(CheckBannerAdsOnOffFlag == "True")
			{
				BannerAdsFunc("True");
			}

			CheckBannerAdsOnScreen = "StoreScreen";
		}
	}

	/// <summary>
	/// Only the exact strings "True" and "False" act; any other value changes nothing. Each branch
	/// writes the opposite string into the flag, so alternate calls pair up.
	/// </summary>
	public void BannerAdsFunc(string BannerAdsFlag)
	{
		if(BannerAdsFlag == "True")
		{
			CheckBannerAdsOnOffFlag = "False";
			AllAdsScript.Instance.ShowAllAdsFunc(AdPosition.Bottom, false, true, false, false, false, false);
			AllAdsScript.Instance.ShowAllAdsFunc(AdPosition.Bottom, false, false, true, false, false, false);
		}
		else if(BannerAdsFlag == "False")
		{
			CheckBannerAdsOnOffFlag = "True";
			AllAdsScript.Instance.ShowAllAdsFunc(AdPosition.Bottom, true, false, false, false, false, false);
		}
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a label shows 0 until Start has seeded
	/// its key.
	/// </summary>
	void Update()
	{
		T_Money.text = PlayerPrefs.GetInt("TotalMoney").ToString();
		T_Gold.text = PlayerPrefs.GetInt("TotalGold").ToString();


		BS_ReloadText.text = PlayerPrefs.GetInt("PowerReload").ToString();
		BS_CashText.text = PlayerPrefs.GetInt("PowerDoubleCash").ToString();
		BS_DamageText.text = PlayerPrefs.GetInt("PowerDamage").ToString();
		BS_FireRateText.text = PlayerPrefs.GetInt("PowerFireRate").ToString();


		I_Bomb.text = PlayerPrefs.GetInt("Bomb").ToString();
		I_Health.text = PlayerPrefs.GetInt("Health").ToString();
	}

	/// <summary>
	/// Closes the topmost layer only: the settings overlay if open, else the store overlay, else
	/// the underlying screen. Example: store opened from "BoosterScreen" closes, the header becomes
	/// the before-play sprite and CheckBannerAdsOnScreen becomes "BoosterScreen", after which the
	/// closing check restores the banner if the flag is "False".
	/// </summary>
	public void FS_Back()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.Back);
		}

		FS_StoreMoneynGoldUpdateFunc();

		// Closing settings leaves the header sprite as it is; only the store branch below swaps it
		// back.
		if(FS_SettingScreen.activeSelf)
		{
			FS_SettingScreen.SetActive(false);
			if(FS_ScreenStrVal == "LevelScreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "LevelScreen";
			}
			else if(FS_ScreenStrVal == "Gunscreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "Gunscreen";
			}
			else if(FS_ScreenStrVal == "LevelAcceptScreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "LevelAcceptScreen";
			}
			else if(FS_ScreenStrVal == "BoosterScreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "BoosterScreen";
			}
		}
		else if(FS_StoreScreen.activeSelf)
		{
			FS_StoreScreen.SetActive(false);
			if(FS_ScreenStrVal == "LevelScreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "LevelScreen";
				Header.sprite = FS_LevelHeader;
			}
			else if(FS_ScreenStrVal == "Gunscreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "Gunscreen";
				Header.sprite = FS_GunHeader;
			}
			else if(FS_ScreenStrVal == "LevelAcceptScreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "LevelAcceptScreen";
				Header.sprite = FS_Info_Header;
			}
			else if(FS_ScreenStrVal == "BoosterScreen")
			{
				FirstScene.Instance.CheckBannerAdsOnScreen = "BoosterScreen";
				Header.sprite = FS_Beforeplay_Header;
			}
			else if(FS_ScreenStrVal == "GamePlay")
			{
				// Hides the top bar but leaves CheckBannerAdsOnScreen unchanged.
				FirstScene.Instance.FS_TopBar.SetActive(false);
			}
		}
		else
		{
			// No overlay is open, so Back leaves the current screen: three screens load scenes by
			// build index 1, 2 and 3, while "BoosterScreen" swaps canvases in place and becomes
			// "LevelAcceptScreen".
			if(FS_ScreenStrVal == "LevelScreen")
			{
				Application.LoadLevelAsync(1);
			}
			else if(FS_ScreenStrVal == "Gunscreen")
			{
				Application.LoadLevelAsync(2);
			}
			else if(FS_ScreenStrVal == "LevelAcceptScreen")
			{
				// Returns the selected boosters to stock before the scene changes, while the flags
				// still hold the selection.
				FS_ReturnPowers();
				Application.LoadLevelAsync(3);
			}
			else if(FS_ScreenStrVal == "BoosterScreen")
			{
				FS_ScreenStrVal = "LevelAcceptScreen";

				FirstScene.Instance.CheckBannerAdsOnScreen = "LevelAcceptScreen";
				FirstScene.Instance.Header.sprite = FirstScene.Instance.FS_Info_Header;

				BoosterCanvas.SetActive(false);
				LevelAcceptCanvas.SetActive(true);
			}
		}

		// Runs after every branch above, so a banner hidden by BannerAdsStoreScreen is restored
		// whenever the screen now current is a banner screen.
		if(FirstScene.Instance.CheckBannerAdsOnScreen == "LevelAcceptScreen" || FirstScene.Instance.CheckBannerAdsOnScreen == "BoosterScreen" || FirstScene.Instance.CheckBannerAdsOnScreen == "LevelScreen" || FirstScene.Instance.CheckBannerAdsOnScreen == "MainScreen")
		{
			if(CheckBannerAdsOnOffFlag == "False")
			{
				BannerAdsFunc("False");
			}
		}
	}

	/// <summary>
	/// Puts the boosters selected on the pre-level screen back in stock when the player leaves it
	/// without starting the level, since selecting took them out and the next visit starts unselected.
	/// </summary>
	public void FS_ReturnPowers()
	{
		if(FS_ReloadFlag) PlayerPrefs.SetInt("PowerReload", PlayerPrefs.GetInt("PowerReload") + 1);
		if(FS_CashFlag) PlayerPrefs.SetInt("PowerDoubleCash", PlayerPrefs.GetInt("PowerDoubleCash") + 1);
		if(FS_DamageFlag) PlayerPrefs.SetInt("PowerDamage", PlayerPrefs.GetInt("PowerDamage") + 1);
		if(FS_FireRateFlag) PlayerPrefs.SetInt("PowerFireRate", PlayerPrefs.GetInt("PowerFireRate") + 1);
		// Clearing all four makes a repeated call add nothing, so each selected booster is
		// returned at most once.
		FS_ReloadFlag = FS_CashFlag = FS_DamageFlag = FS_FireRateFlag = false;
	}

	/// <summary>
	/// Each key is seeded only when missing, so existing progress is untouched: Gun1 and Gun2 start
	/// at 1 and Gun3 to Gun6 at 0, Bomb and Health at 3, each Power key at 3, TotalMoney 1500,
	/// TotalGold 5, Sensitivity 3. SoundScripts.Instance must already exist here. LoadLevel(1)
	/// comes last so the next scene reads seeded values.
	/// </summary>
	void Start()
	{
		// Keeps this object alive through the scene load at the end of Start.
		DontDestroyOnLoad(gameObject);

		FirstScene.Instance = this;
		FirstScene.Instance.Header.sprite = FirstScene.Instance.FS_ShopHeader;

		if(!PlayerPrefs.HasKey("Gun01UPDATE"))
		{
			PlayerPrefs.SetInt("Gun01UPDATE", 0);
		}
		if(!PlayerPrefs.HasKey("Gun02UPDATE"))
		{
			PlayerPrefs.SetInt("Gun02UPDATE", 0);
		}
		if(!PlayerPrefs.HasKey("Gun03UPDATE"))
		{
			PlayerPrefs.SetInt("Gun03UPDATE", 0);
		}
		if(!PlayerPrefs.HasKey("Gun04UPDATE"))
		{
			PlayerPrefs.SetInt("Gun04UPDATE", 0);
		}
		if(!PlayerPrefs.HasKey("Gun05UPDATE"))
		{
			PlayerPrefs.SetInt("Gun05UPDATE", 0);
		}
		if(!PlayerPrefs.HasKey("Gun06UPDATE"))
		{
			PlayerPrefs.SetInt("Gun06UPDATE", 0);
		}

		if(!PlayerPrefs.HasKey("Gun1"))
		{
			PlayerPrefs.SetInt("Gun1", 1);
		}
		if(!PlayerPrefs.HasKey("Gun2"))
		{
			PlayerPrefs.SetInt("Gun2", 1);
		}
		if(!PlayerPrefs.HasKey("Gun3"))
		{
			PlayerPrefs.SetInt("Gun3", 0);
		}
		if(!PlayerPrefs.HasKey("Gun4"))
		{
			PlayerPrefs.SetInt("Gun4", 0);
		}
		if(!PlayerPrefs.HasKey("Gun5"))
		{
			PlayerPrefs.SetInt("Gun5", 0);
		}
		if(!PlayerPrefs.HasKey("Gun6"))
		{
			PlayerPrefs.SetInt("Gun6", 0);
		}

		if(!PlayerPrefs.HasKey("Bomb"))
		{
			PlayerPrefs.SetInt("Bomb", 3);
		}
		if(!PlayerPrefs.HasKey("Health"))
		{
			PlayerPrefs.SetInt("Health", 3);
		}
		if(!PlayerPrefs.HasKey("RecomdeddGun"))
		{
			PlayerPrefs.SetInt("RecomdeddGun", 0);
		}

		if(!PlayerPrefs.HasKey("Sound"))
		{
			PlayerPrefs.SetInt("Sound", 1);
		}
		if(!PlayerPrefs.HasKey("Music"))
		{
			PlayerPrefs.SetInt("Music", 1);
		}
		if(!PlayerPrefs.HasKey("Sensitivity"))
		{
			PlayerPrefs.SetInt("Sensitivity", 3);
		}

		if(!PlayerPrefs.HasKey("RecomdeddGun"))
		{
			PlayerPrefs.SetInt("RecomdeddGun", 0);
		}

		if(!PlayerPrefs.HasKey("PowerDoubleCash"))
		{
			PlayerPrefs.SetInt("PowerDoubleCash", 3);
		}
		if(!PlayerPrefs.HasKey("PowerFireRate"))
		{
			PlayerPrefs.SetInt("PowerFireRate", 3);
		}
		if(!PlayerPrefs.HasKey("PowerDamage"))
		{
			PlayerPrefs.SetInt("PowerDamage", 3);
		}
		if(!PlayerPrefs.HasKey("PowerReload"))
		{
			PlayerPrefs.SetInt("PowerReload", 3);
		}

		if(!PlayerPrefs.HasKey("TotalMoney"))
		{
			PlayerPrefs.SetInt("TotalMoney", 1500);
		}
		if(!PlayerPrefs.HasKey("TotalGold"))
		{
			PlayerPrefs.SetInt("TotalGold", 5);
		}
		if(!PlayerPrefs.HasKey("LevelsNo"))
		{
			PlayerPrefs.SetInt("LevelsNo", 0);
		}

		// Music is driven by the saved Music value, which defaults to 1 on first launch.
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.MainToPlay);
		}
		else
		{
			SoundScripts.Instance.StopSounds(SoundScripts.Instance.MainToPlay);
		}

		FirstScene.Instance = this;
		DontDestroyOnLoad(this);

		FS_StoreMoneynGoldUpdateFunc();
		ResetAllValFunc();

		// Non-additive load; this object persists only because of the DontDestroyOnLoad call at
		// the top.
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Sets the three settings buttons from saved values. Sensitivity 1, 3 and 6 map to low, mid
	/// and high; any other stored number leaves the sensitivity sprite as it was.
	/// </summary>
	public void ResetAllValFunc()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			FS_SoundBtn.sprite = SoundOnSprite;
		}
		else
		{
			FS_SoundBtn.sprite = SoundOffSprite;
		}

		if(PlayerPrefs.GetInt("Music") == 1)
		{
			FS_MusicBtn.sprite = SoundOnSprite;
		}
		else
		{
			FS_MusicBtn.sprite = SoundOffSprite;
		}

		if(PlayerPrefs.GetInt("Sensitivity") == 1)
		{
			FS_SensitivityBtn.sprite = SensitivityLowSprite;
		}
		else if(PlayerPrefs.GetInt("Sensitivity") == 3)
		{
			FS_SensitivityBtn.sprite = SensitivityMidSprite;
		}
		else if(PlayerPrefs.GetInt("Sensitivity") == 6)
		{
			FS_SensitivityBtn.sprite = SensitivityHighSprite;
		}
	}

	/// <summary>
	/// The click plays before the toggle, so switching sound off still clicks and switching it on
	/// is silent. Any saved value other than 0 counts as on and is switched to 0.
	/// </summary>
	public void SoundOnOffFunc()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.LevelSelect);
		}

		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			PlayerPrefs.SetInt("Sound", 1);
			FS_SoundBtn.sprite = SoundOnSprite;
			SoundScripts.Instance.UnMuteSounds();
		}
		else
		{
			PlayerPrefs.SetInt("Sound", 0);
			FS_SoundBtn.sprite = SoundOffSprite;
			SoundScripts.Instance.MuteSounds();
		}
	}

	/// <summary>
	/// The click depends on Sound, not Music; any Music value other than 0 counts as on.
	/// </summary>
	public void MusicOnOffFunc()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.LevelSelect);
		}

		if(PlayerPrefs.GetInt("Music") == 0)
		{
			PlayerPrefs.SetInt("Music", 1);
			FS_MusicBtn.sprite = SoundOnSprite;
			SoundScripts.Instance.UnMuteBGSounds();
		}
		else
		{
			PlayerPrefs.SetInt("Music", 0);
			SoundScripts.Instance.MuteBGSounds();
			FS_MusicBtn.sprite = SoundOffSprite;
		}
	}

	/// <summary>
	/// Cycles 1 to 3 to 6 and back to 1. The else-if chain keeps one press to one step: after 1 is
	/// rewritten as 3, the branch for 3 is not tested. A saved value outside 1, 3 and 6 is never
	/// changed here.
	/// </summary>
	public void SensitivityBtnFunc()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.LevelSelect);
		}

		if(PlayerPrefs.GetInt("Sensitivity") == 1)
		{
			PlayerPrefs.SetInt("Sensitivity", 3);
			FS_SensitivityBtn.sprite = SensitivityMidSprite;
		}
		else if(PlayerPrefs.GetInt("Sensitivity") == 3)
		{
			PlayerPrefs.SetInt("Sensitivity", 6);
			FS_SensitivityBtn.sprite = SensitivityHighSprite;
		}
		else if(PlayerPrefs.GetInt("Sensitivity") == 6)
		{
			PlayerPrefs.SetInt("Sensitivity", 1);
			FS_SensitivityBtn.sprite = SensitivityLowSprite;
		}
	}

	/// <summary>
	/// This and each handler down to C_CashPack3 only play the click; none changes a saved value.
	/// </summary>
	public void P_ComboPack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void P_BigBoostsPack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void P_KillerPack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void P_AdvancePack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void P_DeluxePack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void P_Advance2Pack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}


	public void G_GoldPack1()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void G_GoldPack2()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void G_GoldPack3()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}



	public void C_CashPack1()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void C_CashPack2()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void C_CashPack3()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	/// <summary>
	/// Costs 40 gold for 4 bombs; exactly 40 gold buys and leaves 0. Example: 45 gold gives Bomb +
	/// 4 and 5 gold left; 39 gold changes nothing and opens the store on the gold panel instead.
	/// </summary>
	public void I_HandBombPack1()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalGold") >= 40)
		{
			PlayerPrefs.SetInt("Bomb", PlayerPrefs.GetInt("Bomb") + 4);

			PlayerPrefs.SetInt("TotalGold", (PlayerPrefs.GetInt("TotalGold") - 40));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
		}
	}

	/// <summary>
	/// Costs 100 gold for 10 bombs; a shortfall opens the gold panel.
	/// </summary>
	public void I_HandBombPack2()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalGold") >= 100)
		{
			PlayerPrefs.SetInt("Bomb", PlayerPrefs.GetInt("Bomb") + 10);

			PlayerPrefs.SetInt("TotalGold", (PlayerPrefs.GetInt("TotalGold") - 100));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
		}
	}

	/// <summary>
	/// Costs 40 gold for 4 Health, with the same shortfall path as the bomb pack.
	/// </summary>
	public void I_HealthPack1()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalGold") >= 40)
		{
			PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 4);

			PlayerPrefs.SetInt("TotalGold", (PlayerPrefs.GetInt("TotalGold") - 40));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
		}
	}

	/// <summary>
	/// Costs 100 gold for 10 Health; a shortfall opens the gold panel.
	/// </summary>
	public void I_HealthPack2()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalGold") >= 100)
		{
			PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 10);

			PlayerPrefs.SetInt("TotalGold", (PlayerPrefs.GetInt("TotalGold") - 100));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
		}
	}


	/// <summary>
	/// Costs 10 gold for 3 PowerDoubleCash; 9 gold or less opens the gold panel.
	/// </summary>
	public void B_DoubleCashPack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalGold") >= 10)
		{
			PlayerPrefs.SetInt("PowerDoubleCash", PlayerPrefs.GetInt("PowerDoubleCash") + 3);

			PlayerPrefs.SetInt("TotalGold", (PlayerPrefs.GetInt("TotalGold") - 10));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
		}
	}

	/// <summary>
	/// Costs 10 gold for 3 PowerReload, with the same shortfall path.
	/// </summary>
	public void B_NoReloadPack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalGold") >= 10)
		{
			PlayerPrefs.SetInt("PowerReload", PlayerPrefs.GetInt("PowerReload") + 3);

			PlayerPrefs.SetInt("TotalGold", (PlayerPrefs.GetInt("TotalGold") - 10));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
		}
	}

	/// <summary>
	/// Priced in money rather than gold: 2000 TotalMoney for 2 PowerDamage, and a shortfall opens
	/// the money panel instead of the gold one.
	/// </summary>
	public void B_2xDamagePack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalMoney") >= 2000)
		{
			PlayerPrefs.SetInt("PowerDamage", PlayerPrefs.GetInt("PowerDamage") + 2);

			PlayerPrefs.SetInt("TotalMoney", (PlayerPrefs.GetInt("TotalMoney") - 2000));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("MoneyScrollView");
		}
	}

	/// <summary>
	/// Costs 2000 TotalMoney for 2 PowerFireRate; a shortfall opens the money panel.
	/// </summary>
	public void B_FullFireRatePack()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(PlayerPrefs.GetInt("TotalMoney") >= 2000)
		{
			PlayerPrefs.SetInt("PowerFireRate", PlayerPrefs.GetInt("PowerFireRate") + 2);

			PlayerPrefs.SetInt("TotalMoney", (PlayerPrefs.GetInt("TotalMoney") - 2000));
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive(true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen("MoneyScrollView");
		}
	}

	/// <summary>
	/// With a connection it asks AllAdsScript for the ad selected by the fourth flag; without one
	/// it opens a native alert whose OK callback only logs, so nothing is granted on that path.
	/// </summary>
	public void VIDEOADD()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}

		if(AllAdsScript.Instance.IsInternetConnection())
		{
			AllAdsScript.Instance.ShowAllAdsFunc(AdPosition.Bottom, false, false, false, true, false, false);

			print ("asdasdasda");
		}
		else
		{
			TheNextFlow.UnityPlugins.MobileNativePopups.OpenAlertDialog("InternetConnection", "No InternetConnection...", "OK", () => {
				//"OK" pressed
				Debug.Log("OK was pressed");
			});
		}
	}

	/// <summary>
	/// Like NoAdd below, only plays the click and changes no saved value.
	/// </summary>
	public void Restore()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}

	public void NoAdd()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick);
		}
	}
}

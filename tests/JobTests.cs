/*
 * Drives the game through the host's scenes and checks saved prefs, live objects and logged output
 * after each action. xUnit runs the constructor afresh for every test: it points PlayerPrefs at a
 * temporary file and clears it, resets the shared statics, and routes Console into log, where
 * Debug.Log lines such as sound: and ad: land. Tests start with Scenes.Start, move between scenes
 * with Load, call the scripts' public methods as their buttons would, and compare prefs and object
 * state. PriceCheck holds the buy rule that the store and pre-level shop tests share.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md (numbered as there), then the rules they rest on. Each starts
/// the game afresh from cleared prefs through the host's own scenes, as the start command does.
/// </summary>
public class JobTests
{
	/// <summary>
	/// A new writer per test, so Log() sees only this test's output.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	public JobTests()
	{
		// The path is set before DeleteAll so that the cleared file is the temporary one rather
		// than playerprefs.txt in the working folder; every later SetInt writes there too.
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt"));
		PlayerPrefs.DeleteAll();
		// Level 2 and gun 0 are the values the level accept and gun shop expectations are worked
		// from; a test that needs another gun sets iGunNo before starting.
		GlobalData.iLevelNo = 2;
		GlobalData.iGunNo = 0;
		GlobalData.Health = 100f;
		Cursor.visible = true;
		// Forced to reachable so the video tests don't depend on the machine's network; Job08
		// turns it off itself.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Debug.Log writes through Console, so this captures the sound, ad and dialog lines for
		// the assertions.
		Console.SetOut(log);
	}

	/// <summary>
	/// Read on each use rather than stored, so it follows whatever Instance holds after each Start.
	/// </summary>
	static FirstScene Fs => FirstScene.Instance;

	/// <summary>
	/// LoadLevel builds the scene at once through sceneLoaded; the frame then runs the new scripts'
	/// Awake and Start, which the assertions after Load rely on.
	/// </summary>
	static void Load(int buildIndex)
	{
		Application.LoadLevel(buildIndex);
		Engine.Frame();
	}

	static GunScript StartAtGunShop()
	{
		Scenes.Start();
		Load(3);
		// FindObjectOfType looks only at active objects, and the built GunScript is one.
		return Object.FindObjectOfType<GunScript>();
	}

	static BeforePlayScript StartAtBeforePlay()
	{
		Scenes.Start();
		Load(4);
		return Object.FindObjectOfType<BeforePlayScript>();
	}

	/// <summary>
	/// Calls a public parameterless method by name; an exception thrown inside it comes out wrapped
	/// in TargetInvocationException.
	/// </summary>
	static void Call(object script, string method) => script.GetType().GetMethod(method).Invoke(script, null);

	/// <summary>
	/// Single throws unless exactly one panel has that name, and both the store screen and that
	/// panel must be active.
	/// </summary>
	static bool Shown(string panel) => Fs.FS_StoreScreen.activeSelf && Fs.AllStorePenalList.Single(p => p.name == panel).activeSelf;

	string Log() => log.ToString();

	/// <summary>Exactly the price buys; one short opens the named store panel and changes nothing.</summary>
	void PriceCheck(object script, string method, string currency, int price, string item, int amount, string panel)
	{
		// before is read first so the expected counts hold whatever the item started at, such as 3
		// bombs on a first run.
		int before = PlayerPrefs.GetInt(item);
		PlayerPrefs.SetInt(currency, price);
		Call(script, method);
		Assert.Equal((0, before + amount), (PlayerPrefs.GetInt(currency), PlayerPrefs.GetInt(item)));
		Assert.False(Fs.FS_StoreScreen.activeSelf);

		// With 39 gold for a 40-gold pack, both counts must stay as the first buy left them.
		PlayerPrefs.SetInt(currency, price - 1);
		Call(script, method);
		Assert.Equal((price - 1, before + amount), (PlayerPrefs.GetInt(currency), PlayerPrefs.GetInt(item)));
		Assert.True(Shown(panel));
	}

	[Fact]
	public void Job01_Boot_FirstRunGetsTheStartingKitAndMusic_ThenMainMenu()
	{
		// The constructor cleared the prefs, so this is a first run and boot writes the defaults
		// below.
		Scenes.Start();

		foreach(var (key, value) in new[] { ("TotalMoney", 1500), ("TotalGold", 5), ("Bomb", 3), ("Health", 3), ("PowerDoubleCash", 3), ("PowerReload", 3), ("PowerDamage", 3), ("PowerFireRate", 3), ("Gun1", 1), ("Gun2", 1), ("Gun3", 0), ("Sound", 1), ("Music", 1), ("Sensitivity", 3) })
		{
			// The key is put into the compared tuple so that a failure names the wrong pref.
			Assert.Equal((key, value), (key, PlayerPrefs.GetInt(key)));
		}
		Assert.Same(Fs.SoundOnSprite, Fs.FS_SoundBtn.sprite);
		Assert.Same(Fs.SoundOnSprite, Fs.FS_MusicBtn.sprite);
		Assert.Same(Fs.SensitivityMidSprite, Fs.FS_SensitivityBtn.sprite);
		Assert.Contains("sound: MainToPlay", Log());
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		// The boot object survives the move to MainMenu, which Unload allows only for kept roots.
		Assert.Contains(Fs.gameObject, Engine.Objects);
	}

	[Fact]
	public void Boot_ReturningPlayer_KeepsSavedValuesAndStoppedMusic()
	{
		// Set before Start, so boot reads them as a returning player's values instead of writing
		// defaults.
		foreach(var (key, value) in new[] { ("TotalMoney", 42), ("Bomb", 0), ("Sound", 0), ("Music", 0), ("Sensitivity", 6) }) PlayerPrefs.SetInt(key, value);

		Scenes.Start();

		Assert.Equal((42, 0), (PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Bomb")));
		// With Music at 0 the music is not started at boot, and Sensitivity 6 shows the high
		// sprite.
		Assert.DoesNotContain("sound: MainToPlay", Log());
		Assert.False(SoundScripts.Instance.MainToPlay.isPlaying);
		Assert.Same(Fs.SoundOffSprite, Fs.FS_SoundBtn.sprite);
		Assert.Same(Fs.SoundOffSprite, Fs.FS_MusicBtn.sprite);
		Assert.Same(Fs.SensitivityHighSprite, Fs.FS_SensitivityBtn.sprite);
	}

	[Fact]
	public void Job02_TopBarLabels_FollowPrefsEachFrame()
	{
		Scenes.Start();
		string[] keys = { "TotalMoney", "TotalGold", "PowerReload", "PowerDoubleCash", "PowerDamage", "PowerFireRate", "Bomb", "Health" };
		// Distinct values 100 to 107 in key order, so a label showing another key's pref fails the
		// comparison.
		for(int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], 100 + i);

		// The values were set after the boot frame, so this one frame has to refresh every label.
		Engine.Frame();

		Assert.Equal(Enumerable.Range(100, keys.Length).Select(v => v.ToString()), new[] { Fs.T_Money, Fs.T_Gold, Fs.BS_ReloadText, Fs.BS_CashText, Fs.BS_DamageText, Fs.BS_FireRateText, Fs.I_Bomb, Fs.I_Health }.Select(t => t.text));
	}

	[Fact]
	public void Job03_Settings_ToggleSoundAndMusic_CycleSensitivity()
	{
		Scenes.Start();
		SoundScripts sounds = SoundScripts.Instance;

		Fs.SoundOnOffFunc();
		// Any pack button plays BtnClick; with effects muted, Play logs nothing, which the
		// assertion after next checks.
		Fs.P_ComboPack();
		Assert.Equal((0, true), (PlayerPrefs.GetInt("Sound"), sounds.BtnClick.mute));
		Assert.Same(Fs.SoundOffSprite, Fs.FS_SoundBtn.sprite);
		Assert.DoesNotContain("sound: BtnClick", Log());
		Fs.SoundOnOffFunc();
		Assert.Equal((1, false), (PlayerPrefs.GetInt("Sound"), sounds.BtnClick.mute));

		Fs.MusicOnOffFunc();
		Assert.Equal((0, true), (PlayerPrefs.GetInt("Music"), sounds.MainToPlay.mute));
		Assert.Same(Fs.SoundOffSprite, Fs.FS_MusicBtn.sprite);
		Fs.MusicOnOffFunc();
		Assert.Equal((1, false, true), (PlayerPrefs.GetInt("Music"), sounds.MainToPlay.mute, sounds.MainToPlay.isPlaying));

		// The query runs lazily in ToArray below: three presses from the boot value 3 go 3 to 6, 6
		// to 1 and 1 to 3.
		var cycle = Enumerable.Range(0, 3).Select(_ =>
		{
			Fs.SensitivityBtnFunc();
			return (PlayerPrefs.GetInt("Sensitivity"), Fs.FS_SensitivityBtn.sprite);
		});
		Assert.Equal(new[] { (6, Fs.SensitivityHighSprite), (1, Fs.SensitivityLowSprite), (3, Fs.SensitivityMidSprite) }, cycle.ToArray());
	}

	[Fact]
	public void Settings_MusicTurnedOnAfterAStoppedStart_Plays()
	{
		PlayerPrefs.SetInt("Music", 0);
		Scenes.Start();

		// Music 0 at boot left the loop stopped, so turning it on must start it.
		Fs.MusicOnOffFunc();

		Assert.True(SoundScripts.Instance.MainToPlay.isPlaying);
	}

	[Fact]
	public void Settings_SensitivityOutsideOneThreeSix_IsLeftAsItIs()
	{
		Scenes.Start();
		// 4 is not a cycle value, so a press changes neither the pref nor the mid sprite left from
		// boot.
		PlayerPrefs.SetInt("Sensitivity", 4);

		Fs.SensitivityBtnFunc();

		Assert.Equal(4, PlayerPrefs.GetInt("Sensitivity"));
		Assert.Same(Fs.SensitivityMidSprite, Fs.FS_SensitivityBtn.sprite);
	}

	[Fact]
	public void Job04_StorePanels_ShowTheNamedOne_HideTheOpenOthers()
	{
		Scenes.Start();
		// The banner is shown first because destroying one that was never shown logs nothing;
		// opening a store panel must then destroy it.
		AllAdsScript.Instance.ShowAllAdsFunc(GoogleMobileAds.Api.AdPosition.Top, true, false, false, false, false, false);
		// The header starts on the level header so the switch to the shop header can be seen.
		Fs.Header.sprite = Fs.FS_LevelHeader;
		Fs.FS_StoreScreen.SetActive(true);
		// GoldScrollView is opened first so the next call has to close it, leaving only
		// PackScrollView, index 2, on.
		Fs.VisibleOnOffStorePenalScreen("GoldScrollView");

		Fs.VisibleOnOffStorePenalScreen("PackScrollView");

		Assert.Equal(new[] { false, false, true, false, false }, Fs.AllStorePenalList.Select(p => p.activeSelf));
		Assert.Equal(new[] { false, false, true, false, false }, Fs.AllStorePenalArrowList.Select(p => p.activeSelf));
		Assert.Same(Fs.AllStoreBtnSpriteOn[2], Fs.AllStoreBtn[2].sprite);
		Assert.Same(Fs.AllStoreBtnSpriteOff[1], Fs.AllStoreBtn[1].sprite);
		Assert.Same(Fs.FS_ShopHeader, Fs.Header.sprite);
		Assert.Contains("ad: banner destroyed at Top", Log());
		Assert.Contains("sound: BtnClick", Log());
	}

	[Theory]
	[InlineData("I_HandBombPack1", 40, "Bomb", 4)]
	[InlineData("I_HandBombPack2", 100, "Bomb", 10)]
	[InlineData("I_HealthPack1", 40, "Health", 4)]
	[InlineData("I_HealthPack2", 100, "Health", 10)]
	public void Job05_StoreItems_PaidInGold(string method, int price, string item, int amount)
	{
		Scenes.Start();
		// Gold packs give 4 for 40 and 10 for 100; a short buy opens GoldScrollView.
		PriceCheck(Fs, method, "TotalGold", price, item, amount, "GoldScrollView");
	}

	[Theory]
	[InlineData("B_DoubleCashPack", "TotalGold", 10, "PowerDoubleCash", 3, "GoldScrollView")]
	[InlineData("B_NoReloadPack", "TotalGold", 10, "PowerReload", 3, "GoldScrollView")]
	[InlineData("B_2xDamagePack", "TotalMoney", 2000, "PowerDamage", 2, "MoneyScrollView")]
	[InlineData("B_FullFireRatePack", "TotalMoney", 2000, "PowerFireRate", 2, "MoneyScrollView")]
	public void Job06_StoreBoosters(string method, string currency, int price, string item, int amount, string panel)
	{
		Scenes.Start();
		// Gold boosters give 3 for 10 gold; money boosters give 2 for 2000 and open
		// MoneyScrollView when short.
		PriceCheck(Fs, method, currency, price, item, amount, panel);
	}

	[Fact]
	public void Job07_StorePacks_PlayTheClick()
	{
		Scenes.Start();
		string[] packs = { "P_ComboPack", "P_BigBoostsPack", "P_KillerPack", "P_AdvancePack", "P_DeluxePack", "P_Advance2Pack", "G_GoldPack1", "G_GoldPack2", "G_GoldPack3", "C_CashPack1", "C_CashPack2", "C_CashPack3", "Restore", "NoAdd" };

		foreach(string pack in packs) Call(Fs, pack);

		// Whole lines are counted, so each pack must play the click exactly once.
		Assert.Equal(packs.Length, Log().Split('\n').Count(line => line.Trim() == "sound: BtnClick"));
	}

	[Fact]
	public void Job08_RewardedVideo_OnlyWithAConnection()
	{
		Scenes.Start();
		Fs.VIDEOADD();
		Assert.Contains("ad: rewarded video shown", Log());

		Application.internetReachability = NetworkReachability.NotReachable;
		// The log is cleared so the earlier video line can't satisfy the DoesNotContain below.
		log.GetStringBuilder().Clear();
		Fs.VIDEOADD();
		Assert.Contains("dialog: InternetConnection", Log());
		// The dialog helper presses its one button at once, so the OK callback's line is already
		// logged.
		Assert.Contains("OK was pressed", Log());
		Assert.DoesNotContain("rewarded video", Log());
	}

	[Fact]
	public void Job09_BannerAds_FlagFlips_StoreScreenHidesOnce()
	{
		Scenes.Start();

		Fs.BannerAdsFunc("False");
		Assert.Equal("True", Fs.CheckBannerAdsOnOffFlag);
		Assert.Contains("ad: banner shown at Bottom", Log());

		// Any value other than False leaves the flag as it was.
		Fs.BannerAdsFunc("Maybe");
		Assert.Equal("True", Fs.CheckBannerAdsOnOffFlag);

		Fs.CheckBannerAdsOnScreen = "LevelScreen";
		Fs.BannerAdsStoreScreen();
		// Called twice: the second call must not hide the banner again, so the hidden line appears
		// once.
		Fs.BannerAdsStoreScreen();
		Assert.Equal(("False", "StoreScreen"), (Fs.CheckBannerAdsOnOffFlag, Fs.CheckBannerAdsOnScreen));
		Assert.Equal(1, Log().Split('\n').Count(line => line.Trim() == "ad: banner hidden at Bottom"));
	}

	[Fact]
	public void Job10_Back_ClosesSettingsThenStoreThenLeaves()
	{
		Scenes.Start();
		// In the gun shop, so the last Back leaves for LevelSelect.
		Load(3);
		Fs.FS_SettingScreen.SetActive(true);
		Fs.FS_StoreScreen.SetActive(true);

		// Back closes the innermost open screen first: settings, then the store, then the scene.
		Fs.FS_Back();
		Assert.Equal((false, true), (Fs.FS_SettingScreen.activeSelf, Fs.FS_StoreScreen.activeSelf));
		Fs.FS_Back();
		Assert.False(Fs.FS_StoreScreen.activeSelf);
		Assert.Same(Fs.FS_GunHeader, Fs.Header.sprite);
		Assert.Equal("GunShop", SceneManager.GetActiveScene().name);
		Fs.FS_Back();
		Assert.Equal("LevelSelect", SceneManager.GetActiveScene().name);
		Assert.Contains("sound: Back", Log());
	}

	[Theory]
	[InlineData("LevelScreen", "MainMenu", true)]
	[InlineData("Gunscreen", "LevelSelect", false)]
	[InlineData("LevelAcceptScreen", "GunShop", true)]
	public void Back_LeavesEachScreen_RestoringTheBannerWhereListed(string screen, string scene, bool banner)
	{
		Scenes.Start();
		// Both fields get the same screen name, so each row checks where Back goes from it and
		// whether the bottom banner comes back.
		Fs.FS_ScreenStrVal = screen;
		Fs.CheckBannerAdsOnScreen = screen;

		Fs.FS_Back();

		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		Assert.Equal(banner, Log().Contains("ad: banner shown at Bottom"));
	}

	[Fact]
	public void Back_FromBoosters_ReturnsToLevelAcceptInTheSameScene()
	{
		BeforePlayScript bp = StartAtBeforePlay();
		bp.BFP_Accept();
		// Selecting reload spends one, 3 to 2, before Back.
		bp.BS_ReloadFunc();

		Fs.FS_Back();

		Assert.Equal(("LevelAcceptScreen", false, true), (Fs.FS_ScreenStrVal, bp.BFP_BoosterCanvas.activeSelf, bp.BFP_LevelAcceptCanvas.activeSelf));
		Assert.Same(Fs.FS_Info_Header, Fs.Header.sprite);
		Assert.Equal(("BeforePlay", 2), (SceneManager.GetActiveScene().name, PlayerPrefs.GetInt("PowerReload")));
		// Leaving the level for the gun shop gives the selected reload back, 2 to 3.
		Fs.FS_Back();
		Assert.Equal(("GunShop", 3), (SceneManager.GetActiveScene().name, PlayerPrefs.GetInt("PowerReload")));
	}

	[Fact]
	public void Job11_GunShop_OpensOnTheEquippedGun_BuysUpgradesEquips()
	{
		// Zero-based index 3 is Gun4 in prefs and lists: it costs 3000, its level-0 upgrade costs
		// 400, and its stats are 120 to 160 out of 500.
		GlobalData.iGunNo = 3;
		GunScript gs = StartAtGunShop();

		Assert.Equal(("Gun3", 0.6f, "3000", "400", "LEVEL 1"), (gs.GS_GunImg.sprite.name, gs.ScrollbarHorizontal.value, gs.GS_BuyGunsText.text, gs.GS_UpdateText.text, gs.GS_UpdateGunLvlTxt.text));
		Assert.Equal(new[] { 120f, 130f, 140f, 150f, 160f }.Select(v => v / 500f), new[] { gs.GS_SliderDamage, gs.GS_SliderAccuracy, gs.GS_SliderRange, gs.GS_SliderRateOfFire, gs.GS_SliderOverRTime }.Select(s => s.value));
		Assert.Equal(("140/500", "24"), (gs.GS_PowerTxt.text, gs.GS_SliderDamageText.text));
		Assert.Equal((true, false, false), (gs.Unlocked.activeSelf, gs.Equip.activeSelf, gs.GS_UpdateBarM.activeSelf));

		// 3400 less the 3000 price leaves 400, exactly the level-0 upgrade price 100 * 4 * 1, so
		// the upgrade below empties the purse and the next price shows 800.
		PlayerPrefs.SetInt("TotalMoney", 3400);
		gs.GS_Buy_Gun();
		Assert.Equal((400, 1), (PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Gun4")));
		Assert.Equal((false, true, true), (gs.Unlocked.activeSelf, gs.Equip.activeSelf, gs.GS_UpdateBarM.activeSelf));

		gs.GS_Gun_UpgradeFunc();
		Assert.Equal((0, 1, "LEVEL 2", "800"), (PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Gun04UPDATE"), gs.GS_UpdateGunLvlTxt.text, gs.GS_UpdateText.text));

		gs.GS_EquipBtn();
		Assert.Equal((3, "BeforePlay"), (GlobalData.iGunNo, SceneManager.GetActiveScene().name));
	}

	[Fact]
	public void GunShop_UpgradeChargesTheCurrentLevelsPrice_AndStopsAtFive()
	{
		// Gun 1 at level 2 costs 100 * 1 * 3 = 300, so 300 money buys exactly one level.
		PlayerPrefs.SetInt("Gun01UPDATE", 2);
		GunScript gs = StartAtGunShop();

		PlayerPrefs.SetInt("TotalMoney", 300);
		gs.GS_Gun_UpgradeFunc();
		Assert.Equal((0, 3), (PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Gun01UPDATE")));

		// Level 5 is the last of the six prices, so no upgrade happens and nothing is charged.
		PlayerPrefs.SetInt("Gun01UPDATE", 5);
		PlayerPrefs.SetInt("TotalMoney", 10000);
		gs.GS_Gun_UpgradeFunc();
		Assert.Equal((10000, 5), (PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Gun01UPDATE")));
	}

	[Fact]
	public void GunShop_ShortOfMoney_OpensTheStoreAndChangesNothing()
	{
		GlobalData.iGunNo = 2;
		// Index 2 is Gun3, which costs 1000 to buy and 300 to upgrade from level 0; each purse
		// below is one short.
		GunScript gs = StartAtGunShop();
		PlayerPrefs.SetInt("TotalMoney", 999);

		gs.GS_Buy_Gun();
		Assert.Equal((999, 0, true), (PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Gun3"), gs.Unlocked.activeSelf));
		Assert.True(Shown("GoldScrollView"));

		PlayerPrefs.SetInt("TotalMoney", 299);
		gs.GS_Gun_UpgradeFunc();
		Assert.Equal((299, 0), (PlayerPrefs.GetInt("TotalMoney"), PlayerPrefs.GetInt("Gun03UPDATE")));
	}

	[Theory]
	[InlineData(3, 1, true)]
	[InlineData(4, 1, false)]
	[InlineData(0, 2, false)]
	public void GunShop_UpdateBar_OnlyForAnOwnedGunBelowLevelFour(int level, int owned, bool shown)
	{
		// The rows expect the bar at level 3, no bar at level 4, and no bar when Gun1 holds 2
		// rather than 1.
		PlayerPrefs.SetInt("Gun01UPDATE", level);
		PlayerPrefs.SetInt("Gun1", owned);

		Assert.Equal(shown, StartAtGunShop().GS_UpdateBarM.activeSelf);
	}

	[Fact]
	public void Job12_LevelAccept_ShowsTheLevel_AcceptBackTapEquip()
	{
		BeforePlayScript bp = StartAtBeforePlay();

		// With iLevelNo 2 the money reward is 250 * 3 = 750 and the gold 2 + 1 = 3, and
		// recommended gun 2 shows as sprite Gun2; the equip button shows because Gun3 is 0 on a
		// first run.
		Assert.Equal(("750", "3", "Gun2", "Level2", true), (bp.BF_RewardMoneyText.text, bp.BF_RewardGoldText.text, bp.BF_GunImg.sprite.name, bp.BF_LevelImg.sprite.name, bp.BF_GunEquip.activeSelf));
		Assert.Contains("ad: banner shown at Bottom", Log());

		bp.BFP_Accept();
		Assert.Equal((true, false, "BoosterScreen"), (bp.BFP_BoosterCanvas.activeSelf, bp.BFP_LevelAcceptCanvas.activeSelf, Fs.FS_ScreenStrVal));
		Assert.Same(Fs.FS_Beforeplay_Header, Fs.Header.sprite);
		// The damage booster selected here comes back when EquipGunFunc leaves for the gun shop,
		// ending at 3.
		bp.BS_DamageFunc();
		bp.BFP_Booster_Back();
		Assert.Equal((false, true), (bp.BFP_BoosterCanvas.activeSelf, bp.BFP_LevelAcceptCanvas.activeSelf));

		bp.BFP_TapToCountinue();
		Assert.Equal((true, false), (bp.Loading.activeSelf, Fs.FS_TopBar.activeSelf));

		bp.EquipGunFunc();
		Assert.Equal((2, "GunShop", 3), (GlobalData.iGunNo, SceneManager.GetActiveScene().name, PlayerPrefs.GetInt("PowerDamage")));
		Load(4);
		// The load destroyed the old script, so it is looked up again before checking that BF_Back
		// also returns a selected cash booster.
		bp = Object.FindObjectOfType<BeforePlayScript>();
		bp.BS_CashImgFunc();
		bp.BF_Back();
		Assert.Equal(("GunShop", 3), (SceneManager.GetActiveScene().name, PlayerPrefs.GetInt("PowerDoubleCash")));
	}

	[Fact]
	public void LevelAccept_RecommendedGunOwned_HidesTheEquipButton()
	{
		// Owning Gun3, the pref for recommended gun 2 at level 2, hides the equip button.
		PlayerPrefs.SetInt("Gun3", 1);
		Scenes.Start();
		Load(4);

		Assert.False(Object.FindObjectOfType<BeforePlayScript>().BF_GunEquip.activeSelf);
	}

	[Fact]
	public void Job13_Boosters_AtMostTwo_SelectAgainReturns_EmptyOpensStore()
	{
		BeforePlayScript bp = StartAtBeforePlay();

		// Cash and Damage take both slots, so Reload and FireRate are refused and keep 3.
		bp.BS_CashImgFunc();
		bp.BS_DamageFunc();
		bp.BS_ReloadFunc();
		bp.BS_FireRateImgFunc();
		Assert.Equal(new[] { 2, 2, 3, 3 }, new[] { "PowerDoubleCash", "PowerDamage", "PowerReload", "PowerFireRate" }.Select(PlayerPrefs.GetInt));
		Assert.Equal((true, true, false, false, 2), (Fs.FS_CashFlag, Fs.FS_DamageFlag, Fs.FS_ReloadFlag, Fs.FS_FireRateFlag, bp.SelectMaxPower));
		Assert.Same(bp.BtnSelectClickEff, bp.BS_CashBtn.GetComponent<UnityEngine.UI.Image>().material);
		Assert.False(Fs.FS_StoreScreen.activeSelf);

		// Selecting Cash again returns it, clears its material and frees a slot.
		bp.BS_CashImgFunc();
		Assert.Equal((3, false, 1), (PlayerPrefs.GetInt("PowerDoubleCash"), Fs.FS_CashFlag, bp.SelectMaxPower));
		Assert.Null(bp.BS_CashBtn.GetComponent<UnityEngine.UI.Image>().material);

		// An empty booster opens the gold store instead of being selected.
		PlayerPrefs.SetInt("PowerReload", 0);
		bp.BS_ReloadFunc();
		Assert.Equal((0, false), (PlayerPrefs.GetInt("PowerReload"), Fs.FS_ReloadFlag));
		Assert.True(Shown("GoldScrollView"));
	}

	[Theory]
	[InlineData("HBS_BUYBombShop", "Bomb")]
	[InlineData("HBS_BUYHealthshop", "Health")]
	public void Job14_PreLevelShop_BuysForTenGold_ShortReopensTheTopBar(string method, string item)
	{
		BeforePlayScript bp = StartAtBeforePlay();
		// The top bar is hidden first so the test can see a short buy bring it back.
		Fs.FS_TopBar.SetActive(false);

		// Each buy costs 10 gold for 1 item.
		PriceCheck(bp, method, "TotalGold", 10, item, 1, "GoldScrollView");
		Assert.True(Fs.FS_TopBar.activeSelf);
	}

	[Fact]
	public void PreLevelShop_ShopButtons_OpenTheGoldStore()
	{
		BeforePlayScript bp = StartAtBeforePlay();

		bp.BS_Shop_BombBtn();
		Assert.True(Shown("GoldScrollView"));
		Fs.FS_StoreScreen.SetActive(false);
		bp.BS_Shop_HealthBtn();
		Assert.True(Shown("GoldScrollView"));
	}

	[Fact]
	public void Job15_MainMenu_ShowsCursor_TurnsEmblem_PlayLoadsGame()
	{
		Scenes.Start();
		// The cursor is hidden after boot so the test can see the menu show it again.
		Cursor.visible = false;
		MainMenu menu = Object.FindObjectOfType<MainMenu>();
		// 50 frames of 0.02 s, one second, must leave the emblem turned 17 degrees.
		for(int i = 0; i < 50; i++) Engine.Frame();

		Assert.True(Cursor.visible);
		Assert.Equal(17f, menu.transform.eulerAngles.z, 2);

		// x is the screen centre, 640, and y is 720 - 127 * 2.3 + 1 = 428.9; the click lasts one
		// frame, during which OnGUI must play Sounds112 and load Game.
		Engine.click = (Screen.width / 2f, Screen.height - 127 * 2.3f + 1);
		Engine.Frame();

		Assert.Contains("sound: Sounds112", Log());
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Job16_HealthBar_RisesAtOnce_DrainsTwoTenthsASecond_EmptyAtZero()
	{
		Scenes.Start();
		// Game is build index 5 by name, which builds the health bar.
		SceneManager.LoadScene("Game");
		UnityEngine.UI.Image fill = Object.FindObjectOfType<FillArea>().progress;

		// 80 of 100 must show 0.8 after a single frame.
		GlobalData.Health = 80f;
		Engine.Frame();
		Assert.Equal(0.8f, fill.fillAmount, 3);

		GlobalData.Health = 30f;
		// 50 frames at 0.02 s make one second, and draining 0.2 a second takes 0.8 to 0.6.
		for(int i = 0; i < 50; i++) Engine.Frame();
		Assert.Equal(0.6f, fill.fillAmount, 3);

		GlobalData.Health = -5f;
		// 200 frames, four seconds, are more than the 0.6 left needs; health below zero must end
		// at exactly 0.
		for(int i = 0; i < 200; i++) Engine.Frame();
		Assert.Equal(0f, fill.fillAmount);
	}
}

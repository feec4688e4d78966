/*
 * Runs a gun shop screen. Start positions the scrollbar from GlobalData.iGunNo and shows that gun.
 * From there the player can page through guns, buy a locked one, upgrade an owned one, and equip
 * the shown one, which loads scene index 4. GS_GunSelectionFunc is the central call: it swaps the
 * sprite and calls GS_UpdateTextFunc for the price, level and upgrade cost, and that in turn calls
 * GS_UpdateSliderFunc to draw the five stat bars and the power total. Buying and upgrading compare
 * the saved TotalMoney with a price list; on success they deduct the price, and on failure they
 * open the store's gold panel. The keys Gun1–Gun6, Gun01UPDATE–Gun06UPDATE, TotalMoney and Sound
 * all read as 0 until first set.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
/// <summary>
/// Weapon shop screen for six guns numbered 0 to 5. Ownership, upgrade levels and money are kept in
/// PlayerPrefs, while prices and stat tables come from lists on FirstScene.Instance. GunCount and
/// TempGS_UpdateGunNo both hold the gun currently shown.
/// </summary>
public class GunScript : MonoBehaviour {
    /// <summary>
    /// Indexed directly by gun number in GS_GunSelectionFunc, so it needs one sprite per gun in
    /// order 0 to 5; a number at or past its count makes that lookup throw.
    /// </summary>
    public List<Sprite> GS_GunSprite = new List<Sprite>();
    /// <summary>
    /// Shown only while the displayed gun's ownership key equals exactly 1 and its saved upgrade
    /// level is below 4; GS_Buy_Gun and GS_UpdateTextFunc each apply that same test.
    /// </summary>
    public GameObject GS_UpdateBarM;
    /// <summary>
    /// Toggled as a pair so that one of them is active: Unlocked while the shown gun's ownership
    /// key is 0, and Equip once it is nonzero or has just been bought.
    /// </summary>
    public GameObject Equip, Unlocked;
    public Image GS_GunImg;
    public Text GS_T_Money, GS_UpdateText, GS_UpdateGunLvlTxt, GS_PowerTxt;
    public Text GS_T_Gold, GS_BuyGunsText, GS_SliderDamageText, GS_SliderAccuracyText, GS_SliderRangeText, GS_SliderRateOfFireText, GS_SliderOverRTimeText;
    /// <summary>
    /// Chooses the stat and cost lists in GS_UpdateSliderFunc and GS_Gun_UpgradeFunc; being private
    /// and unserialized, it starts at 0 until Start runs GS_GunSelectionFunc.
    /// </summary>
    int TempGS_UpdateGunNo;
    public Slider GS_SliderDamage, GS_SliderAccuracy, GS_SliderRange, GS_SliderRateOfFire, GS_SliderOverRTime;
    /// <summary>
    /// Public, so the Inspector may hold a value, but Start overwrites it through
    /// GS_GunSelectionFunc; GS_Buy_Gun and GS_EquipBtn read it.
    /// </summary>
    public int GunCount;
    public Scrollbar ScrollbarHorizontal;
	/// <summary>
	/// Registers this screen on FirstScene and shows the banner only when the stored flag is the
	/// exact string "True". It then sets the header, positions the scrollbar and selects the
	/// remembered gun.
	/// </summary>
	void Start () {
        FirstScene.Instance.FS_ScreenStrVal = "Gunscreen";
        FirstScene.Instance.CheckBannerAdsOnScreen = "GunScreen";
        if (FirstScene.Instance.CheckBannerAdsOnOffFlag == "True") { FirstScene.Instance.BannerAdsFunc("True"); }

        FirstScene.Instance.FS_TopBar.SetActive(true);
        FirstScene.Instance.Header.sprite = FirstScene.Instance.FS_GunHeader;
        AllAdsScript.Instance.ShowAllAdsFunc(GoogleMobileAds.Api.AdPosition.Top, false, false, true, false, false, false);
        // Maps gun number n to scrollbar value n × 0.2, so the six guns sit evenly from 0 to 1;
        // gun 3 gives 0.6. Any number outside 0–5 leaves the scrollbar where it was.
        if (GlobalData.iGunNo == 0)
        {
            ScrollbarHorizontal.value = 0;
        }
        else if (GlobalData.iGunNo == 1)
        {
            ScrollbarHorizontal.value = 0.2f;
        }
        else if (GlobalData.iGunNo == 2)
        {
            ScrollbarHorizontal.value = 0.4f;
        }
        else if (GlobalData.iGunNo == 3)
        {
            ScrollbarHorizontal.value = 0.6f;
        }
        else if (GlobalData.iGunNo == 4)
        {
            ScrollbarHorizontal.value = 0.8f;
        }
        else if (GlobalData.iGunNo == 5)
        {
            ScrollbarHorizontal.value = 1.0f;
        }
        // Runs after the scrollbar move so that the sprite, texts, sliders and button objects all
        // match the remembered gun.
        GS_GunSelectionFunc(GlobalData.iGunNo);
    }
    
	/// <summary>
	/// Empty per-frame hook; all refresh work runs from Start and the public methods.
	/// </summary>
	void Update () {

	}
    #region //Equip and Buy Buttons
    /// <summary>
    /// Saves the shown gun as the one to use, then loads build index 4. No ownership check happens
    /// in this method.
    /// </summary>
    public void GS_EquipBtn()
    {
        // Sound plays only when the Sound key is exactly 1, so with the key never set the press is
        // silent.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            SoundScripts.Instance.PlaySounds(SoundScripts.Instance.Gunselect);
        }
        // Copies GunCount into GlobalData.iGunNo only for 0–5; any other value keeps the
        // previously equipped gun.
        if (GunCount == 0)
        {
            GlobalData.iGunNo = 0;
        }
        else if (GunCount == 1)
        {
            GlobalData.iGunNo = 1;
        }
        else if (GunCount == 2)
        {
            GlobalData.iGunNo = 2;
        }
        else if (GunCount == 3)
        {
            GlobalData.iGunNo = 3;
        }
        else if (GunCount == 4)
        {
            GlobalData.iGunNo = 4;
        }
        else if (GunCount == 5)
        {
            GlobalData.iGunNo = 5;
        }
        // Application.LoadLevel loads by build index, so the scene order in the build settings
        // decides which scene opens.
        Application.LoadLevel(4);
    }
    /// <summary>
    /// Buys the shown gun. If saved TotalMoney covers BuyGunMoneyTextValList[GunCount], it deducts
    /// that amount, marks the gun owned and swaps Unlocked for Equip; otherwise it opens the store
    /// on its gold panel. Ownership keys are one-based while GunCount is zero-based, so GunCount 0
    /// writes Gun1.
    /// </summary>
    public void GS_Buy_Gun()
    {
        if (PlayerPrefs.GetInt("Sound") == 1) { SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnClick); }
        if (GunCount == 0)
        {
            // Example: TotalMoney 1500 and a price of 1000 pass the check and leave 500; with
            // exactly 1000 the >= still passes and leaves 0.
            if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.BuyGunMoneyTextValList[GunCount])
            {
                PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.BuyGunMoneyTextValList[GunCount]);
                PlayerPrefs.SetInt("Gun1", 1);
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
            else
            {
                // In this branch nothing is deducted or saved, and the Unlocked/Equip state stays
                // as it was.
                FirstScene.Instance.FS_StoreScreen.SetActive(true);
                FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
            }
        }
        else if (GunCount == 1)
        {
            if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.BuyGunMoneyTextValList[GunCount])
            {
                PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.BuyGunMoneyTextValList[GunCount]);
                PlayerPrefs.SetInt("Gun2", 1);
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
            else
            {
                FirstScene.Instance.FS_StoreScreen.SetActive(true);
                FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
            }
        }
        else if (GunCount == 2)
        {
            if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.BuyGunMoneyTextValList[GunCount])
            {
                PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.BuyGunMoneyTextValList[GunCount]);
                PlayerPrefs.SetInt("Gun3", 1);
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
            else
            {
                FirstScene.Instance.FS_StoreScreen.SetActive(true);
                FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
            }
        }
        else if (GunCount == 3)
        {
            if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.BuyGunMoneyTextValList[GunCount])
            {
                PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.BuyGunMoneyTextValList[GunCount]);
                PlayerPrefs.SetInt("Gun4", 1);
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
            else
            {
                FirstScene.Instance.FS_StoreScreen.SetActive(true);
                FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
            }
        }
        else if (GunCount == 4)
        {
            if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.BuyGunMoneyTextValList[GunCount])
            {
                PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.BuyGunMoneyTextValList[GunCount]);
                PlayerPrefs.SetInt("Gun5", 1);
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
            else
            {
                FirstScene.Instance.FS_StoreScreen.SetActive(true);
                FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
            }
        }
        else if (GunCount == 5)
        {
            if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.BuyGunMoneyTextValList[GunCount])
            {
                PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.BuyGunMoneyTextValList[GunCount]);
                PlayerPrefs.SetInt("Gun6", 1);
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
            else
            {
                FirstScene.Instance.FS_StoreScreen.SetActive(true);
                FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
            }
        }
        // Re-evaluated after either branch so that a successful purchase reveals the upgrade bar
        // at once. A missing level key reads as 0, so a newly bought gun starts at level 0 and
        // qualifies; a gun that is not owned, or is at level 4 or higher, keeps the bar hidden.
        if ((GunCount == 0 && PlayerPrefs.GetInt("Gun01UPDATE") < 4 && PlayerPrefs.GetInt("Gun1") == 1) || (GunCount == 1 && PlayerPrefs.GetInt("Gun02UPDATE") < 4 && PlayerPrefs.GetInt("Gun2") == 1) || (GunCount == 2 && PlayerPrefs.GetInt("Gun03UPDATE") < 4 && PlayerPrefs.GetInt("Gun3") == 1) || (GunCount == 3 && PlayerPrefs.GetInt("Gun04UPDATE") < 4 && PlayerPrefs.GetInt("Gun4") == 1) || (GunCount == 4 && PlayerPrefs.GetInt("Gun05UPDATE") < 4 && PlayerPrefs.GetInt("Gun5") == 1) || (GunCount == 5 && PlayerPrefs.GetInt("Gun06UPDATE") < 4 && PlayerPrefs.GetInt("Gun6") == 1))
        {
            GS_UpdateBarM.SetActive(true);
        }
        else
        {
            GS_UpdateBarM.SetActive(false);
        }
    }
    #endregion
    #region //Slider Updation
    /// <summary>
    /// Writes five integers into the five stat labels. Its parameters share names with the fields,
    /// so inside the body they shadow them, and the Text objects passed in are the ones updated.
    /// </summary>
    void GS_SliderUpdateTextValFunc(Text GS_SliderDamageText,int GS_SliderDamageVal, Text GS_SliderAccuracyText, int GS_SliderAccuracyVal, Text GS_SliderRangeText, int GS_SliderRangeVal, Text GS_SliderRateOfFireText, int GS_SliderRateOfFireVal, Text GS_SliderOverRTimeText, int GS_SliderOverRTimeVal)
    {
        GS_SliderDamageText.text = GS_SliderDamageVal.ToString();
        GS_SliderAccuracyText.text = GS_SliderAccuracyVal.ToString();
        GS_SliderRangeText.text = GS_SliderRangeVal.ToString();
        GS_SliderRateOfFireText.text = GS_SliderRateOfFireVal.ToString();
        GS_SliderOverRTimeText.text = GS_SliderOverRTimeVal.ToString();
    }
    #endregion
    #region //Slider Updating Func
    /// <summary>
    /// Branches on TempGS_UpdateGunNo, which GS_GunSelectionFunc sets to the selected gun
    /// number, so the branch picks that gun's stat lists. The argument is the gun's saved upgrade
    /// level and is the index into each list, so every list needs an entry for each level the
    /// upgrade keys can reach.
    /// </summary>
    void GS_UpdateSliderFunc(int GS_GunLvl)
    {
        // Gun 0 branch; the other five repeat it with their own lists. Each slider gets stat /
        // 500f, so a stat of 250 sets 0.5 and a stat of 500 sets 1.
        if (TempGS_UpdateGunNo == 0)
        {
            GS_SliderDamage.value = FirstScene.Instance.GS_SliderGun01DamageValList[GS_GunLvl] / 500f;
            GS_SliderAccuracy.value = FirstScene.Instance.GS_SliderGun01AccuracyValList[GS_GunLvl] / 500f;
            GS_SliderRange.value = FirstScene.Instance.GS_SliderGun01RangeValList[GS_GunLvl] / 500f;
            GS_SliderRateOfFire.value = FirstScene.Instance.GS_SliderGun01RateOfFireValList[GS_GunLvl] / 500f;
            GS_SliderOverRTime.value = FirstScene.Instance.GS_SliderGun01OverRTimeValList[GS_GunLvl] / 500f;
            // Power is the mean of the five stats truncated to an int: stats 300, 250, 400, 200
            // and 350 sum to 1500, giving 300 and the text "300/500".
            int TempTotalPower = (int)((FirstScene.Instance.GS_SliderGun01DamageValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun01AccuracyValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun01RangeValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun01RateOfFireValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun01OverRTimeValList[GS_GunLvl]) / 5);
            GS_PowerTxt.text = TempTotalPower.ToString() + "/500";
            // Each label shows the stat divided by 5 and truncated, putting a 0–500 stat on a
            // 0–100 scale; 250 shows 50 and 249 shows 49.
            GS_SliderUpdateTextValFunc(GS_SliderDamageText, (int)(FirstScene.Instance.GS_SliderGun01DamageValList[GS_GunLvl] / 5), GS_SliderAccuracyText, (int)(FirstScene.Instance.GS_SliderGun01AccuracyValList[GS_GunLvl] / 5), GS_SliderRangeText, (int)(FirstScene.Instance.GS_SliderGun01RangeValList[GS_GunLvl] / 5), GS_SliderRateOfFireText, (int)(FirstScene.Instance.GS_SliderGun01RateOfFireValList[GS_GunLvl] / 5), GS_SliderOverRTimeText, (int)(FirstScene.Instance.GS_SliderGun01OverRTimeValList[GS_GunLvl] / 5));
        }
        else if (TempGS_UpdateGunNo == 1)
        {
            GS_SliderDamage.value = FirstScene.Instance.GS_SliderGun02DamageValList[GS_GunLvl] / 500f;
            GS_SliderAccuracy.value = FirstScene.Instance.GS_SliderGun02AccuracyValList[GS_GunLvl] / 500f;
            GS_SliderRange.value = FirstScene.Instance.GS_SliderGun02RangeValList[GS_GunLvl] / 500f;
            GS_SliderRateOfFire.value = FirstScene.Instance.GS_SliderGun02RateOfFireValList[GS_GunLvl] / 500f;
            GS_SliderOverRTime.value = FirstScene.Instance.GS_SliderGun02OverRTimeValList[GS_GunLvl] / 500f;
            int TempTotalPower = (int)((FirstScene.Instance.GS_SliderGun02DamageValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun02AccuracyValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun02RangeValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun02RateOfFireValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun02OverRTimeValList[GS_GunLvl]) / 5);
            GS_PowerTxt.text = TempTotalPower.ToString() + "/500";
            GS_SliderUpdateTextValFunc(GS_SliderDamageText, (int)(FirstScene.Instance.GS_SliderGun02DamageValList[GS_GunLvl] / 5), GS_SliderAccuracyText, (int)(FirstScene.Instance.GS_SliderGun02AccuracyValList[GS_GunLvl] / 5), GS_SliderRangeText, (int)(FirstScene.Instance.GS_SliderGun02RangeValList[GS_GunLvl] / 5), GS_SliderRateOfFireText, (int)(FirstScene.Instance.GS_SliderGun02RateOfFireValList[GS_GunLvl] / 5), GS_SliderOverRTimeText, (int)(FirstScene.Instance.GS_SliderGun02OverRTimeValList[GS_GunLvl] / 5));
        }
        else if (TempGS_UpdateGunNo == 2)
        {
            GS_SliderDamage.value = FirstScene.Instance.GS_SliderGun03DamageValList[GS_GunLvl] / 500f;
            GS_SliderAccuracy.value = FirstScene.Instance.GS_SliderGun03AccuracyValList[GS_GunLvl] / 500f;
            GS_SliderRange.value = FirstScene.Instance.GS_SliderGun03RangeValList[GS_GunLvl] / 500f;
            GS_SliderRateOfFire.value = FirstScene.Instance.GS_SliderGun03RateOfFireValList[GS_GunLvl] / 500f;
            GS_SliderOverRTime.value = FirstScene.Instance.GS_SliderGun03OverRTimeValList[GS_GunLvl] / 500f;
            int TempTotalPower = (int)((FirstScene.Instance.GS_SliderGun03DamageValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun03AccuracyValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun03RangeValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun03RateOfFireValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun03OverRTimeValList[GS_GunLvl]) / 5);
            GS_PowerTxt.text = TempTotalPower.ToString() + "/500";
            GS_SliderUpdateTextValFunc(GS_SliderDamageText, (int)(FirstScene.Instance.GS_SliderGun03DamageValList[GS_GunLvl] / 5), GS_SliderAccuracyText, (int)(FirstScene.Instance.GS_SliderGun03AccuracyValList[GS_GunLvl] / 5), GS_SliderRangeText, (int)(FirstScene.Instance.GS_SliderGun03RangeValList[GS_GunLvl] / 5), GS_SliderRateOfFireText, (int)(FirstScene.Instance.GS_SliderGun03RateOfFireValList[GS_GunLvl] / 5), GS_SliderOverRTimeText, (int)(FirstScene.Instance.GS_SliderGun03OverRTimeValList[GS_GunLvl] / 5));
        }
        else if (TempGS_UpdateGunNo == 3)
        {
            GS_SliderDamage.value = FirstScene.Instance.GS_SliderGun04DamageValList[GS_GunLvl] / 500f;
            GS_SliderAccuracy.value = FirstScene.Instance.GS_SliderGun04AccuracyValList[GS_GunLvl] / 500f;
            GS_SliderRange.value = FirstScene.Instance.GS_SliderGun04RangeValList[GS_GunLvl] / 500f;
            GS_SliderRateOfFire.value = FirstScene.Instance.GS_SliderGun04RateOfFireValList[GS_GunLvl] / 500f;
            GS_SliderOverRTime.value = FirstScene.Instance.GS_SliderGun04OverRTimeValList[GS_GunLvl] / 500f;
            int TempTotalPower = (int)((FirstScene.Instance.GS_SliderGun04DamageValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun04AccuracyValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun04RangeValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun04RateOfFireValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun04OverRTimeValList[GS_GunLvl]) / 5);
            GS_PowerTxt.text = TempTotalPower.ToString() + "/500";
            GS_SliderUpdateTextValFunc(GS_SliderDamageText, (int)(FirstScene.Instance.GS_SliderGun04DamageValList[GS_GunLvl] / 5), GS_SliderAccuracyText, (int)(FirstScene.Instance.GS_SliderGun04AccuracyValList[GS_GunLvl] / 5), GS_SliderRangeText, (int)(FirstScene.Instance.GS_SliderGun04RangeValList[GS_GunLvl] / 5), GS_SliderRateOfFireText, (int)(FirstScene.Instance.GS_SliderGun04RateOfFireValList[GS_GunLvl] / 5), GS_SliderOverRTimeText, (int)(FirstScene.Instance.GS_SliderGun04OverRTimeValList[GS_GunLvl] / 5));
        }
        else if (TempGS_UpdateGunNo == 4)
        {
            GS_SliderDamage.value = FirstScene.Instance.GS_SliderGun05DamageValList[GS_GunLvl] / 500f;
            GS_SliderAccuracy.value = FirstScene.Instance.GS_SliderGun05AccuracyValList[GS_GunLvl] / 500f;
            GS_SliderRange.value = FirstScene.Instance.GS_SliderGun05RangeValList[GS_GunLvl] / 500f;
            GS_SliderRateOfFire.value = FirstScene.Instance.GS_SliderGun05RateOfFireValList[GS_GunLvl] / 500f;
            GS_SliderOverRTime.value = FirstScene.Instance.GS_SliderGun05OverRTimeValList[GS_GunLvl] / 500f;
            int TempTotalPower = (int)((FirstScene.Instance.GS_SliderGun05DamageValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun05AccuracyValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun05RangeValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun05RateOfFireValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun05OverRTimeValList[GS_GunLvl]) / 5);
            GS_PowerTxt.text = TempTotalPower.ToString() + "/500";
            GS_SliderUpdateTextValFunc(GS_SliderDamageText, (int)(FirstScene.Instance.GS_SliderGun05DamageValList[GS_GunLvl] / 5), GS_SliderAccuracyText, (int)(FirstScene.Instance.GS_SliderGun05AccuracyValList[GS_GunLvl] / 5), GS_SliderRangeText, (int)(FirstScene.Instance.GS_SliderGun05RangeValList[GS_GunLvl] / 5), GS_SliderRateOfFireText, (int)(FirstScene.Instance.GS_SliderGun05RateOfFireValList[GS_GunLvl] / 5), GS_SliderOverRTimeText, (int)(FirstScene.Instance.GS_SliderGun05OverRTimeValList[GS_GunLvl] / 5));
        }
        else if (TempGS_UpdateGunNo == 5)
        {
            // Last branch; a TempGS_UpdateGunNo outside 0–5 fails every test and leaves the
            // sliders and labels as they were.
            GS_SliderDamage.value = FirstScene.Instance.GS_SliderGun06DamageValList[GS_GunLvl] / 500f;
            GS_SliderAccuracy.value = FirstScene.Instance.GS_SliderGun06AccuracyValList[GS_GunLvl] / 500f;
            GS_SliderRange.value = FirstScene.Instance.GS_SliderGun06RangeValList[GS_GunLvl] / 500f;
            GS_SliderRateOfFire.value = FirstScene.Instance.GS_SliderGun06RateOfFireValList[GS_GunLvl] / 500f;
            GS_SliderOverRTime.value = FirstScene.Instance.GS_SliderGun06OverRTimeValList[GS_GunLvl] / 500f;
            int TempTotalPower = (int)((FirstScene.Instance.GS_SliderGun06DamageValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun06AccuracyValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun06RangeValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun06RateOfFireValList[GS_GunLvl] + FirstScene.Instance.GS_SliderGun06OverRTimeValList[GS_GunLvl]) / 5);
            GS_PowerTxt.text = TempTotalPower.ToString() + "/500";
            GS_SliderUpdateTextValFunc(GS_SliderDamageText, (int)(FirstScene.Instance.GS_SliderGun06DamageValList[GS_GunLvl] / 5), GS_SliderAccuracyText, (int)(FirstScene.Instance.GS_SliderGun06AccuracyValList[GS_GunLvl] / 5), GS_SliderRangeText, (int)(FirstScene.Instance.GS_SliderGun06RangeValList[GS_GunLvl] / 5), GS_SliderRateOfFireText, (int)(FirstScene.Instance.GS_SliderGun06RateOfFireValList[GS_GunLvl] / 5), GS_SliderOverRTimeText, (int)(FirstScene.Instance.GS_SliderGun06OverRTimeValList[GS_GunLvl] / 5));
        }
    }
    #endregion

    #region //Gun Text Updation and Gun Selecting text updation
    /// <summary>
    /// Refreshes the price, upgrade cost, level label, stat bars and upgrade bar for gun GS_GunNO.
    /// GS_GunSelectionFunc calls it on selection, and GS_Gun_UpgradeFunc calls it right after
    /// raising a level so the new values show.
    /// </summary>
    void GS_UpdateTextFunc(int GS_GunNO)//To update gun buy screen and gun update screen
    {
        // The buy price is written for every gun, owned or not, so the list needs an entry for
        // each gun number.
        GS_BuyGunsText.text = FirstScene.Instance.BuyGunMoneyTextValList[GS_GunNO].ToString();
        if (GS_GunNO == 0)
        {
            // The upgrade cost is read at the current level index, so the text shows the price of
            // the next upgrade: stored level 0 shows entry 0. GS_Gun_UpgradeFunc can raise the
            // saved level to 5, so this list and the stat lists need an entry at index 5 for that
            // refresh to succeed.
            GS_UpdateText.text = FirstScene.Instance.GS_Gun01UPDATEValList[PlayerPrefs.GetInt("Gun01UPDATE")].ToString();
            // Stored levels are zero-based and shown one-based: stored 0 reads "LEVEL 1" and
            // stored 4 reads "LEVEL 5".
            GS_UpdateGunLvlTxt.text = "LEVEL " + (PlayerPrefs.GetInt("Gun01UPDATE") + 1).ToString();
            GS_UpdateSliderFunc(PlayerPrefs.GetInt("Gun01UPDATE"));
        }
        else if (GS_GunNO == 1)
        {
            GS_UpdateText.text = FirstScene.Instance.GS_Gun02UPDATEValList[PlayerPrefs.GetInt("Gun02UPDATE")].ToString();
            GS_UpdateGunLvlTxt.text = "LEVEL " + (PlayerPrefs.GetInt("Gun02UPDATE") + 1).ToString();
            GS_UpdateSliderFunc(PlayerPrefs.GetInt("Gun02UPDATE"));
        }
        else if (GS_GunNO == 2)
        {
            GS_UpdateText.text = FirstScene.Instance.GS_Gun03UPDATEValList[PlayerPrefs.GetInt("Gun03UPDATE")].ToString();
            GS_UpdateGunLvlTxt.text = "LEVEL " + (PlayerPrefs.GetInt("Gun03UPDATE") + 1).ToString();
            GS_UpdateSliderFunc(PlayerPrefs.GetInt("Gun03UPDATE"));
        }
        else if (GS_GunNO == 3)
        {
            GS_UpdateText.text = FirstScene.Instance.GS_Gun04UPDATEValList[PlayerPrefs.GetInt("Gun04UPDATE")].ToString();
            GS_UpdateGunLvlTxt.text = "LEVEL " + (PlayerPrefs.GetInt("Gun04UPDATE") + 1).ToString();
            GS_UpdateSliderFunc(PlayerPrefs.GetInt("Gun04UPDATE"));
        }
        else if (GS_GunNO == 4)
        {
            GS_UpdateText.text = FirstScene.Instance.GS_Gun05UPDATEValList[PlayerPrefs.GetInt("Gun05UPDATE")].ToString();
            GS_UpdateGunLvlTxt.text = "LEVEL " + (PlayerPrefs.GetInt("Gun05UPDATE") + 1).ToString();
            GS_UpdateSliderFunc(PlayerPrefs.GetInt("Gun05UPDATE"));
        }
        else if (GS_GunNO == 5)
        {
            GS_UpdateText.text = FirstScene.Instance.GS_Gun06UPDATEValList[PlayerPrefs.GetInt("Gun06UPDATE")].ToString();
            GS_UpdateGunLvlTxt.text = "LEVEL " + (PlayerPrefs.GetInt("Gun06UPDATE") + 1).ToString();
            GS_UpdateSliderFunc(PlayerPrefs.GetInt("Gun06UPDATE"));
        }

        // Same test as at the end of GS_Buy_Gun, keyed on the argument instead of GunCount. A
        // change to the level cap or the ownership rule has to be made in both places.
        if ((GS_GunNO == 0 && PlayerPrefs.GetInt("Gun01UPDATE") < 4 && PlayerPrefs.GetInt("Gun1") == 1) || (GS_GunNO == 1 && PlayerPrefs.GetInt("Gun02UPDATE") < 4 && PlayerPrefs.GetInt("Gun2") == 1) || (GS_GunNO == 2 && PlayerPrefs.GetInt("Gun03UPDATE") < 4 && PlayerPrefs.GetInt("Gun3") == 1) || (GS_GunNO == 3 && PlayerPrefs.GetInt("Gun04UPDATE") < 4 && PlayerPrefs.GetInt("Gun4") == 1) || (GS_GunNO == 4 && PlayerPrefs.GetInt("Gun05UPDATE") < 4 && PlayerPrefs.GetInt("Gun5") == 1) || (GS_GunNO == 5 && PlayerPrefs.GetInt("Gun06UPDATE") < 4 && PlayerPrefs.GetInt("Gun6") == 1))
        {
            GS_UpdateBarM.SetActive(true);
        }
        else
        {
            GS_UpdateBarM.SetActive(false);
        }
    }
    /// <summary>
    /// Public entry point for showing a gun; Start uses it with GlobalData.iGunNo. It stores the
    /// number in both selection fields, sets the sprite, refreshes the texts and then picks which
    /// button object to show.
    /// </summary>
    public void GS_GunSelectionFunc(int GS_GunNO)//Select next gun
    {
        GunCount = GS_GunNO;
        // Both fields are set before GS_UpdateTextFunc runs, because the stat refresh inside it
        // reads TempGS_UpdateGunNo to choose the gun's lists. Setting it afterwards would show
        // the previous gun's stats.
        TempGS_UpdateGunNo = GS_GunNO;
        // The sprite is chosen by direct index, so GS_GunSprite order must match the gun
        // numbering.
        GS_GunImg.sprite = GS_GunSprite[GS_GunNO];
        GS_UpdateTextFunc(GS_GunNO);
        
        // Ownership decides the button object: key 0 (never bought, since missing keys read as 0)
        // shows Unlocked, and any other value shows Equip. This treats any nonzero value as owned,
        // while the upgrade-bar test requires exactly 1.
        if (GS_GunNO == 0)
        {
            if (PlayerPrefs.GetInt("Gun1") == 0)
            {
                Unlocked.SetActive(true);
                Equip.SetActive(false);
            }
            else
            {
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
        }
        else if (GS_GunNO == 1)
        {
            if (PlayerPrefs.GetInt("Gun2") == 0)
            {
                Unlocked.SetActive(true);
                Equip.SetActive(false);
            }
            else
            {
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
        }
        else if (GS_GunNO == 2)
        {
            if (PlayerPrefs.GetInt("Gun3") == 0)
            {
                // Logs the gun number to the Unity console; only this branch does so.
                print(GS_GunNO);
                Unlocked.SetActive(true);
                Equip.SetActive(false);
            }
            else
            {
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
        }
        else if (GS_GunNO == 3)
        {
            if (PlayerPrefs.GetInt("Gun4") == 0)
            {
                Unlocked.SetActive(true);
                Equip.SetActive(false);
            }
            else
            {
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
        }
        else if (GS_GunNO == 4)
        {
            if (PlayerPrefs.GetInt("Gun5") == 0)
            {
                Unlocked.SetActive(true);
                Equip.SetActive(false);
            }
            else
            {
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
        }
        else if (GS_GunNO == 5)
        {
            if (PlayerPrefs.GetInt("Gun6") == 0)
            {
                Unlocked.SetActive(true);
                Equip.SetActive(false);
            }
            else
            {
                Unlocked.SetActive(false);
                Equip.SetActive(true);
            }
        }
    }
    #endregion

    #region //Gun Upgradation
    /// <summary>
    /// Raises the shown gun one level. If its saved level is below 5 and TotalMoney covers the cost
    /// listed at that level, it deducts the cost, increments the level and refreshes the screen.
    /// Without enough money it opens the store's gold panel. At level 5 or above it only plays the
    /// sound and logs.
    /// </summary>
    public void GS_Gun_UpgradeFunc()
    {
        if (PlayerPrefs.GetInt("Sound") == 1) { SoundScripts.Instance.PlaySounds(SoundScripts.Instance.GunUpgrade); }
        // Console output of both selection fields, which GS_GunSelectionFunc always sets to the
        // same value.
        print("TempGS_UpdateGunNo = " + TempGS_UpdateGunNo);
        print("GunCount = " + GunCount);
        if (TempGS_UpdateGunNo == 0)
        {
            // Worked case: level 2, cost entry 2 of 800 and TotalMoney 1000 give money 200 and
            // level 3, and the refresh shows "LEVEL 4" with cost entry 3. The cost is deducted
            // using the old level before the level is raised, so the price paid is the one listed
            // for the level being left.
            if (PlayerPrefs.GetInt("Gun01UPDATE") < 5)
            {
                if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.GS_Gun01UPDATEValList[PlayerPrefs.GetInt("Gun01UPDATE")])
                {
                    PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.GS_Gun01UPDATEValList[PlayerPrefs.GetInt("Gun01UPDATE")]);
                    PlayerPrefs.SetInt("Gun01UPDATE", PlayerPrefs.GetInt("Gun01UPDATE") + 1);
                    // Passing TempGS_UpdateGunNo redraws the same gun, including the stat bars at
                    // the new level and the upgrade bar, which hides once the level reaches 4.
                    GS_UpdateTextFunc(TempGS_UpdateGunNo);
                }
                else
                {
                    // With too little money, neither TotalMoney nor the level key changes.
                    FirstScene.Instance.FS_StoreScreen.SetActive(true);
                    FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
                }
            }
        }
        else if (TempGS_UpdateGunNo == 1)
        {
            if (PlayerPrefs.GetInt("Gun02UPDATE") < 5)
            {
                if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.GS_Gun02UPDATEValList[PlayerPrefs.GetInt("Gun02UPDATE")])
                {
                    PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.GS_Gun02UPDATEValList[PlayerPrefs.GetInt("Gun02UPDATE")]);
                    PlayerPrefs.SetInt("Gun02UPDATE", PlayerPrefs.GetInt("Gun02UPDATE") + 1);
                    GS_UpdateTextFunc(TempGS_UpdateGunNo);
                }
                else
                {
                    FirstScene.Instance.FS_StoreScreen.SetActive(true);
                    FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
                }
            }
        }
        else if (TempGS_UpdateGunNo == 2)
        {
            if (PlayerPrefs.GetInt("Gun03UPDATE") < 5)
            {
                if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.GS_Gun03UPDATEValList[PlayerPrefs.GetInt("Gun03UPDATE")])
                {
                    PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.GS_Gun03UPDATEValList[PlayerPrefs.GetInt("Gun03UPDATE")]);
                    PlayerPrefs.SetInt("Gun03UPDATE", PlayerPrefs.GetInt("Gun03UPDATE") + 1);
                    GS_UpdateTextFunc(TempGS_UpdateGunNo);
                }
                else
                {
                    FirstScene.Instance.FS_StoreScreen.SetActive(true);
                    FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
                }
            }
        }
        else if (TempGS_UpdateGunNo == 3)
        {
            if (PlayerPrefs.GetInt("Gun04UPDATE") < 5)
            {
                if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.GS_Gun04UPDATEValList[PlayerPrefs.GetInt("Gun04UPDATE")])
                {
                    PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.GS_Gun04UPDATEValList[PlayerPrefs.GetInt("Gun04UPDATE")]);
                    PlayerPrefs.SetInt("Gun04UPDATE", PlayerPrefs.GetInt("Gun04UPDATE") + 1);
                    GS_UpdateTextFunc(TempGS_UpdateGunNo);
                }
                else
                {
                    FirstScene.Instance.FS_StoreScreen.SetActive(true);
                    FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
                }   
            }
        }
        else if (TempGS_UpdateGunNo == 4)
        {
            if (PlayerPrefs.GetInt("Gun05UPDATE") < 5)
            {
                if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.GS_Gun05UPDATEValList[PlayerPrefs.GetInt("Gun05UPDATE")])
                {
                    PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.GS_Gun05UPDATEValList[PlayerPrefs.GetInt("Gun05UPDATE")]);
                    PlayerPrefs.SetInt("Gun05UPDATE", PlayerPrefs.GetInt("Gun05UPDATE") + 1);
                    GS_UpdateTextFunc(TempGS_UpdateGunNo);
                }
                else
                {
                    FirstScene.Instance.FS_StoreScreen.SetActive(true);
                    FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
                }
            }
        }
        else if (TempGS_UpdateGunNo == 5)
        {
            // Last branch; a TempGS_UpdateGunNo outside 0–5 matches nothing, so the call only
            // plays the sound and logs.
            if (PlayerPrefs.GetInt("Gun06UPDATE") < 5)
            {
                if (PlayerPrefs.GetInt("TotalMoney") >= FirstScene.Instance.GS_Gun06UPDATEValList[PlayerPrefs.GetInt("Gun06UPDATE")])
                {
                    PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - FirstScene.Instance.GS_Gun06UPDATEValList[PlayerPrefs.GetInt("Gun06UPDATE")]);
                    PlayerPrefs.SetInt("Gun06UPDATE", PlayerPrefs.GetInt("Gun06UPDATE") + 1);
                    GS_UpdateTextFunc(TempGS_UpdateGunNo);
                }
                else
                {
                    FirstScene.Instance.FS_StoreScreen.SetActive(true);
                    FirstScene.Instance.VisibleOnOffStorePenalScreen("GoldScrollView");
                }
            }
        }
    }
    #endregion
}

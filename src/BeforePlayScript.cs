/*
 * Runs the screen shown before a level, with a level-accept panel (rewards and recommended gun)
 * and a booster panel where the player picks up to two boosters from saved stock. Start sets up
 * the shared FirstScene singleton: its screen and banner-ad names, header, top bar and canvas
 * references. It also fills the panels from per-level data indexed by GlobalData.iLevelNo. The
 * booster buttons keep local flags, the matching FirstScene flags and the SelectMaxPower count in
 * step. Update redraws every count from PlayerPrefs each frame, so changes made elsewhere, such as
 * store purchases, show within a frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class BeforePlayScript : MonoBehaviour {

	/// <summary>
	/// Material put on a booster button's Image while it is selected; passing null instead restores
	/// the default look.
	/// </summary>
	public Material BtnSelectClickEff;
	public GameObject BFP_BoosterCanvas, BF_GunEquip, BS_ReloadBtn, BS_CashBtn, BS_DamageBtn,BS_FireRateBtn;
	public Text BS_ReloadText, BS_CashText, BS_DamageText, BS_FireRateText;
	public GameObject BFP_LevelAcceptCanvas;
	public Image BF_GunImg, BF_LevelImg;
	public Text BF_RewardMoneyText, BF_RewardGoldText;
	/// <summary>
	/// Indexed by gun number taken from RecommendGunInLvl.
	/// </summary>
	public List <Sprite> BF_GunSprites = new List<Sprite>();
	/// <summary>
	/// Indexed by level number, GlobalData.iLevelNo.
	/// </summary>
	public List <Sprite> BF_Recom_LevelImg = new List<Sprite>();
	/// <summary>
	/// Local selected state of each booster, mirrored into the FirstScene FS_*Flag fields; each
	/// button handler reads it to choose between selecting and deselecting.
	/// </summary>
	bool
		BS_ReloadFlag,
		BS_CashFlag,
		BS_DamageFlag,
		BS_FireRateFlag;
	public Text
		BS_Bomb_text,
		BS_Health_Text;
	public Color ColorWhite, ColorRed;
	/// <summary>
	/// Number of boosters currently selected: each selection adds one and each deselection
	/// subtracts one. A new pick needs it below 2, so starting from 0 at most two boosters are
	/// active.
	/// </summary>
	public int SelectMaxPower;
	/// <summary>
	/// Overlay hidden in Start and shown by BFP_TapToCountinue.
	/// </summary>
	public GameObject Loading;
	// Use this for initialization
	void Start () {
		FirstScene.Instance.FS_ScreenStrVal = "LevelAcceptScreen";
		FirstScene.Instance.CheckBannerAdsOnScreen = "LevelAcceptScreen";
		FirstScene.Instance.FS_TopBar.SetActive (true);
		FirstScene.Instance.Header.sprite = FirstScene.Instance.FS_Info_Header;
		// Only the exact string "False" triggers the call; any other value leaves banner state as
		// it is.
		if(FirstScene.Instance.CheckBannerAdsOnOffFlag == "False")
		{
			FirstScene.Instance.BannerAdsFunc ("False");
		}
		BFP_BoosterCanvas.SetActive (false);
		BFP_LevelAcceptCanvas.SetActive (true);
		// GlobalData.iLevelNo must be a valid index into RewardMoneyInLvl, RewardGoldInLvl,
		// RecommendGunInLvl and BF_Recom_LevelImg.
		BF_RewardMoneyText.text = FirstScene.Instance.RewardMoneyInLvl [GlobalData.iLevelNo].ToString ();
		BF_RewardGoldText.text = FirstScene.Instance.RewardGoldInLvl [GlobalData.iLevelNo].ToString ();
		Loading.SetActive (false);
		// Only the index equal to the recommended gun does anything. If that number is outside
		// 0..Count-1, both images keep their inspector sprites and BF_GunEquip is left unchanged.
		// Example: a recommendation of 2 shows sprite 2 and checks the key "Gun3".
		for(int i = 0; i < BF_GunSprites.Count; i++)
		{
			if(i == FirstScene.Instance.RecommendGunInLvl [GlobalData.iLevelNo])
			{
				BF_GunImg.sprite = BF_GunSprites [FirstScene.Instance.RecommendGunInLvl [GlobalData.iLevelNo]];
				BF_LevelImg.sprite = BF_Recom_LevelImg [GlobalData.iLevelNo];
				// Gun i maps to the key "Gun" followed by i+1. A stored 0, which is also what
				// GetInt returns for a missing key, shows BF_GunEquip; any other value hides it.
				// Only indices 0 to 5 are checked, so index 6 or higher always hides it.
				if((i == 0 && PlayerPrefs.GetInt("Gun1") == 0) || (i == 1 && PlayerPrefs.GetInt("Gun2") == 0)
					|| (i == 2 && PlayerPrefs.GetInt("Gun3") == 0) || (i == 3 && PlayerPrefs.GetInt("Gun4") == 0)
					|| (i == 4 && PlayerPrefs.GetInt("Gun5") == 0) || (i == 5 && PlayerPrefs.GetInt("Gun6") == 0))
				{
					BF_GunEquip.SetActive (true);
				}
				else
				{
					BF_GunEquip.SetActive (false);
				}
			}
		}
		// Draws each booster in its unselected look (no material, white text) with its saved
		// count.
		BS_SelecNDeselecPowerFunc (BS_CashBtn.GetComponent<Image> (), null, PlayerPrefs.GetInt ("PowerDoubleCash"), BS_CashText, BS_CashBtn.GetComponent<Button>(), ColorWhite, true);
		BS_SelecNDeselecPowerFunc (BS_FireRateBtn.GetComponent<Image> (), null, PlayerPrefs.GetInt ("PowerFireRate"), BS_FireRateText, BS_FireRateBtn.GetComponent<Button>(), ColorWhite, true);
		BS_SelecNDeselecPowerFunc (BS_DamageBtn.GetComponent<Image> (), null, PlayerPrefs.GetInt ("PowerDamage"), BS_DamageText, BS_DamageBtn.GetComponent<Button>(), ColorWhite, true);
		BS_SelecNDeselecPowerFunc (BS_ReloadBtn.GetComponent<Image> (), null, PlayerPrefs.GetInt ("PowerReload"), BS_ReloadText, BS_ReloadBtn.GetComponent<Button>(), ColorWhite, true);

		FirstScene.Instance.BoosterCanvas = BFP_BoosterCanvas;
		FirstScene.Instance.LevelAcceptCanvas = BFP_LevelAcceptCanvas;

		BS_Bomb_text.text = PlayerPrefs.GetInt ("Bomb").ToString ();
		BS_Health_Text.text = PlayerPrefs.GetInt ("Health").ToString ();
		BS_Bomb_text.text = PlayerPrefs.GetInt ("Bomb").ToString ();
		BS_Health_Text.text = PlayerPrefs.GetInt ("Health").ToString ();
		// Clears the shared booster flags so they match the local flags, which also start false;
		// flags left from an earlier visit therefore start cleared.
		FirstScene.Instance.FS_ReloadFlag = false;
		FirstScene.Instance.FS_CashFlag = false;
		FirstScene.Instance.FS_DamageFlag = false;
		FirstScene.Instance.FS_FireRateFlag = false;
	}
	void Update ()
	{
		// Rewrites the count texts each frame, replacing those set by BS_SelecNDeselecPowerFunc;
		// the text colour and button material it set are kept.
		BS_Bomb_text.text = PlayerPrefs.GetInt ("Bomb").ToString ();
		BS_Health_Text.text = PlayerPrefs.GetInt ("Health").ToString ();
		BS_ReloadText.text = PlayerPrefs.GetInt ("PowerReload").ToString ();
		BS_CashText.text = PlayerPrefs.GetInt ("PowerDoubleCash").ToString ();
		BS_DamageText.text = PlayerPrefs.GetInt ("PowerDamage").ToString ();
		BS_FireRateText.text = PlayerPrefs.GetInt ("PowerFireRate").ToString ();
	}

	// Power Selection function
	void BS_SelecNDeselecPowerFunc(Image Img, Material Mat, int PowetVal, Text PowerText, Button PowerBtn, Color ColorIn, bool FirstTimeCheck) {
		Img.material = Mat;
		PowerText.text = PowetVal.ToString();
		PowerText.color = ColorIn;
	}

	/// <summary>
	/// Toggles the reload booster in one of three branches: select, deselect, or open the store.
	/// Example: with SelectMaxPower 1 and stock 3, a tap selects it, leaving stock 2 and picks 2.
	/// When two other boosters are already chosen and this one is not, the tap only plays the
	/// sound.
	/// </summary>
	public void BS_ReloadFunc () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.PowerSelect);
		}
		// Selecting takes one booster from the saved stock right away, so stock changes before the
		// level starts; leaving without starting it returns the stock (FirstScene.FS_ReturnPowers).
		if (!BS_ReloadFlag && SelectMaxPower<2 && PlayerPrefs.GetInt ("PowerReload") > 0) {
			SelectMaxPower += 1;
			FirstScene.Instance.FS_ReloadFlag = true;
			BS_ReloadFlag = true;
			PlayerPrefs.SetInt ("PowerReload", PlayerPrefs.GetInt ("PowerReload") - 1);
			BS_SelecNDeselecPowerFunc (BS_ReloadBtn.GetComponent<Image>(), BtnSelectClickEff, PlayerPrefs.GetInt ("PowerReload"), BS_ReloadText, BS_ReloadBtn.GetComponent<Button>(), ColorRed, false);
		} else if (BS_ReloadFlag) {
			SelectMaxPower -= 1;
			FirstScene.Instance.FS_ReloadFlag = false;
			BS_ReloadFlag = false;
			PlayerPrefs.SetInt ("PowerReload", PlayerPrefs.GetInt ("PowerReload") + 1);
			BS_SelecNDeselecPowerFunc (BS_ReloadBtn.GetComponent<Image>(), null, PlayerPrefs.GetInt ("PowerReload"), BS_ReloadText, BS_ReloadBtn.GetComponent<Button>(), ColorWhite, false);
		}
		else if(SelectMaxPower < 2)
		{
			FirstScene.Instance.FS_StoreScreen.SetActive (true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
		}

	}

	/// <summary>
	/// Same three-branch toggle as BS_ReloadFunc, using the PowerDoubleCash key and FS_CashFlag.
	/// </summary>
	public void BS_CashImgFunc () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.PowerSelect);
		}
		if (!BS_CashFlag && SelectMaxPower<2 && PlayerPrefs.GetInt ("PowerDoubleCash") > 0) {
			SelectMaxPower += 1;
			FirstScene.Instance.FS_CashFlag = true;
			BS_CashFlag = true;
			PlayerPrefs.SetInt ("PowerDoubleCash", PlayerPrefs.GetInt ("PowerDoubleCash") - 1);
			BS_SelecNDeselecPowerFunc (BS_CashBtn.GetComponent<Image> (), BtnSelectClickEff, PlayerPrefs.GetInt ("PowerDoubleCash"), BS_CashText, BS_CashBtn.GetComponent<Button> (), ColorRed, false);
		} else if (BS_CashFlag) {
			SelectMaxPower -= 1;
			FirstScene.Instance.FS_CashFlag = false;
			BS_CashFlag = false;
			PlayerPrefs.SetInt ("PowerDoubleCash", PlayerPrefs.GetInt ("PowerDoubleCash") + 1);
			BS_SelecNDeselecPowerFunc (BS_CashBtn.GetComponent<Image> (), null, PlayerPrefs.GetInt ("PowerDoubleCash"), BS_CashText, BS_CashBtn.GetComponent<Button> (), ColorWhite, false);
		}
		else if(SelectMaxPower < 2)
		{
			FirstScene.Instance.FS_StoreScreen.SetActive (true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
		}
	}

	/// <summary>
	/// Same three-branch toggle as BS_ReloadFunc, using the PowerDamage key and FS_DamageFlag, then
	/// logs the shared flag to the console.
	/// </summary>
	public void BS_DamageFunc () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.PowerSelect);
		}
		if (!BS_DamageFlag && SelectMaxPower<2 && PlayerPrefs.GetInt ("PowerDamage") > 0) {
			SelectMaxPower += 1;
			FirstScene.Instance.FS_DamageFlag = true;
			BS_DamageFlag = true;
			PlayerPrefs.SetInt("PowerDamage", PlayerPrefs.GetInt("PowerDamage") - 1);
			BS_SelecNDeselecPowerFunc (BS_DamageBtn.GetComponent<Image> (), BtnSelectClickEff, PlayerPrefs.GetInt ("PowerDamage"), BS_DamageText, BS_DamageBtn.GetComponent<Button> (), ColorRed, false);
		} else if (BS_DamageFlag) {
			SelectMaxPower -= 1;
			FirstScene.Instance.FS_DamageFlag = false;
			BS_DamageFlag = false;
			PlayerPrefs.SetInt ("PowerDamage", PlayerPrefs.GetInt ("PowerDamage") + 1);
			BS_SelecNDeselecPowerFunc (BS_DamageBtn.GetComponent<Image> (), null, PlayerPrefs.GetInt ("PowerDamage"), BS_DamageText, BS_DamageBtn.GetComponent<Button> (), ColorWhite, false);
		}
		else if(SelectMaxPower < 2)
		{
			FirstScene.Instance.FS_StoreScreen.SetActive (true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
		}
		print (FirstScene.Instance.FS_DamageFlag);
	}

	/// <summary>
	/// Same three-branch toggle as BS_ReloadFunc, using the PowerFireRate key and FS_FireRateFlag.
	/// </summary>
	public void BS_FireRateImgFunc (){
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.PowerSelect);
		}
		if (!BS_FireRateFlag && SelectMaxPower<2 && PlayerPrefs.GetInt ("PowerFireRate") > 0) {
			SelectMaxPower += 1;
			FirstScene.Instance.FS_FireRateFlag = true;
			BS_FireRateFlag = true;
			PlayerPrefs.SetInt ("PowerFireRate", PlayerPrefs.GetInt ("PowerFireRate") - 1);
			BS_SelecNDeselecPowerFunc (BS_FireRateBtn.GetComponent<Image> (), BtnSelectClickEff, PlayerPrefs.GetInt ("PowerFireRate"), BS_FireRateText, BS_FireRateBtn.GetComponent<Button>(), ColorRed, false);
		} else if (BS_FireRateFlag) {
			SelectMaxPower -= 1;
			FirstScene.Instance.FS_FireRateFlag = false;
			BS_FireRateFlag = false;
			PlayerPrefs.SetInt ("PowerFireRate", PlayerPrefs.GetInt ("PowerFireRate") + 1);
			BS_SelecNDeselecPowerFunc (BS_FireRateBtn.GetComponent<Image> (), null, PlayerPrefs.GetInt ("PowerFireRate"), BS_FireRateText, BS_FireRateBtn.GetComponent<Button> (), ColorWhite, false);
		}
		else if(SelectMaxPower < 2)
		{
			FirstScene.Instance.FS_StoreScreen.SetActive (true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
		}
	}

	/// <summary>
	/// Moves from the level-accept panel to the booster panel, switching the header and both screen
	/// names to the booster values; BFP_Booster_Back sets them back.
	/// </summary>
	public void BFP_Accept () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnClick);
		}
		FirstScene.Instance.FS_ScreenStrVal = "BoosterScreen";
		FirstScene.Instance.CheckBannerAdsOnScreen = "BoosterScreen";
		FirstScene.Instance.Header.sprite = FirstScene.Instance.FS_Beforeplay_Header;
		BFP_BoosterCanvas.SetActive (true);
		BFP_LevelAcceptCanvas.SetActive (false);
	}

	/// <summary>
	/// Returns to the level-accept panel, with its header and ad screen name, without touching
	/// booster selections.
	/// </summary>
	public void BFP_Booster_Back () {
		FirstScene.Instance.FS_ScreenStrVal = "LevelAcceptScreen";
		FirstScene.Instance.CheckBannerAdsOnScreen = "LevelAcceptScreen";
		FirstScene.Instance.Header.sprite = FirstScene.Instance.FS_Info_Header;
		BFP_BoosterCanvas.SetActive (false);
		BFP_LevelAcceptCanvas.SetActive (true);
	}
	/// <summary>
	/// Sets the gun for play to the level's recommended one, calls FS_ReturnPowers, and only then
	/// loads build index 3, so the stock is settled before the scene changes.
	/// </summary>
	public void EquipGunFunc () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnClick);
		}
		GlobalData.iGunNo = FirstScene.Instance.RecommendGunInLvl[GlobalData.iLevelNo];
		FirstScene.Instance.FS_ReturnPowers ();
		Application.LoadLevel( 3);
	}
	/// <summary>
	/// Only shows the loading overlay and hides the top bar; no scene is loaded here.
	/// </summary>
	public void BFP_TapToCountinue () {
		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnClick);
		}
		Loading.SetActive (true);
		FirstScene.Instance.FS_TopBar.SetActive (false);
	}
	/// <summary>
	/// Leaves the screen the same way EquipGunFunc does, but without changing GlobalData.iGunNo.
	/// </summary>
	public void BF_Back () {
		FirstScene.Instance.FS_ReturnPowers ();
		Application.LoadLevel(3);
	}

	/// <summary>
	/// Both shop buttons open the store on its gold list; neither changes any stock.
	/// </summary>
	public void BS_Shop_BombBtn()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnClick);
		}
		FirstScene.Instance.FS_StoreScreen.SetActive (true);
		FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
	}
	public void BS_Shop_HealthBtn()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnClick);
		}
		FirstScene.Instance.FS_StoreScreen.SetActive (true);
		FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
	}
	/// <summary>
	/// A bomb costs 10 TotalGold, so exactly 10 is enough. Example: with 25 gold and 2 bombs, the
	/// result is 15 gold and 3 bombs, which Update shows next frame. With less gold, the store's
	/// gold list opens with the top bar visible.
	/// </summary>
	public void HBS_BUYBombShop()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnClick);
		}
		if(PlayerPrefs.GetInt ("TotalGold") >= 10)
		{
			PlayerPrefs.SetInt ("Bomb", PlayerPrefs.GetInt ("Bomb") + 1);
			PlayerPrefs.SetInt ("TotalGold", PlayerPrefs.GetInt("TotalGold") - 10);
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive (true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
			FirstScene.Instance.FS_TopBar.SetActive (true);
		}

	}
	/// <summary>
	/// Same purchase as HBS_BUYBombShop, adding to the Health count for 10 TotalGold.
	/// </summary>
	public void HBS_BUYHealthshop()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnClick);
		}
		if(PlayerPrefs.GetInt ("TotalGold") >= 10)
		{
			PlayerPrefs.SetInt ("Health", PlayerPrefs.GetInt ("Health") + 1);
			PlayerPrefs.SetInt ("TotalGold", PlayerPrefs.GetInt("TotalGold") - 10);
		}
		else
		{
			FirstScene.Instance.FS_StoreScreen.SetActive (true);
			FirstScene.Instance.VisibleOnOffStorePenalScreen ("GoldScrollView");
			FirstScene.Instance.FS_TopBar.SetActive (true);
		}

	}
}

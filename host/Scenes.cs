// The host's scenes: what Unity's scene files would hold, built in code when a scene loads. Missing art
// is a blank placeholder named after its field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DecalSystem;

/// <summary>
/// Builds each scene's objects in code. The static constructor registers the build list and hooks
/// Build onto sceneLoaded, so every scene load ends here with the index just loaded. Each builder
/// creates GameObjects, adds the scene's scripts, and runs Fill to give their empty public fields
/// blank art, child objects and empty lists. It then moves children under their panels with Under
/// and seeds the lists the scripts read. Start clears every live object, kept ones too, loads scene
/// 0 and runs one frame so the boot scripts wake.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Stat names in the order they appear in FirstScene's list field names; the stat index also
	/// adds 10 * stat to each value, so Damage gets the lowest and OverRTime the highest.
	/// </summary>
	static readonly string[] Stats = { "Damage", "Accuracy", "Range", "RateOfFire", "OverRTime" };

	static Scenes()
	{
		// The index in this array is the build index: loading by name looks the name up here, and
		// these names are what the host prints and the tests compare.
		SceneManager.scenesInBuild = new[] { "Boot", "MainMenu", "LevelSelect", "GunShop", "BeforePlay", "Game" };
		// Subscribed once, before the first Start, so each scene is built synchronously inside
		// LoadScene, before the caller's next line runs.
		SceneManager.sceneLoaded += (scene, mode) => Build(scene.buildIndex);
	}

	/// <summary>A fresh start: nothing live, scene 0 loaded and its first frame run.</summary>
	public static void Start()
	{
		// Clear comes first because Unload spares kept objects; without it a second Start would
		// leave the earlier boot objects live beside the new ones.
		Engine.Clear();
		Application.LoadLevel(0);
		// This frame runs Awake and Start on the boot scripts; the tests expect the MainMenu scene
		// to be active after it.
		Engine.Frame();
	}

	static void Build(int buildIndex)
	{
		// Index 2 has no case, so LevelSelect holds only the objects kept from earlier scenes.
		switch(buildIndex)
		{
			case 0: Boot(); break;
			case 1: MainMenu(); break;
			// The gun sprites are named Gun0 to Gun5, one per zero-based gun index.
			case 3: Fill(new GameObject("GunScript").AddComponent<GunScript>()).GS_GunSprite.AddRange(Sprites("Gun", 6)); break;
			case 4: BeforePlay(); break;
			case 5: Fill(new GameObject("HealthBar").AddComponent<FillArea>()); break;
		}
	}

	static void Boot()
	{
		var boot = new GameObject("FirstScene");
		// Looping keeps MainToPlay reporting isPlaying after Play, which the music tests depend
		// on.
		Fill(boot.AddComponent<SoundScripts>()).MainToPlay.loop = true;
		boot.AddComponent<AllAdsScript>();
		FirstScene fs = Fill(boot.AddComponent<FirstScene>());
		// Fill put these under the boot object; moving them under the top bar and the settings
		// screen lets hiding those screens hide their labels and buttons through
		// activeInHierarchy.
		Under(fs.FS_TopBar, fs.T_Money, fs.T_Gold, fs.I_Bomb, fs.I_Health, fs.BS_ReloadText, fs.BS_DamageText, fs.BS_CashText, fs.BS_FireRateText, fs.Header);
		Under(fs.FS_SettingScreen, fs.FS_MusicBtn, fs.FS_SoundBtn, fs.FS_SensitivityBtn);
		fs.FS_SettingScreen.SetActive(false);
		fs.FS_StoreScreen.SetActive(false);
		fs.BoosterCanvas.SetActive(false);
		fs.LevelAcceptCanvas.SetActive(false);
		// The five store lists are filled in step, so index i in each belongs to the same panel (2
		// is PackScrollView); panels and arrows start hidden, and buttons start visible with their
		// Off sprite.
		foreach(string panel in new[] { "MoneyScrollView", "GoldScrollView", "PackScrollView", "ItemScrollView", "BoosterScrollView" })
		{
			fs.AllStorePenalList.Add(Panel(panel, fs.FS_StoreScreen, false));
			fs.AllStorePenalArrowList.Add(Panel(panel + "Arrow", fs.FS_StoreScreen, false));
			fs.AllStoreBtnSpriteOn.Add(new Sprite { name = panel + "On" });
			fs.AllStoreBtnSpriteOff.Add(new Sprite { name = panel + "Off" });
			fs.AllStoreBtn.Add(Panel(panel + "Btn", fs.FS_StoreScreen, true).GetComponent<Image>());
			fs.AllStoreBtn[fs.AllStoreBtn.Count - 1].sprite = fs.AllStoreBtnSpriteOff[fs.AllStoreBtn.Count - 1];
		}
		// Gun n costs gunPrices[n - 1], so gun 4 costs 3000.
		int[] gunPrices = { 500, 800, 1000, 3000, 6000, 10000 };
		for(int gun = 1; gun <= 6; gun++)
		{
			fs.BuyGunMoneyTextValList.Add(gunPrices[gun - 1]);
			// There are six upgrade levels, 0 to 5, per gun, priced 100 * gun * (level + 1): gun 4
			// costs 400 at level 0 and 800 at level 1. Field finds each list by its built name,
			// such as GS_Gun04UPDATEValList.
			for(int level = 0; level <= 5; level++)
			{
				((List<int>)Field(fs, "GS_Gun0" + gun + "UPDATEValList")).Add(100 * gun * (level + 1));
				// Each stat value is 30 * gun + 40 * level + 10 * stat, so gun 4 at level 0 gives
				// 120, 130, 140, 150 and 160.
				for(int stat = 0; stat < Stats.Length; stat++)
				{
					((List<float>)Field(fs, "GS_SliderGun0" + gun + Stats[stat] + "ValList")).Add(30 * gun + 40 * level + 10 * stat);
				}
			}
		}
		for(int level = 0; level < 6; level++)
		{
			// Levels are zero-based: level 2 rewards 750 money and 3 gold, and recommends gun 2.
			fs.RewardMoneyInLvl.Add(250 * (level + 1));
			fs.RewardGoldInLvl.Add(level + 1);
			fs.RecommendGunInLvl.Add(level);
		}
		fs.CheckBannerAdsOnOffFlag = "False";
	}

	static void MainMenu()
	{
		var emblem = new GameObject("Emblem");
		emblem.AddComponent<Image>().sprite = new Sprite { name = "Emblem" };
		emblem.AddComponent<MainMenu>();
		DecalManager decals = new GameObject("DecalManager").AddComponent<DecalManager>();
		// This makes clips Sounds0 to Sounds112; the main menu test expects Sounds112 to sound
		// when Play is clicked.
		for(int i = 0; i < 113; i++)
		{
			decals.Sounds.Add(new AudioClip { name = "Sounds" + i });
		}
		decals.SoundVolume = 1f;
	}

	static void BeforePlay()
	{
		BeforePlayScript bp = Fill(new GameObject("BeforePlayScript").AddComponent<BeforePlayScript>());
		bp.ColorWhite = new Color(1, 1, 1);
		bp.ColorRed = new Color(1, 0, 0);
		bp.BF_GunSprites.AddRange(Sprites("Gun", 6));
		bp.BF_Recom_LevelImg.AddRange(Sprites("Level", 6));
		Under(bp.BFP_BoosterCanvas, bp.BS_ReloadBtn, bp.BS_CashBtn, bp.BS_DamageBtn, bp.BS_FireRateBtn, bp.BS_ReloadText, bp.BS_CashText, bp.BS_DamageText, bp.BS_FireRateText, bp.BS_Bomb_text, bp.BS_Health_Text);
		Under(bp.BFP_LevelAcceptCanvas, bp.BF_GunEquip, bp.BF_GunImg, bp.BF_LevelImg, bp.BF_RewardMoneyText, bp.BF_RewardGoldText);
	}

	/// <summary>
	/// Gives each empty public field of the script a placeholder, as the inspector's references: a
	/// child object for a GameObject (with an Image and a Button) or a component, a blank sprite,
	/// material or clip named after the field, an empty list.
	/// </summary>
	static T Fill<T>(T script) where T : MonoBehaviour
	{
		// Only public instance fields of T are filled, and fields already holding a value, such as
		// lists with initializers, are left alone.
		foreach(FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if(field.GetValue(script) != null) continue;
			Type type = field.FieldType;
			// The order of the checks matters: GameObject fields get a Panel, other Component
			// types get a child carrying that component, and anything else, lists included, gets
			// its parameterless constructor.
			object value = type == typeof(Sprite) ? new Sprite { name = field.Name }
				: type == typeof(Material) ? new Material { name = field.Name }
				: type == typeof(GameObject) ? Panel(field.Name, script.gameObject, true)
				: typeof(Component).IsAssignableFrom(type) ? Child(field.Name, script.gameObject, true).AddComponent(type)
				: Activator.CreateInstance(type);
			// A clip named after the field makes Play log that name, as in sound: BtnClick.
			if(value is AudioSource source) source.clip = new AudioClip { name = field.Name };
			field.SetValue(script, value);
		}
		return script;
	}

	static GameObject Child(string name, GameObject parent, bool active)
	{
		var child = new GameObject(name);
		// Parenting under the script's object lets Under, or SetActive on the parent, govern the
		// child.
		child.transform.SetParent(parent.transform);
		child.SetActive(active);
		return child;
	}

	static GameObject Panel(string name, GameObject parent, bool active)
	{
		GameObject panel = Child(name, parent, active);
		panel.AddComponent<Image>();
		panel.AddComponent<Button>();
		return panel;
	}

	static void Under(GameObject parent, params object[] items)
	{
		// Each item is either a GameObject or a Component whose object is moved; anything else
		// fails the cast.
		foreach(object item in items)
		{
			(item as GameObject ?? ((Component)item).gameObject).transform.SetParent(parent.transform);
		}
	}

	/// <summary>
	/// This throws NullReferenceException when no public field has that name, so a misspelt built
	/// name fails the boot.
	/// </summary>
	static object Field(object script, string name) => script.GetType().GetField(name).GetValue(script);

	static IEnumerable<Sprite> Sprites(string name, int count)
	{
		// Names run from name0 to name(count - 1), matching zero-based indices.
		for(int i = 0; i < count; i++) yield return new Sprite { name = name + i };
	}
}

/*
 * Keeps game state in static fields, so every scene and script reads and writes the same values
 * for the whole run; the class has no methods.
 */
using UnityEngine;

public class GlobalData {

	public static int iLevelNo = 2;
	public static int iGunNo = 0;

	public static bool isSound = true;
	public static bool isCongrats = true;

	public static float Health = 100f;
	public static float Ammo = 0;
	public static float Ammo1 = 0;

	public static bool FAIL = false;

	public static int LvlKillVlueint = 0;
	/// <summary>
	/// No initializer, so Kill starts at 0 like KillPlus.
	/// </summary>
	public static int Kill;
	public static int KillPlus = 0;
	public static bool headshot = false;

	public static bool MoneyScrollViewB = false;
	/// <summary>
	/// Left uninitialized, these flags default to false like the others.
	/// </summary>
	public static bool GoldScrollViewB;
	public static bool PackScrollViewB = false;
	public static bool ItemScrollViewB;
	public static bool BoosterScrollViewB;


	//Ingame Helper
	public static bool GP_Health = false;
	public static bool GP_Bomb = false;



}

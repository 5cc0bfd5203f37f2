/*
 * Holds global game state as static fields; SaveGameSettings writes the theme flag and coin count
 * to PlayerPrefs.
 */
using UnityEngine;

public class Game {

	public static bool isReadyForAppStore = true;
	public static int isAllThemeUnlocked = 0;
	public static int noOfCoinsLeft = 0;

	internal static void SaveGameSettings() {
		PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
		PlayerPrefs.SetInt("No Of Coins Left", noOfCoinsLeft);
	}
}

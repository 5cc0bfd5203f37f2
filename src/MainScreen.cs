/*
 * Uses the same pattern as GUIManager: Awake registers the instance and UpdateGUI refreshes
 * coinsText.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour {

	internal static MainScreen instance;

	internal string coinsText = string.Empty;

	void Awake() {
		instance = this;
	}

	internal void UpdateGUI() {
		coinsText = Game.noOfCoinsLeft.ToString();
	}
}

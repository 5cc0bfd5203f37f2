/*
 * Registers itself on Awake and copies the coin count into coinsText on UpdateGUI.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {

	internal static GUIManager instance;

	internal string coinsText = string.Empty;

	void Awake() {
		instance = this;
	}

	internal void UpdateGUI() {
		coinsText = Game.noOfCoinsLeft.ToString();
	}
}

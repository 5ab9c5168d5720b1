/*
 * Shows or hides the video button, and adds a reward to the stored coin count and saves the prefs
 * at once.
 */
using UnityEngine;

public class ShopScriptCS : MonoBehaviour {
    public GameObject vidBtn;

    public void EnableVidBtn() {
        vidBtn.SetActive(true);
    }

    public void ErrorVid() {
        vidBtn.SetActive(false);
    }

    public void RewardCoins(int amount) {
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + amount);
        PlayerPrefs.Save();
    }
}

// The start: does Unity's part. It builds the scene, then calls Start and the Banner method that
// each input line names, as a button or an ad callback would.
using System;
using UnityEngine;

public static class Program {
    public static void Main() {
        GameObject menuGroup = new GameObject("MenuGroup");
        ShopScriptCS shop = new GameObject("Shop", menuGroup).AddComponent<ShopScriptCS>();
        shop.vidBtn = new GameObject("VidBtn", menuGroup);
        shop.vidBtn.SetActive(false);
        GameObject label = new GameObject("AdText");
        label.tag = "adtxt";
        TextMesh adText = label.AddComponent<TextMesh>();
        Banner banner = new GameObject("Ads").AddComponent<Banner>();
        for (string line = "Start"; line != null; line = Console.ReadLine()) {
            typeof(Banner).GetMethod(line.Trim(), Type.EmptyTypes)?.Invoke(banner, null);
            Console.WriteLine("label: " + adText.text + " | coins: " + PlayerPrefs.GetInt("coins")
                + " | video button: " + (shop.vidBtn.activeSelf ? "shown" : "hidden"));
        }
    }
}

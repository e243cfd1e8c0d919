/*
 * Every test starts from an emptied PlayerPrefs file, drives the game through Program.Command as a
 * typed session would, then reads the scene back by object name. Unlock reads the unlock button's
 * x scale, where 0 means hidden.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene and PlayerPrefs are shared: one class runs its tests one at a time.
public class GameTests
{
    public GameTests() => PlayerPrefs.DeleteAll();

    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static Color Tint(string button) => GameObject.Find(button).transform.Find("Image").GetComponent<Image>().color;
    static float Unlock => GameObject.Find("ButtonUnlock").transform.localScale.x;
    static string Shown => Get<TextMesh>("InfoCoins").text;
    static int Pref(string key) => PlayerPrefs.GetInt(key);
    static void Run(params string[] commands) { foreach (string c in commands) Program.Command(c); }

    [Fact]
    public void Enemy()
    {
        Run("level");
        var move = Get<MoveScript>("Enemy");
        Behaviour[] parts = { move, Get<Collider2D>("Enemy"), Get<WeaponScript>("Enemy") };
        // Before the enemy comes into view, its speed lies between 0 and 9 on x only, and its
        // movement, collider and weapon are all disabled.
        Assert.True(move.speed.x is >= 0 and <= 9 && move.speed.y == 0 && parts.All(p => !p.enabled));
        move.speed = new Vector2(5, 0);
        // With the camera at 10, the enemy at 18 is within view; at speed 5, nine frames of 1/30 s
        // move it at most 1.5 to the left.
        Run("camera 10", "frames 9");
        Assert.True(parts.All(p => p.enabled));
        float x = move.transform.position.x;
        Assert.True(Engine.objects.Single(o => o.name == "Shot(Clone)").transform.position.x < x && x < 18);
        // At 40 the camera is more than 8.9 away from the enemy, which must then be gone from the
        // active objects.
        Run("frames 1", "camera 40", "frames 1");
        Assert.Equal(2, Engine.objects.Count(o => o.name == "Shot(Clone)"));
        Assert.Null(GameObject.Find("Enemy"));
    }

    [Fact]
    public void MenuCoins()
    {
        // The first menu load shows 0 coins despite the stored 50; the second load shows the 50.
        PlayerPrefs.SetInt("Coins", 50);
        Run("menu");
        Assert.Equal("Coins:0", Shown);
        PlayerPrefs.SetInt("Coins", 50);
        Run("menu");
        Assert.Equal("Coins:50", Shown);
    }

    [Fact]
    public void ScoreLabels()
    {
        PlayerPrefs.SetInt("highscore", 7);
        Run("menu");
        Assert.Equal(("highScore : 7", ": 0"), (Get<Text>("ScoreLabel").text, Get<Text>("GoldLabel").text));
        Text other = null;
        // A ScoreInfo whose WhatInfo is never set leaves its text untouched.
        Engine.Load(() => (other = new GameObject("Other").AddComponent<Text>()).gameObject.AddComponent<ScoreInfo>());
        Assert.Null(other.text);
    }

    [Fact]
    public void GalleryShowsLockedPicturesTintedAndBoughtOnesWhite()
    {
        PlayerPrefs.SetInt("ButtonSet1 (3)", 1);
        Run("menu");
        Assert.Null(GameObject.Find("CanvasGalery"));
        Run("open");
        Assert.Equal(0, Unlock);
        // A locked picture appears in the preview with its grey tint and the unlock button shown;
        // a bought one appears white with the button hidden.
        Run("tap ButtonSet1 (2)");
        var preview = Get<Image>("ImageRenduEnd");
        Assert.Equal(("picture2", Tint("ButtonSet1 (2)"), 1f), (preview.sprite.name, preview.color, Unlock));
        Run("tap ButtonSet1 (3)");
        Assert.Equal((Color.white, 0f), (preview.color, Unlock));
        Run("close");
        Assert.Null(GameObject.Find("CanvasGalery"));
    }

    [Fact]
    public void Buying()
    {
        Run("menu", "open");
        // 140 coins exactly pay for "(2)"; then 159 falls one short of the 160 for "(3)", so
        // nothing is charged or unlocked.
        PlayerPrefs.SetInt("Coins", 140);
        Run("tap ButtonSet1 (2)", "buy");
        Assert.Equal((0, 1, Color.white, 0f), (Pref("Coins"), Pref("ButtonSet1 (2)"), Tint("ButtonSet1 (2)"), Unlock));
        PlayerPrefs.SetInt("Coins", 159);
        Run("tap ButtonSet1 (3)", "buy");
        Assert.Equal(("Need Gold", 159, 0), (Get<Text>("NeedGoldInfo").text, Pref("Coins"), Pref("ButtonSet1 (3)")));
    }

    [Fact]
    public void TwentiethTap()
    {
        Run("menu", "open");
        // Nineteen taps on one picture give nothing, the twentieth adds 301 coins, and a later tap
        // adds none.
        for (int i = 1; i < 20; i++) Run("tap ButtonSet1 (7)");
        Assert.Equal(0, Pref("Coins"));
        Run("tap ButtonSet1 (7)");
        Assert.Equal("Coins:301", Shown);
        PlayerPrefs.SetInt("Coins", 0);
        Run("tap ButtonSet1 (7)");
        Assert.Equal(0, Pref("Coins"));
    }
}

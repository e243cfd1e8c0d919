// Does Unity's part: loads the scenes, runs frames, and turns typed commands into button clicks.
// After each command, it prints the active objects and the state the scripts set.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Command and the scene builders share the galery and canvas statics: Menu fills them, and the
/// open, close, tap and buy commands call that gallery, so Main runs "menu" before it reads any
/// input. Each command rebuilds a scene with Engine.Load, advances it with Engine.Frame, or calls
/// one script method directly. Every known command then prints the active objects. Level leaves
/// both statics as Menu set them.
/// </summary>
public static class Program
{
    static GaleryUnlock galery;
    static GameObject canvas;

    public static void Main()
    {
        Command("menu");
        for (string line; (line = Console.ReadLine()) != null;) Command(line);
    }

    public static void Command(string line)
    {
        Console.WriteLine("> " + line);
        // Splitting at most once keeps the spaces inside the argument, so "tap ButtonSet1 (2)"
        // gives "ButtonSet1 (2)"; a one-word line gives that word itself.
        string arg = line.Split(' ', 2).Last();
        try
        {
            switch (line.Split(' ')[0])
            {
                case "menu": Engine.Load(Menu); break;
                case "level": Engine.Load(Level); break;
                case "open": galery.AfficheCanvasGalery(canvas); break;
                case "close": galery.CacheCanvasGalery(canvas); break;
                case "tap": galery.CheckImageAndShow(GameObject.Find(arg)); break;
                case "buy": galery.AchatValidation(); break;
                case "camera": Camera.main.transform.position = new Vector3(float.Parse(arg), 0, 0); break;
                case "frames": for (int i = int.Parse(arg); i > 0; i--) Engine.Frame(); break;
                // An unknown command returns early, so no object list follows it.
                default: Console.WriteLine("unknown command"); return;
            }
        }
        catch (Exception e)
        {
            // A failed Parse, a null lookup or an exception from a script method ends only this
            // command, and the listing below still runs.
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
        // Each active object prints its name and position, and "hidden" when its x scale is 0. One
        // fragment per component follows: Text and TextMesh show their text, Image its sprite and
        // tint, an Animator its state once set, and any other Behaviour + or - for enabled.
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
            Console.WriteLine("  " + o.name + " " + o.transform.position + (o.transform.localScale.x == 0 ? " hidden" : "")
                + string.Concat(o.GetComponents<Component>().Select(c => c switch
                {
                    Text t => " \"" + t.text + "\"",
                    TextMesh m => " \"" + m.text + "\"",
                    Image i => " " + i.sprite?.name + " " + i.color,
                    Animator { state: { } s } => " " + s,
                    Behaviour b => (b.enabled ? " +" : " -") + b.GetType().Name,
                    _ => ""
                })));
    }

    /// <summary>
    /// The GameObject constructor already adds a Transform, so Make&lt;Transform&gt; returns that
    /// one instead of adding a second.
    /// </summary>
    static T Make<T>(string name, GameObject parent = null) where T : Component, new()
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        return o.GetComponent<T>() ?? o.AddComponent<T>();
    }

    static void Menu()
    {
        Make<Renderer>("Angel_Anim");
        Make<TextMesh>("InfoCoins");
        Make<Transform>("high_score");
        Make<MenuScript>("Menu");
        foreach (string info in new[] { "Score", "Gold" })
            Make<Text>(info + "Label").gameObject.AddComponent<ScoreInfo>().WhatInfo = info;
        Make<SoundEffectsHelper>("Sounds").jumpSound = new AudioClip { name = "jump" };
        galery = Make<GaleryUnlock>("Galery");
        canvas = Make<Transform>("CanvasGalery").gameObject;
        Make<Transform>("ButtonUnlock", canvas);
        Make<Text>("NeedGoldInfo", canvas);
        galery.ImageRenduEnd = Make<Image>("ImageRenduEnd", canvas).gameObject;
        // Eight buttons are named "ButtonSet1", then "ButtonSet1 (1)" to "(7)", and each is priced
        // 100 + 20n in its Text child, so "(2)" costs 140 and "(7)" costs 240; their pictures
        // start in this dark grey tint.
        for (int n = 0; n < 8; n++)
        {
            GameObject button = Make<ClassImageGalerie>(n == 0 ? "ButtonSet1" : "ButtonSet1 (" + n + ")", canvas).gameObject;
            Image image = Make<Image>("Image", button);
            image.sprite = new Sprite { name = "picture" + n };
            image.color = new Color(0.2f, 0.2f, 0.2f, 1);
            Make<Text>("Text", button).text = "" + (100 + 20 * n);
        }
    }

    static void Level()
    {
        Make<Camera>("Main Camera");
        Make<SoundEffectsHelper>("Sounds").enemyShotSound = new AudioClip { name = "enemy_shot" };
        var shot = Make<MoveScript>("Shot");
        shot.speed = new Vector2(10, 0);
        Engine.objects.Remove(shot.gameObject); // a prefab is an asset, not in the scene
        GameObject enemy = Make<Renderer>("Enemy").gameObject;
        // At x = 18 the enemy lies outside IsVisibleFrom's half width of 5 × 16/9 ≈ 8.9 around a
        // camera at 0, but inside it once "camera 10" leaves a gap of 8.
        enemy.transform.position = new Vector3(18, 0, 0);
        enemy.AddComponent<Collider2D>();
        enemy.AddComponent<Animator>();
        enemy.AddComponent<MoveScript>();
        enemy.AddComponent<EnemyScript>();
        enemy.AddComponent<WeaponScript>().shotPrefab = shot.gameObject;
    }
}

/*
 * Fills this object's Text once at start with the saved high score or coin count, chosen by
 * WhatInfo; any other value leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreInfo : MonoBehaviour {
    public string WhatInfo;
    Text text;
    // Use this for initialization
    void Start ()
    {
        if(WhatInfo== "Score")
        {
            int highscore = PlayerPrefs.GetInt("highscore", 0);
            text = GetComponent<Text>();
            text.text = "highScore : "+highscore;
        }
        if (WhatInfo == "Gold")
        {
            int Coins = PlayerPrefs.GetInt("Coins", 0);
            text = GetComponent<Text>();
            text.text = ": " + Coins ;
        }
    }
}

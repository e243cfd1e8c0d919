/*
 * When "Angel_Anim" is in the scene, sets its material to white, on first launch stores 0 coins,
 * then writes the stored coin count into the "InfoCoins" TextMesh.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

    GameObject textoHIGH;
   GameObject TextoCoin;
public int COINS;
    public UnityEngine.UI.Text largeAlphabetHighlighter;
    void Start()
    {
        
        Debug.Log("ANGEL SECT"+PlayerPrefs.GetInt("angel", 0));

        if (GameObject.Find("Angel_Anim") != null)
        {
            GameObject p = GameObject.Find("Angel_Anim");

            p.GetComponent<Renderer>().material.color = Color.white;
            
            // A missing "FirstLaunch" key reads as 0, so this block runs only until the flag has
            // been saved as 1.
            if (PlayerPrefs.GetInt("FirstLaunch", 0) == 0)
        
            {
                PlayerPrefs.SetInt("FirstLaunch", 1);
                PlayerPrefs.SetInt("Coins", 0);
            }

            textoHIGH = GameObject.Find("high_score");

            TextoCoin = GameObject.Find("InfoCoins");
            COINS = PlayerPrefs.GetInt("Coins", 0);
            TextoCoin.GetComponent<TextMesh>().text = "Coins:"+COINS;
        }

    }
}

using UnityEngine;

public static class BoutonAngel
{
    // Adds ajout to the coins, saves them when sauvegarde is 1, and shows them on InfoCoins.
    public static void maj_coin(int ajout, int sauvegarde)
    {
        int Coins = PlayerPrefs.GetInt("Coins", 0) + ajout;
        if (sauvegarde == 1)
        {
            PlayerPrefs.SetInt("Coins", Coins);
        }
        GameObject.Find("InfoCoins").GetComponent<TextMesh>().text = "Coins:" + Coins;
    }
}

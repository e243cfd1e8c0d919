/*
 * Drives a gallery screen where choosing an entry previews its image and buying unlocks it with
 * stored coins. An entry counts as unlocked when the PlayerPrefs integer named after its button is
 * nonzero. CheckImageAndShow must run before AchatValidation, because it sets CurrentSelection,
 * which the purchase reads. The coin total is changed and refreshed through BoutonAngel.maj_coin,
 * and the shared "Coins" key is read directly to check the balance.
 */
using UnityEngine;
using UnityEngine.UI;
public class GaleryUnlock : MonoBehaviour
{
    public  GameObject ImageRenduEnd;
    public GameObject CurrentSelection;
    public int Countage;
	// Use this for initialization
	void Start ()
	{
   GameObject.Find("ButtonUnlock").transform.localScale =new Vector3(0,0,0);
        // Runs on every Start, so the "ButtonSet1" entry is locked again each time this screen
        // loads.
        PlayerPrefs.SetInt("ButtonSet1",0);
	    CacheCanvasGalery(GameObject.Find("CanvasGalery"));
	}
    public void CheckImageAndShow(GameObject Obj)
    {
        if (Obj.name== "ButtonSet1 (7)")
        {
            Countage++;
            Debug.Log(Obj.name + " Count " + Countage);
            // Uses an exact match, so the bonus is checked only on the 20th pick of that entry and
            // never again while Countage keeps growing. With Coins at 0 it then calls maj_coin
            // with +301.
            if (Countage == 20)
            {
                int Coins = PlayerPrefs.GetInt("Coins", 0);
                if (Coins == 0)
                {
                    BoutonAngel.maj_coin(+301, 1);
                }
            }
        }
        BoutonAngel.maj_coin(0, 0);
        GameObject.Find("NeedGoldInfo").GetComponent<Text>().text = string.Empty;
        SoundEffectsHelper.Instance.MakeJumpSound();
        CurrentSelection = Obj;
        GameObject.Find("ButtonUnlock").transform.localScale = new Vector3(1, 1, 1);
        // GetInt returns 0 for a missing key as well, so entries that were never bought also take
        // this locked branch, which keeps the button's own tint and leaves the unlock button
        // showing.
        if (PlayerPrefs.GetInt(Obj.name) == 0)
        {
            ImageRenduEnd.GetComponent<Image>().sprite = GameObject.Find(Obj.name).transform.Find("Image").GetComponent<Image>().sprite;
            ImageRenduEnd.GetComponent<Image>().color = GameObject.Find(Obj.name).transform.Find("Image").GetComponent<Image>().color;
        }
        else
        {
            ImageRenduEnd.GetComponent<Image>().sprite = GameObject.Find(Obj.name).transform.Find("Image").GetComponent<Image>().sprite;
            GameObject.Find("ButtonUnlock").transform.localScale = new Vector3(0, 0, 0);
            ImageRenduEnd.GetComponent<Image>().color = Color.white;
        }
    }
    public void AchatValidation()
    {
        SoundEffectsHelper.Instance.MakeJumpSound();
        ClassImageGalerie Scr = CurrentSelection.GetComponent<ClassImageGalerie>();
        // The price comes from the entry's child "Text" label; int.Parse throws if that label is
        // not a whole number.
        int price = int.Parse(CurrentSelection.transform.Find("Text").GetComponent<Text>().text);
        int Coins = PlayerPrefs.GetInt("Coins", 0);
        Debug.Log("PRIX "+price);
        // Uses >=, so an exact balance is enough: with 50 coins and price 50, the purchase goes
        // through.
        if (Coins >= price)
        {
            BoutonAngel.maj_coin(-price, 1);
            PlayerPrefs.SetInt(CurrentSelection.name, 1);
            GameObject.Find("ButtonUnlock").transform.localScale = new Vector3(0, 0, 0);
            Scr.updateColor();
            ImageRenduEnd.GetComponent<Image>().sprite = GameObject.Find(Scr.name).transform.Find("Image").GetComponent<Image>().sprite;
            ImageRenduEnd.GetComponent<Image>().color = Color.white;
        }
        else
        {
            GameObject.Find("NeedGoldInfo").GetComponent<Text>().text = "Need Gold";
        }
                
    }
    public void CacheCanvasGalery(GameObject obj)
    {
        Debug.Log("Cache Fenetre"+obj.name);
        obj.SetActive(false);
        BoutonAngel.maj_coin(0,0);
    }
    public void AfficheCanvasGalery(GameObject obj)
    {
        Debug.Log("affiche Fenetre" + obj.name);
        obj.SetActive(true);
        BoutonAngel.maj_coin(0, 0);
    }
}

using UnityEngine;
using UnityEngine.UI;

// A gallery picture button: its name is its PlayerPrefs key, and 1 there means bought.
public class ClassImageGalerie : MonoBehaviour
{
    public void updateColor()
    {
        if (PlayerPrefs.GetInt(name) == 1)
        {
            transform.Find("Image").GetComponent<Image>().color = Color.white;
        }
    }
}

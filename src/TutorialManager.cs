/*
 * Steps through tutorial pages, pairing _image sprites with _string texts on this object's Image
 * and _text. StartOver shows page 0 and each NextImageButton call shows the next page, with a
 * click when sound is enabled. After the last page it hides parent. When the static firstTime flag
 * is set, it also sets GameManager.firstTimePlay to 1 and calls GameManager.TutorialPlayNow.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialManager : MonoBehaviour
{
    public static bool firstTime;
    public GameObject parent;
    public Sprite[] _image;
    public Text _text;
    public string[] _string;
    int nextImage;

    public GameObject sounds;
    public AudioClip buttonPressed;


    // Use this for initialization
    void Start ()
    {
        StartOver();
    }

    public void StartOver()
    {
        // The strings are used as set in the scene; nothing here fills them from localization.
        nextImage = 0;
        _text.text = _string[0];
        GetComponent<Image>().sprite = _image[0];

        if (PlayerPrefs.GetInt("LangugeSave") >= 6)
        {
            _text.GetComponent<Text>().text = ArabicSupport.ArabicFixer.Fix(_text.GetComponent<Text>().text, true, false);
        }
            
    }

    public void NextImageButton()
    {
        nextImage += 1;
        // With three sprites, the third press takes nextImage to 3 and closes the tutorial.
        // _string needs at least as many entries as _image.
        if(nextImage >= _image.Length)
        {
            if (firstTime == true)
            {
                parent.SetActive(false);
                // firstTime is not cleared here.
                GameManager.firstTimePlay = 1;
                GameManager.TutorialPlayNow();
            }
            else
            {
                parent.SetActive(false);
            }
        }
        else
        {
            GetComponent<Image>().sprite = _image[nextImage];

            if (GameManager.enabeldSound == true)
            {
                sounds.GetComponent<AudioSource>().PlayOneShot(buttonPressed);
            }
             
            _text.text = _string[nextImage];

            if (PlayerPrefs.GetInt("LangugeSave") >= 6)
            {
                _text.GetComponent<Text>().text = ArabicSupport.ArabicFixer.Fix(_text.GetComponent<Text>().text, true, false);
            }
        }
        
    }
}

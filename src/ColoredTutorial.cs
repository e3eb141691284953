/*
 * Runs the coloured mode's guide: Start finds the _GM object and calls StartOver, which loads both
 * texts from localization and shows page 0. Each NextImageButton call moves nextImage forward,
 * swapping sprite and text and playing the button clip when sound is on. Past the last image it
 * calls GameManager.ColeredButton and hides parent. When the saved LangugeSave value is 6 or more,
 * the shown text is reshaped by ArabicFixer.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The coloured mode's tutorial: two images with their texts; after the last one the coloured
/// round starts.
/// </summary>
public class ColoredTutorial : MonoBehaviour
{
    public GameObject parent;
    GameObject _gm;
    public Sprite[] _image;
    public Text _text;
    public string[] _string;
    int nextImage;

    public GameObject sounds;
    public AudioClip buttonPressed;


    void Start ()
    {
        _gm = GameObject.Find("_GM");
        StartOver();
    }

    public void StartOver()
    {
        _string[0] = localization.colored_1;
        _string[1] = localization.colored_2;
        nextImage = 0;
        _text.text = _string[0];
        GetComponent<Image>().sprite = _image[0];

        // StartOver resets the guide to page 0, so calling it again replays the guide from the
        // start.
        if (PlayerPrefs.GetInt("LangugeSave") >= 6)
        {
            _text.GetComponent<Text>().text = ArabicSupport.ArabicFixer.Fix(_text.GetComponent<Text>().text, true, false);
        }
    }

    public void NextImageButton()
    {
        nextImage += 1;
        // With two images, the first tap shows page 1 and the second makes nextImage 2, which ends
        // the guide. _string is indexed by the same counter, so it needs at least as many entries
        // as _image.
        if (nextImage >= _image.Length)
        {
            _gm.GetComponent<GameManager>().ColeredButton();
            parent.SetActive(false);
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

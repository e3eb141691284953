using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

/// <summary>
/// Right-to-left label: localization sets text, then ShowText puts it, reshaped for display, into
/// the Text on the same object.
/// </summary>
public class FixArabic : MonoBehaviour
{
    public string text;

    public void ShowText()
    {
        GetComponent<Text>().text = ArabicFixer.Fix(text, true, false);
    }
}

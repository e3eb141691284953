using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A line of the modes menu that steps its colour through the four GameManager colours.
/// </summary>
public class ChangeLinesColor : MonoBehaviour
{
    GameObject _gm;
    public float spawnTime = 0.1f;

    public void StartCahnge()
    {
        _gm = GameObject.Find("_GM");
        StartCoroutine("ColorAnimation");
    }

    /// <summary>
    /// Steps through the first four GameManager colors, spawnTime apart, then starts over.
    /// </summary>
    IEnumerator ColorAnimation()
    {
        if (_gm != null)
        {
            yield return new WaitForSeconds(spawnTime);
            GetComponent<Image>().color = _gm.GetComponent<GameManager>().colors[0];

            yield return new WaitForSeconds(spawnTime);
            GetComponent<Image>().color = _gm.GetComponent<GameManager>().colors[1];

            yield return new WaitForSeconds(spawnTime);
            GetComponent<Image>().color = _gm.GetComponent<GameManager>().colors[2];

            yield return new WaitForSeconds(spawnTime);
            GetComponent<Image>().color = _gm.GetComponent<GameManager>().colors[3];

            yield return new WaitForSeconds(spawnTime);
            StartCoroutine("ColorAnimation");
        }
    }
}

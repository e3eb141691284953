/*
 * Cycles this particle system's start color through the first four entries of GameManager.colors,
 * one step every spawnTime seconds. The loop restarts itself indefinitely and requires an object
 * named _GM; without it, the color never changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoxParticalAnim : MonoBehaviour {

    GameObject _gm;
    public Color[] _color;
    public float spawnTime = 0.1f;
    
	// Use this for initialization
	void Start () 
	{
        // A null result here makes ColorAnimation end immediately.
        _gm = GameObject.Find("_GM");
        StartCoroutine("ColorAnimation");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    /// <summary>
    /// Color and Time Loop For Differenc Color of Partical.
    /// </summary>
    /// <returns></returns>
    IEnumerator ColorAnimation()
    {
        if (_gm != null)
        {
            yield return new WaitForSeconds(spawnTime);
            // GameManager.colors needs at least four entries. With spawnTime 0.1, a full cycle
            // takes five waits, or 0.5 seconds.
            this.GetComponent<ParticleSystem>().startColor = _gm.GetComponent<GameManager>().colors[0];

            yield return new WaitForSeconds(spawnTime);
            this.GetComponent<ParticleSystem>().startColor = _gm.GetComponent<GameManager>().colors[1];

            yield return new WaitForSeconds(spawnTime);
            this.GetComponent<ParticleSystem>().startColor = _gm.GetComponent<GameManager>().colors[2];

            yield return new WaitForSeconds(spawnTime);
            this.GetComponent<ParticleSystem>().startColor = _gm.GetComponent<GameManager>().colors[3];

            yield return new WaitForSeconds(spawnTime);
            // Starts a new run by name after the final wait, so the cycle repeats for as long as
            // _gm is not null.
            StartCoroutine("ColorAnimation");
        }
    }

}

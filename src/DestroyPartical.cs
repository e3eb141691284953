using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyPartical : MonoBehaviour 
{
    public float timer = 0;

	// Use this for initialization
	void Start () 
	{
        //Start Coroutine
        StartCoroutine(DestroyObject());
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    //Destroy Objes After specific TIme.
    IEnumerator DestroyObject()
    {
        // Removes the whole GameObject timer seconds after Start.
        yield return new WaitForSeconds(timer);
        Destroy(this.gameObject);
    }
}

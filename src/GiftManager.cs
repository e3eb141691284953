/*
 * Cycles this object's particle start color through GameManager's first four colors, holding each
 * for a random 0.5 to 1.5 seconds, then starts itself again. GameManager is looked up once by the
 * name _GM; if that is missing, the coroutine ends at once and the color never changes.
 */
using UnityEngine;
using System.Collections;

public class GiftManager : MonoBehaviour {

	public Color[] _color;
	GameObject _gm;


	void Start () {
		_gm = GameObject.Find ("_GM");
		StartCoroutine ("ColorAnimation");	
	}
	

	void Update () {
	
	}


	IEnumerator ColorAnimation (){
		if (_gm != null) {
			yield return new WaitForSeconds (Random.Range (0.5f, 1.5f));
			GetComponent<ParticleSystem> ().startColor = _gm.GetComponent<GameManager> ().colors [0];
			yield return new WaitForSeconds (Random.Range (0.5f, 1.5f));
			GetComponent<ParticleSystem> ().startColor = _gm.GetComponent<GameManager> ().colors [1];
			yield return new WaitForSeconds (Random.Range (0.5f, 1.5f));
			GetComponent<ParticleSystem> ().startColor = _gm.GetComponent<GameManager> ().colors [2];
			yield return new WaitForSeconds (Random.Range (0.5f, 1.5f));
			GetComponent<ParticleSystem> ().startColor = _gm.GetComponent<GameManager> ().colors [3];
			yield return new WaitForSeconds (Random.Range (0.5f, 1.5f));
			StartCoroutine ("ColorAnimation");
		}

	}
}

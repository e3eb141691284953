using UnityEngine;
using CompleteProject;

public class InAppManager : MonoBehaviour {

	void Start (){

	}


	void Update () {
	
	}


	/// <summary>
	/// No pack size is passed, so each handler buys what Purchaser.BuyConsumable buys: the simple
	/// pack.
	/// </summary>
	public void InApp_100Stars (){
		GetComponent<Purchaser> ().BuyConsumable ();
	
	}


	public void InApp_250Stars (){
		GetComponent<Purchaser> ().BuyConsumable ();
	
	}


	public void InApp_500Stars (){
		GetComponent<Purchaser> ().BuyConsumable ();
	
	}

	public void InApp_1000Stars (){
		GetComponent<Purchaser> ().BuyConsumable ();
	
	}





}

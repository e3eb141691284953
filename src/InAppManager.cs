using UnityEngine;
using CompleteProject;

public class InAppManager : MonoBehaviour {

	void Start (){

	}


	void Update () {
	
	}


	/// <summary>
	/// No pack size is passed, so the product bought is whatever Purchaser.BuyConsumable chooses;
	/// the same holds for the other three handlers.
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

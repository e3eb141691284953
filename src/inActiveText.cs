using UnityEngine;

public class inActiveText : MonoBehaviour
{
    float timer = 2;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
            timer = 2;
            gameObject.SetActive(false);
        }
		
	}
}

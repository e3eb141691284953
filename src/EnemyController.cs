using UnityEngine;

public class EnemyController : MonoBehaviour {

    /// <summary>
    /// Static, so one value is shared by every enemy.
    /// </summary>
    public static int enemyID = 0; // store id (1-Red,2-Yellow,3-Violet,4-Blue);

    public Color red;
    public Color yellow;
    public Color violet;
    public Color blue;

    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }

  
}

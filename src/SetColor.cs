using UnityEngine;

public class SetColor : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        GetComponent<SpriteRenderer>().color = GameManager.giftColor;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

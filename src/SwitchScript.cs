/*
 * Holds a read-only color tag and, on ChangeColor, copies this object's sprite tint onto the
 * object named Shield.
 */
using UnityEngine;

public class SwitchScript : MonoBehaviour
{

    public enum ObjectColor
    {
        Red,
        Yellow,
        Violet,
        Blue
    }

    [SerializeField]
    private ObjectColor _colorSwitch;
    public ObjectColor _color { get { return _colorSwitch; } }

    GameObject shield;
    private void Awake()
    {
        // GameObject.Find returns only active objects, so Shield must be active when this object
        // wakes.
        shield = GameObject.Find("Shield");
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void ChangeColor()
    {
        shield.GetComponent<SpriteRenderer>().color = GetComponent<SpriteRenderer>().color;
    }
}

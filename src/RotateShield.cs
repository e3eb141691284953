/*
 * Lets the player drag a switch to rotate it; in gamemode 3, the game area copies the switch's z
 * angle every frame. OnClicked records the offset between the pointer and the switch's facing, and
 * OnDrag keeps that offset.
 */
using UnityEngine;

public class RotateShield : MonoBehaviour 
{
    public GameObject gameArea;
    public GameObject RotateSwitch;
    private float baseAngle;
    private float endedSpeed;
    private float ang;
   
   // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (GameManager.gamemode == 3)
        {
            gameArea.transform.rotation = Quaternion.Euler(0, 0, RotateSwitch.transform.eulerAngles.z);
        }
	}

    public void OnClicked()
    {
        Vector3 dir = Camera.main.WorldToScreenPoint(RotateSwitch.transform.localPosition);
        dir = Input.mousePosition - dir;
        // OnClicked must run before OnDrag. For example, a pointer at 90° and a switch facing 30°
        // give a baseAngle of 60, so moving the pointer to 120° turns the switch to 60°.
        this.baseAngle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        this.baseAngle -= Mathf.Atan2(RotateSwitch.transform.right.y, RotateSwitch.transform.right.x) * Mathf.Rad2Deg;
    }

    public void OnDrag()
    {
        Vector3 dir = Camera.main.WorldToScreenPoint(RotateSwitch.transform.localPosition);
        dir = Input.mousePosition - dir;
        this.ang = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg - this.baseAngle;
        RotateSwitch.transform.rotation = Quaternion.AngleAxis(this.ang, Vector3.forward);
    }
}

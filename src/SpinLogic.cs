/*
 * Lets the player rotate this object about the z axis by dragging it with the mouse, keeping the
 * offset between pointer and facing from the moment of the click.
 */
using UnityEngine;

public class SpinLogic : MonoBehaviour
{
    private float baseAngle;

    void OnMouseDown()
    {
        Vector3 diff = Camera.main.WorldToScreenPoint(transform.position);
        diff = Input.mousePosition - diff;
        baseAngle = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
        // baseAngle is the pointer angle minus the facing. A click at 90° on an object facing 30°
        // gives 60, so a later pointer at 120° rotates the object to 60°.
        baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
    }

    void OnMouseDrag()
    {
        Vector3 diff = Camera.main.WorldToScreenPoint(transform.position);
        diff = Input.mousePosition - diff;
        float currentAngle = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg - baseAngle;
        transform.rotation = Quaternion.AngleAxis(currentAngle, Vector3.forward);
    }
}

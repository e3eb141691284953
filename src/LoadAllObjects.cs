/*
 * Hides every GameObject in the inspector array when this starts.
 */
using UnityEngine;

public class LoadAllObjects : MonoBehaviour
{
    public GameObject[] objects;
    void Start()
    {
        foreach(GameObject obj in objects)
        {
            obj.SetActive(false);
        }
    }
}

/*
 * Clicking this object's collider sets every GameObject in objects active or inactive, according
 * to value.
 */
using UnityEngine;

public class ActivateDesactivateObject : MonoBehaviour {

    public GameObject[] objects;
    public bool value;

    void OnMouseUpAsButton()
    {
        foreach(GameObject o in objects)
        {
            o.SetActive(value);
        }
    }
}

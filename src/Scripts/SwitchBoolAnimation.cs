/*
 * Toggles a named Animator bool, either on click when callOnClick is set or through a direct SBA
 * call.
 */
using UnityEngine;

public class SwitchBoolAnimation : MonoBehaviour {

    public Animator target;
    public string boolName;

    public bool callOnClick;

    void OnMouseUpAsButton()
    {
        if (callOnClick)
        {
            SBA();
        }
    }
    public void SBA()
    {
        if (target)
        {
            target.SetBool(boolName, !target.GetBool(boolName));
        }
    }
}

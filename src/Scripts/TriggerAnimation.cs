using UnityEngine;

public class TriggerAnimation : MonoBehaviour 
{

	public Animator target;
	public string triggerName;

	public bool callOnClick;



	/// <summary>
	/// Fires on mouse press rather than on a click release, unlike SwitchBoolAnimation.
	/// </summary>
	void OnMouseDown()
	{
        if(callOnClick)
        {
            TA();
        }
	}
    /// <summary>
    /// Sets the named trigger; does nothing if no Animator is assigned.
    /// </summary>
    public void TA()
    {
        if (target)
        {
            target.SetTrigger(triggerName);
        }
    }

}

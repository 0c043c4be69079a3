/*
 * Two-state button for a three-press code puzzle: pressing shows the renderer's other state and
 * plays a shared sound, releasing restores it. A release on the button appends its index to a
 * static history shared by all instances. When the last three presses are 4, 2, 3 in order, the
 * switchObjects action runs.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider2D))]
public class ButtonTwoStates : MonoBehaviour
{
  public int index;
public SwitchObjects switchObjects;
    private static List<int> lastFourMovements;
	private static int[] rpta;
	AudioSource sound;

    public bool isTrue;
    public bool evaluate;
    public int val; 

    void Start()
    {
        renderer.enabled = isTrue;
        sound = GameObject.Find("ButtonAudio").GetComponent<AudioSource>();
        lastFourMovements = new List<int>();
        rpta = new int[]{ 4, 2, 3};
    }

    void OnMouseDown()
    {
        renderer.enabled = !isTrue;
        sound.Play();
    }
   void OnMouseUp()
    {
        val = 1;
        renderer.enabled = isTrue;
    }

    void OnMouseUpAsButton()
    {

        // Keeps only the three newest indices. For presses 1, 4, 2, 3 the history ends as [4, 2,
        // 3].
        if (lastFourMovements.Count >= 3)
        {
            lastFourMovements.RemoveAt(0);
        }
        lastFourMovements.Add(index);
        Evaluate();
    }

    void Evaluate()
    {
        if (lastFourMovements.Count == 3)
        {
            for (int i = 0; i < 3; i++)
            {
                // Any mismatch aborts, so the switch runs only on an exact ordered match.
                if (lastFourMovements[i] != rpta[i])
                {
					return;
                }
            }
            switchObjects.SwitchObjectsAction();
        }
     
    }



}

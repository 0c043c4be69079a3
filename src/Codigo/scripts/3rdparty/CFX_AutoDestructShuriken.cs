using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Automatically destroy particle system when it's done emitting.
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
    /// <summary>
    /// If enabled, calls SetActive(false) when done emitting.
    /// Otherwise, calls GameObject.Destroy().
    /// </summary>
    public bool OnlyDeactivate;

    void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
            if (!particleSystem.IsAlive(true))
            {
                if (OnlyDeactivate)
                {
                    #if UNITY_3_5
                    this.gameObject.SetActiveRecursively(false);
                    #else
                    this.gameObject.SetActive(false);
                    #endif
                }
                else
                    GameObject.Destroy(this.gameObject);
                break;
            }
        }
    }
}

/*
 * Holds an inspector reference, mainScene, to a scene Transform and defines no behaviour of its
 * own.
 */
using UnityEngine;

public class Initfb : MonoBehaviour
{
		public Transform mainScene;
	
}

/*
 * Holds an inspector reference, fbLoginScene, to a scene Transform and defines no behaviour of its
 * own.
 */
using UnityEngine;

public class ChangetoFBLoginScene : MonoBehaviour
{
		
		public Transform fbLoginScene;
	
}

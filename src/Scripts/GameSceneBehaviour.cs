/*
 * Marker component for a game scene; it requires AnimateGameSceneTransition.
 */
using UnityEngine;

[RequireComponent(typeof(AnimateGameSceneTransition))]
public class GameSceneBehaviour : MonoBehaviour 
{

}

/*
 * Holds the scene list and current index, and exposes the latest awakened instance through the
 * static Instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameSceneController : MonoBehaviour
{
	public int indexOfFirstScene;
    public List<GameSceneBehaviour> gameScenes;
    public int CurrentScene;
	public static GameSceneController Instance { get; private set; }

	void Awake()
	{
		CurrentScene = indexOfFirstScene;
		Instance = this;
	}
}

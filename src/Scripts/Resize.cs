/*
 * Stretches the object each frame to cover the main orthographic camera's view.
 */
using UnityEngine;

public class Resize : MonoBehaviour
{
	void Update()
	{
		var height = Camera.main.orthographicSize * 2f;
		var width = height * Screen.width / Screen.height;

		transform.localScale = new Vector3 (width,height, 1);
	}
}

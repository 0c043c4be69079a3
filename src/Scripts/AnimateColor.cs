/*
 * Eases the color of an attached sprite or text mesh toward colorTarget each frame, so scene fades
 * change alpha smoothly.
 */
using UnityEngine;

public class AnimateColor : MonoBehaviour 
{

  SpriteRenderer sprite;
  TextMesh mtxtMesh;

	public float tLerp = 10;
  public Color colorTarget = Color.white;

	public bool canBeModified = true;

  void Awake()
  {
    sprite = GetComponent<SpriteRenderer>();
    mtxtMesh = GetComponent<TextMesh>();
  }

  // Update is called once per frame
	void Update () 
	{
    // The Lerp factor tLerp*deltaTime is clamped to 1; at 10 with 0.02s frames each frame closes
    // 20% of the remaining gap.
    if(sprite)
	  sprite.color = Color.Lerp(sprite.color, colorTarget, tLerp*Time.deltaTime);
    if(mtxtMesh)
    mtxtMesh. color = Color.Lerp(mtxtMesh.color, colorTarget, tLerp * Time.deltaTime);
	}
}

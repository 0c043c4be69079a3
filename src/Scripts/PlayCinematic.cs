/*
 * Plays a cutaway through a fading sprite. It fades the sprite to opaque, moves the current
 * scene's grandparent away to (10,10,10) and the shown scene's grandparent to the origin, then
 * fades back out. After waitTime it repeats the fade to swap the scenes back, then hides the
 * sprite. Each wait polls the SpriteRenderer alpha once per frame, so AnimateColor must move it
 * toward colorTarget.
 */
using UnityEngine;
using System.Collections;

public class PlayCinematic : MonoBehaviour 
{
  public AnimateColor blackSprite;
  public Transform showScene;
  public Transform actualScene;

  public float waitTime;

  public void Play()
  {
    StartCoroutine("IEPlay");
  }

  IEnumerator IEPlay()
  {
    yield return StartCoroutine("WaitForBlackSprite");
   
  }


  //(1,1,1,0) -> (1,1,1,1) --> move scenes ---> (1,1,1,1) -> (1,1,1,0)
  IEnumerator WaitForBlackSprite()
  {
    blackSprite.gameObject.SetActive(true);
    // A huge tLerp with a transparent target makes the sprite start clear; the one-frame yield
    // lets that apply before the slower fade to opaque begins.
    blackSprite.tLerp = 100000;
    blackSprite.colorTarget = new Color(1,1,1,0);
    yield return null;
    blackSprite.tLerp = 10;
    blackSprite.colorTarget = new Color(1,1,1,1);

    SpriteRenderer sR = blackSprite.GetComponent<SpriteRenderer>();
    do
    {
      yield return null;
    } while(sR.color.a < 0.99f);
	Debug.Log("OA");
    actualScene.parent.parent.localPosition = new Vector3(10,10,10);
    showScene.parent.parent.localPosition = Vector3.zero;
    blackSprite.colorTarget = new Color(1,1,1,0);
    do
    {
      yield return null;
    } while(sR.color.a > 0.01f);
    yield return new WaitForSeconds(waitTime);

    blackSprite.colorTarget = new Color(1, 1, 1, 1);
    sR = blackSprite.GetComponent<SpriteRenderer>();
    do
    {
      yield return null;
    } while (sR.color.a < 0.99f);
    showScene.parent.parent.localPosition = new Vector3(10, 10, 10);
    actualScene.parent.parent.localPosition = Vector3.zero;
    blackSprite.colorTarget = new Color(1, 1, 1, 0);
    do
    {
      yield return null;
    } while (sR.color.a > 0.01f);
    blackSprite.gameObject.SetActive(false);
  }

}

/*
 * Wraps a game scene in a spawned pivot so it can slide or zoom during a scene change. Awake
 * builds the pivot and subscribes to the direction events of both ChangeToGameScene and
 * changeSceneOnStart. Every scene hears every event, but only the source scene acts. It plays its
 * outgoing clip and the target's incoming clip together and waits for the incoming one. It then
 * raises TransitionFinished with the original trigger as sender, so that trigger can reset both
 * scenes. Scenes outside a transition are parked at a spot chosen by their list index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AnimateGameSceneTransition : MonoBehaviour
{
  Transform AxisAnimatedPrefab;

  Transform myAxis;
  Transform myAnimatedAxis;

  Animation mA;

  GameSceneBehaviour mGSB;

  public enum TransitionModeEnum
  {
    CameraToUp, CameraToDown,
    CameraToLeft, CameraToRight,
    CameraZoomInCurrent, CameraZoomOutNext
  }

  /// <summary>
  /// Raised once per transition with the trigger component as sender; listeners compare the sender
  /// with themselves to find their own transition.
  /// </summary>
  public static event EventHandler<EventArgs> TransitionFinished;


  void Awake()
  {
    mGSB = GetComponent<GameSceneBehaviour>();

    AxisAnimatedPrefab = Resources.Load<Transform>("AxisAnimatedPrefab");
    myAxis = Instantiate(AxisAnimatedPrefab, transform.position, Quaternion.identity) as Transform;
    mA = myAxis.GetComponentInChildren<Animation>();
    // The axis takes this scene's former parent and the scene moves under the axis's first child,
    // giving parent, axis, animated axis, scene; code positions the outer axis, while scale and
    // local position resets act on the inner one.
    myAxis.parent = transform.parent;

    myAnimatedAxis = myAxis.GetChild(0);
    transform.parent = myAnimatedAxis;

    ChangeToGameScene.CameraToDown += OnCameraToDown;
    ChangeToGameScene.CameraToLeft += OnCameraToLeft;
    ChangeToGameScene.CameraToRight += OnCameraToRight;
    ChangeToGameScene.CameraToUp += OnCameraToUp;

    ChangeToGameScene.CameraZoomInCurrent += OnCameraZoomInCurrent;
    ChangeToGameScene.CameraZoomOutNext += OnCameraZoomOutNext;

    // changeSceneOnStart raises events typed with its own args subclass; these handlers still fit
    // because delegate parameters are contravariant.
    changeSceneOnStart.CameraToDown += OnCameraToDown;
    changeSceneOnStart.CameraToLeft += OnCameraToLeft;
    changeSceneOnStart.CameraToRight += OnCameraToRight;
    changeSceneOnStart.CameraToUp += OnCameraToUp;
    changeSceneOnStart.CameraZoomInCurrent += OnCameraZoomInCurrent;
    changeSceneOnStart.CameraZoomOutNext += OnCameraZoomOutNext;
  }

  void OnDestroy()
  {
    ChangeToGameScene.CameraToDown -= OnCameraToDown;
    ChangeToGameScene.CameraToLeft -= OnCameraToLeft;
    ChangeToGameScene.CameraToRight -= OnCameraToRight;
    ChangeToGameScene.CameraToUp -= OnCameraToUp;
    ChangeToGameScene.CameraZoomInCurrent -= OnCameraZoomInCurrent;
    ChangeToGameScene.CameraZoomOutNext -= OnCameraZoomOutNext;

    changeSceneOnStart.CameraToDown -= OnCameraToDown;
    changeSceneOnStart.CameraToLeft -= OnCameraToLeft;
    changeSceneOnStart.CameraToRight -= OnCameraToRight;
    changeSceneOnStart.CameraToUp -= OnCameraToUp;
    changeSceneOnStart.CameraZoomInCurrent -= OnCameraZoomInCurrent;
    changeSceneOnStart.CameraZoomOutNext -= OnCameraZoomOutNext;
  }

  void Start()
  {
    // Every scene is parked first; only the scene at indexOfFirstScene is then moved to its
    // parent's origin.
    SetAxisUnusedPosition();
    if (mGSB == GameSceneController.Instance.gameScenes[GameSceneController.Instance.indexOfFirstScene])
    {
      SetAxisZeroPosition();
    }
  }


  void OnCameraToUp(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    // This filter makes only the source scene run the transition, though every instance receives
    // the event.
    if (e.from == this)
    {
      StartCoroutine(Up(sender, e));
    }
  }

  IEnumerator Up(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    // The outgoing clip starts without waiting and only the incoming one is awaited, so both play
    // together and TransitionFinished fires when the incoming clip ends.
    StartCoroutine(e.from.AnimMoveToDown());
    yield return StartCoroutine(e.to.AnimComeFromUp());
    TransitionFinished(sender, EventArgs.Empty);
  }



  void OnCameraToDown(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    if (e.from == this)
    {
      StartCoroutine(Down(sender, e));
    }
  }

  IEnumerator Down(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    StartCoroutine(e.from.AnimMoveToUp());
    yield return StartCoroutine(e.to.AnimComeFromDown());
    TransitionFinished(sender, EventArgs.Empty);
  }


  void OnCameraToLeft(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    if (e.from == this)
    {
      StartCoroutine(Left(sender, e));
    }
  }

  IEnumerator Left(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    StartCoroutine(e.from.AnimMoveToRight());
    yield return StartCoroutine(e.to.AnimComeFromLeft());
    TransitionFinished(sender, EventArgs.Empty);
  }


  void OnCameraToRight(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    if (e.from == this)
    {
      StartCoroutine(Right(sender, e));
    }
  }

  IEnumerator Right(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    StartCoroutine(e.from.AnimMoveToLeft());
    yield return StartCoroutine(e.to.AnimComeFromRight());
    TransitionFinished(sender, EventArgs.Empty);
  }


  void OnCameraZoomInCurrent(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    if (e.from == this)
    {
      StartCoroutine(ZoomIn(sender, e));
    }
  }

  IEnumerator ZoomIn(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    // The target goes behind and the source in front, because the source fades and zooms over the
    // target.
    e.to.SetLayerSpriteRenderer("Back");
    e.from.SetLayerSpriteRenderer("Front");
    // With tLerp at 100000 the Lerp factor clamps to 1, so AnimateColor sets full opacity on its
    // next Update; the yield gives it that frame before the fade to transparent at rate 8 begins.
    e.from.SetAlpha(1, 100000);

    yield return null;
    e.from.SetAlpha(0, 8);

    e.to.MoveToGameView();
    // The zoom pivot is the trigger's configured axis position or its world position;
    // MoveAxisToPosition moves the pivot while the scene stays where it is.
    if (e.useAxis)
    {
      e.from.MoveAxisToPosition(e.axisPos);
    }
    else
    {
      e.from.MoveAxisToPosition(e.position);
    }
    yield return StartCoroutine(e.from.AnimZoomIn());
    TransitionFinished(sender, EventArgs.Empty);
  }


  void OnCameraZoomOutNext(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    if (e.from == this)
    {
      StartCoroutine(ZoomOut(sender, e));
    }
  }

  IEnumerator ZoomOut(object sender, ChangeToGameScene.ChangeSceneEventArgs e)
  {
    // Mirror of ZoomIn: the incoming scene is put in front, made transparent at once, then faded
    // in at rate 5 while it zooms around the pivot.
    e.to.SetLayerSpriteRenderer("Front");
    e.from.SetLayerSpriteRenderer("Back");
    e.to.SetAlpha(0, 100000);

    yield return null;
    e.to.SetAlpha(1, 5);

    e.to.MoveToGameView();
    if (e.useAxis)
    {
      e.to.MoveAxisToPosition(e.axisPos);
    }
    else
    {
      e.to.MoveAxisToPosition(e.position);
    }
    yield return StartCoroutine(e.to.AnimZoomOut());
    TransitionFinished(sender, EventArgs.Empty);
  }


  IEnumerator PlayAnimation(string anim)
  {    
    // StopAll halts any clip still running on this Animation before the new one starts.
    mA.Play(anim, PlayMode.StopAll);

    // The do-while yields at least one frame before checking isPlaying, then polls once per frame
    // until the clip ends.
    do
    {
      yield return null;
    }while(mA.isPlaying);
    mA.Stop();

  }





  IEnumerator AnimMoveToRight()
  {
    // Each slide first puts the outer axis at its parent's origin, so the clip starts from there.
    SetAxisZeroPosition();
    yield return StartCoroutine(PlayAnimation("MoveToRight"));
  }


  IEnumerator AnimMoveToLeft()
  {
    SetAxisZeroPosition();
    yield return StartCoroutine(PlayAnimation("MoveToLeft"));
  }

  IEnumerator AnimMoveToUp()
  {
    SetAxisZeroPosition();
    yield return StartCoroutine(PlayAnimation("MoveToUp"));
  }
  IEnumerator AnimMoveToDown()
  {
    SetAxisZeroPosition();
    yield return StartCoroutine(PlayAnimation("MoveToDown"));
  }

  /// <summary>
  /// Zoom clips skip the zeroing, so the pivot set by MoveAxisToPosition stays in effect.
  /// </summary>
  IEnumerator AnimZoomIn()
  {
    yield return StartCoroutine(PlayAnimation("ZoomIn"));
  }
  IEnumerator AnimZoomOut()
  {
    yield return StartCoroutine(PlayAnimation("ZoomOut"));
  }
  IEnumerator AnimComeFromUp()
  {
    SetAxisZeroPosition();
    yield return StartCoroutine(PlayAnimation("ComeFromUp"));
  }
  IEnumerator AnimComeFromDown()
  {
    SetAxisZeroPosition();
    yield return StartCoroutine(PlayAnimation("ComeFromDown"));
  }
  IEnumerator AnimComeFromRight()
  {
    SetAxisZeroPosition();

    yield return StartCoroutine(PlayAnimation("ComeFromRight"));
  }
  IEnumerator AnimComeFromLeft()
  {
    SetAxisZeroPosition();

    yield return StartCoroutine(PlayAnimation("ComeFromLeft"));
  }

  public void MoveToGameView()
  {
    SetAxisZeroPosition();
  }

  public void MoveToUnused()
  {
    SetAxisUnusedPosition();
  }
  public void MoveAxisToPosition(Vector2 pos)
  {
    // The whole subtree moves with the axis, so the scene's world position is saved and restored;
    // oldpos is a Vector2, so the restored z is 0.
    Vector2 oldpos = transform.position;
    myAxis.position = pos;
    transform.position = oldpos;
  }

  public void SetAnimatedAxisScale(Vector3 scale)
  {
    myAnimatedAxis.localScale = scale;
  }

  public void setAnimatedAxisLocalPosition(Vector2 localPos)
  {
    myAnimatedAxis.localPosition = localPos;
  }

  public void setAnimatedAxisWorldPosition(Vector2 worldPos)
  {
    myAnimatedAxis.position = worldPos;
  }

  public void SetAxisZeroPosition()
  {
    myAxis.localPosition = Vector2.zero;
  }

  public void SetAxisUnusedPosition()
  {
    // Index 2 parks the axis at (-30, 10); a scene missing from the list gets index -1 and (-60,
    // 10).
    int index = GameSceneController.Instance.gameScenes.FindIndex(y => y == mGSB);
    myAxis.localPosition = new Vector2(-50+10* index, 10);
  }

  public void SetCollider2DEnabled(bool enable)
  {
    Collider2D[] colliders = GetComponentsInChildren<Collider2D>();
    foreach (var col in colliders)
    {
      col.enabled = enable;
    }
  }

  public void SetAlpha(float alpha, float tLerp)
  {
    // Inactive children are included, AnimateColor is added where missing so its Update applies
    // the change, and renderers with canBeModified off keep their target; only alpha changes, RGB
    // stays.
    SpriteRenderer[] arrS = GetComponentsInChildren<SpriteRenderer>(true);
    foreach (SpriteRenderer sp in arrS)
    {
      if (sp)
      {
        AnimateColor sc = sp.GetComponent<AnimateColor>();
        if (!sc) sc = sp.gameObject.AddComponent<AnimateColor>();
        if (sc.canBeModified)
        {
          Color c = sc.colorTarget;
          c.a = alpha;
          sc.colorTarget = c;
          sc.tLerp = tLerp;
        }
      }
    }
  }

  public void SetLayerSpriteRenderer(string layer)
  {
    SpriteRenderer[] arrS = GetComponentsInChildren<SpriteRenderer>();
    foreach (SpriteRenderer sp in arrS)
    {
      sp.sortingLayerName = layer;
    }
  }

}

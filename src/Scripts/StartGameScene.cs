/*
 * Does the same work as ChangeToGameScene but starts its transition once in Start instead of on a
 * click. It raises its own static events with its own args type, which AnimateGameSceneTransition
 * also subscribes to. When TransitionFinished arrives with itself as sender, it resets both
 * scenes.
 */
using UnityEngine;
using System;


[RequireComponent(typeof(Collider2D))]
public class changeSceneOnStart : MonoBehaviour
{
  public AnimateGameSceneTransition targetScene;
  public AnimateGameSceneTransition.TransitionModeEnum TransitionMode;

  //these 2 vars are for conic axis behaviour
  public bool useAnimateAxisPosition;
  public Vector2 AnimateAxisPosition;

  AnimateGameSceneTransition mAGST;

  public GameSceneController control;

  /// <summary>
  /// Adds no members; it gives these events their own argument type while keeping every field of
  /// the base args.
  /// </summary>
  public class ChangeSceneEventArgs : ChangeToGameScene.ChangeSceneEventArgs
  {
  }

  public static event EventHandler<ChangeSceneEventArgs> CameraToUp;
  public static event EventHandler<ChangeSceneEventArgs> CameraToDown;
  public static event EventHandler<ChangeSceneEventArgs> CameraToLeft;
  public static event EventHandler<ChangeSceneEventArgs> CameraToRight;
  public static event EventHandler<ChangeSceneEventArgs> CameraZoomInCurrent;
  public static event EventHandler<ChangeSceneEventArgs> CameraZoomOutNext;

  public event EventHandler<EventArgs> ChangeScene;

  void Awake()
  {
    control = GameObject.Find("ScenesContainerPrefab").GetComponent<GameSceneController>();

    mAGST = GetComponentInParent<AnimateGameSceneTransition>();
    // For objects loaded together, subscriptions made in Awake, here and in
    // AnimateGameSceneTransition, are in place before this Start raises a transition.
    AnimateGameSceneTransition.TransitionFinished += AnimationFinished;

    name = "To" + targetScene.name + "From" + mAGST.name;
  }

  void OnDestroy()
  {
    AnimateGameSceneTransition.TransitionFinished -= AnimationFinished;
  }

  void Start()//now called on start
  {
    // Start runs once per component, so this transition starts at most once.
    if (!enabled) return;
    if (ChangeScene != null)
      ChangeScene(this, EventArgs.Empty);

    // The same temporary collider object as in the click trigger, destroyed by AnimationFinished.
    trick = new GameObject("TRUCO");
    trick.AddComponent<BoxCollider2D>();
    trick.transform.localPosition = new Vector3(0, 0, -9);
    trick.transform.localScale = new Vector3(10, 6, 0);


    switch (TransitionMode)
    {
      case AnimateGameSceneTransition.TransitionModeEnum.CameraToUp:
        CallEvent(CameraToUp);
        break;
      case AnimateGameSceneTransition.TransitionModeEnum.CameraToDown:
        CallEvent(CameraToDown);
        break;
      case AnimateGameSceneTransition.TransitionModeEnum.CameraToLeft:
        CallEvent(CameraToLeft);
        break;
      case AnimateGameSceneTransition.TransitionModeEnum.CameraToRight:
        CallEvent(CameraToRight);
        break;
      case AnimateGameSceneTransition.TransitionModeEnum.CameraZoomInCurrent:
        CallEvent(CameraZoomInCurrent);
        break;
      case AnimateGameSceneTransition.TransitionModeEnum.CameraZoomOutNext:
        CallEvent(CameraZoomOutNext);
        break;
    }
    // The target becomes the controller's current scene as soon as the events are raised, not when
    // the animation ends.
    for (int i = 0; i < control.gameScenes.Count; i++)
    {
      if (targetScene.GetComponent<GameSceneBehaviour>() == control.gameScenes[i])
      {
        control.CurrentScene = i;
      }
    }
  }


  void OnDrawGizmosSelected()
  {
    if (useAnimateAxisPosition)
    {
      Gizmos.DrawSphere(AnimateAxisPosition, 0.1f);
    }
  }

  void CallEvent(EventHandler<ChangeSceneEventArgs> ev)
  {

    ChangeSceneEventArgs e = new ChangeSceneEventArgs()
    {
      from = mAGST,
      to = targetScene,
      useAxis = useAnimateAxisPosition,
      axisPos = AnimateAxisPosition,
      position = transform.position
    };
    // With no subscriber for the chosen mode nothing animates, and AnimationFinished never runs
    // for this trigger.
    if (ev != null)
      ev(this, e);
  }


  GameObject trick;

  void AnimationFinished(object sender, EventArgs e)
  {
    // Resets both scenes as the click trigger does: zeroed axes, unit scale, default layers, and
    // the source restored to opacity 1 and parked by index.
    if (sender == this)
    {
      targetScene.SetAxisZeroPosition();
      targetScene.SetAnimatedAxisScale(Vector3.one);
      targetScene.setAnimatedAxisLocalPosition(Vector2.zero);
      targetScene.transform.localPosition = Vector2.zero;
      targetScene.SetLayerSpriteRenderer("Default");

      mAGST.SetAxisZeroPosition();
      mAGST.SetAnimatedAxisScale(Vector3.one);
      mAGST.setAnimatedAxisLocalPosition(Vector2.zero);
      mAGST.transform.localPosition = Vector2.zero;
      mAGST.SetAlpha(1, 10);
      mAGST.MoveToUnused();
      mAGST.SetLayerSpriteRenderer("Default");
      Destroy(trick);
    }
  }

}

/*
 * Build puts the whole scene together in code, and every object goes through Object, which names
 * it, gives it a parent and sets its world position. The animated axis is registered first. That
 * takes it out of the scene, and from then on it can only be reached through Resources.Load. After
 * that come the camera, the inventory, the rooms with their doors, and the two items. Some
 * references cross between objects: the key item that Item returns becomes the cabinet's item, and
 * the code lock and the exit start inactive, each named by a SwitchObjects on another object.
 */
using System.Collections.Generic;
using UnityEngine;

// One small level, built as Unity would load it from the scene file: two rooms joined by doors, the inventory
// with its four slots, a key in the hall that opens the cabinet in the study, and the cabinet's code lock.
public static class Level {
	/// <summary>
	/// Build registers each name on the axis Animation as a 0.5-second clip, so Play accepts these
	/// names and no others.
	/// </summary>
	public static readonly string[] clips = { "MoveToUp", "MoveToDown", "MoveToLeft", "MoveToRight", "ComeFromUp", "ComeFromDown", "ComeFromLeft", "ComeFromRight", "ZoomIn", "ZoomOut" };

	public static void Build () {
		GameObject axis = new GameObject("AxisAnimatedPrefab");
		Animation animation = Object("AnimatedAxis", axis.transform, 0, 0).AddComponent<Animation>();
		foreach (string clip in clips) Host.Clip(animation, clip, 0.5f);
		// Registering marks the axis and its child as an asset and takes them out of the scene.
		// They never wake here and are reached only through Resources.Load with this path.
		Host.Resource("AxisAnimatedPrefab", axis);

		// The camera sits at z -10, in front of the z 0 plane. With orthographic size 5 on a 1000
		// by 600 screen, it shows x from about -8.3 to 8.3 and y from -5 to 5.
		Object("Main Camera", null, 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);

		InventoryBehaviour inventory = Object("Inventory", null, 7, 2).AddComponent<InventoryBehaviour>();
		inventory.itemsPositions = new InventoryItemPosition[4];
		// Each slot sits 0.94 below the one before it, so y is 2, 1.06, 0.12 and -0.82 for slots 1
		// to 4.
		for (int i = 0; i < 4; i++) inventory.itemsPositions[i] = Slot(inventory, i);

		GameSceneController control = Object("ScenesContainerPrefab", null, 0, 0).AddComponent<GameSceneController>();
		// Both rooms sit at the origin under the controller and go into its gameScenes list in the
		// order hall, study.
		AnimateGameSceneTransition hall = Room("Hall", control), study = Room("Study", control);
		// There is one door each way: the hall's door moves the camera right, and the study's door
		// brings it back left.
		Door(hall, study, AnimateGameSceneTransition.TransitionModeEnum.CameraToRight);
		Door(study, hall, AnimateGameSceneTransition.TransitionModeEnum.CameraToLeft);

		// The key is kept to wire up the cabinet, while the lamp is caught like any item but opens
		// nothing in this level.
		ItemBehaviour key = Item("Key", hall, -2, -1);
		Item("Lamp", hall, 2, -1);

		GameObject codeLock = Object("CodeLock", study.transform, 0, 1);
		// The lock stays inactive until something activates it; the only object here that names it
		// is the cabinet's SwitchObjects.
		codeLock.SetActive(false);
		UsedByAnItem cabinet = Object("Cabinet", study.transform, -2, 0).AddComponent<UsedByAnItem>();
		cabinet.item = key;
		cabinet.numberOfUses = 1;
		cabinet.destroyAfterUsed = true;
		cabinet.switches = cabinet.gameObject.AddComponent<SwitchObjects>();
		cabinet.switches.callOnMouse = false;
		cabinet.switches.switchEnabled = new GameObject[] { codeLock };

		GameObject exit = Object("Exit", study.transform, 3, 0);
		exit.SetActive(false);
		IncreaseNumberChecker checker = codeLock.AddComponent<IncreaseNumberChecker>();
		checker.keys = new RepeatValueKey[3];
		for (int i = 0; i < 3; i++) {
			// The digits sit at world x -1, 0 and 1 on the row y 1. Each needs a BoxCollider2D to
			// receive clicks and a TextMesh to show its value.
			IncreaseNumber digit = Object("Digit" + (i + 1), codeLock.transform, i - 1, 1).AddComponent<IncreaseNumber>();
			digit.gameObject.AddComponent<BoxCollider2D>();
			digit.text = digit.gameObject.AddComponent<TextMesh>();
			checker.keys[i] = digit;
		}
		// There is one value per entry of keys, in the same order as Digit1 to Digit3.
		checker.CorrectValue = new float[] { 2, 0, 1 };
		checker.ColorCorrecto = new Color(0, 1, 0);
		checker.ColorIncorrecto = new Color(1, 0, 0);
		checker.IsSwitch = true;
		checker.switchs = codeLock.AddComponent<SwitchObjects>();
		checker.switchs.callOnMouse = false;
		checker.switchs.switchEnabled = new GameObject[] { exit };
	}

	/// <summary>
	/// The position is set in world space after parenting, with z always 0; a null parent leaves
	/// the object at the root.
	/// </summary>
	public static GameObject Object (string name, Transform parent, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	public static InventoryItemPosition Slot (InventoryBehaviour inventory, int i) {
		GameObject slot = Object("Slot" + (i + 1), inventory.transform, 7, 2 - i * 0.94f);
		slot.AddComponent<BoxCollider2D>();
		slot.AddComponent<AudioSource>();
		slot.AddComponent<Animator>();
		slot.AddComponent<AnimateInventoryItem>();
		return slot.AddComponent<InventoryItemPosition>();
	}

	static AnimateGameSceneTransition Room (string name, GameSceneController control) {
		GameObject room = Object(name, control.transform, 0, 0);
		control.gameScenes.Add(room.AddComponent<GameSceneBehaviour>());
		// Nothing here adds AnimateGameSceneTransition, so the room object must have one once
		// GameSceneBehaviour is added. Otherwise Room returns null and Door fails on
		// from.transform.
		return room.GetComponent<AnimateGameSceneTransition>();
	}

	static void Door (AnimateGameSceneTransition from, AnimateGameSceneTransition to, AnimateGameSceneTransition.TransitionModeEnum mode) {
		ChangeToGameScene door = Object("Door", from.transform, 4, 0).AddComponent<ChangeToGameScene>();
		door.targetScene = to;
		door.TransitionMode = mode;
	}

	// the item waits out of view for its catchable to be clicked in the room
	public static ItemBehaviour Item (string name, AnimateGameSceneTransition room, float x, float y) {
		// An x of 20 lies well outside the camera's view, which reaches about 8.3 either side of
		// the origin.
		GameObject go = Object(name + "Item", null, 20, 0);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		go.AddComponent<AudioSource>();
		ItemBehaviour item = go.AddComponent<ItemBehaviour>();
		item.totalUses = 1;
		item.autoDestroy = true;
		item.spriteWhenSelected = new Sprite { name = name + "Selected" };
		// AnimateUsedItem and AnimatePosition are read here, not added, so they must come along
		// with ItemBehaviour. If AnimateUsedItem is missing, the next line throws.
		item.AnimatorUsedItem = go.GetComponent<AnimateUsedItem>();
		item.AnimatorUsedItem.item = item;
		item.AnimatorUsedItem.animatePosition = go.GetComponent<AnimatePosition>();

		GameObject pick = Object(name, room.transform, x, y);
		pick.AddComponent<BoxCollider2D>();
		// The clickable part lives in the room at (x, y) with its own collider, while the item
		// object itself stays off-screen.
		Catchable catchable = pick.AddComponent<Catchable>();
		catchable.itemReference = item;
		catchable.destroyAfterCatched = true;
		return item;
	}
}

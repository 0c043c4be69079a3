/*
 * Checks moving between the level's rooms: a door click, a change made as the level starts and
 * every transition mode each end with the target room at the origin and the room left moved away.
 * A cinematic swaps two scene containers and then swaps them back. Each test rebuilds its world
 * through World, so the controller singleton and the other statics start fresh, and most tests end
 * by asserting that the host logged no errors.
 */
using UnityEngine;
using Xunit;

public class RoomsTests {
	[Fact]
	public void Walk_between_rooms () {
		// World.Level resets the statics, builds the level and runs half a second so the start-up
		// code has finished.
		World.Level();
		GameSceneController control = GameSceneController.Instance;
		AnimateGameSceneTransition hall = control.gameScenes[0].GetComponent<AnimateGameSceneTransition>();
		AnimateGameSceneTransition study = control.gameScenes[1].GetComponent<AnimateGameSceneTransition>();
		ChangeToGameScene door = World.Find("ToStudyFromHall").GetComponent<ChangeToGameScene>();
		// raised records whether the door fires its ChangeScene event.
		bool raised = false;
		door.ChangeScene += (s, e) => raised = true;
		// The study starts off the origin, so the zero check after the click proves that it moved.
		Assert.NotEqual(Vector3.zero, study.transform.position);

		Host.Click(door.gameObject);
		// TRUCO exists while the transition runs, and the test checks that it is gone at the end.
		Assert.True(World.Find("TRUCO"));
		Host.Run(1);

		Assert.True(raised);
		Assert.Equal(1, control.CurrentScene);
		Assert.Equal(Vector3.zero, study.transform.position);
		// The hall ends at (-50, 10, 0), away from the origin where the study now sits.
		Assert.Equal(new Vector3(-50, 10, 0), hall.transform.position);
		Assert.False(World.Find("TRUCO"));
		World.NoErrors();
	}

	[Fact]
	public void Enter_a_room_as_the_level_starts () {
		World.Level(() => {
			// The component is added inside the scene builder, so it exists before the level
			// starts and changes the room with no click.
			changeSceneOnStart start = Level.Object("Start", World.Find("Hall").transform, 0, 0).AddComponent<changeSceneOnStart>();
			start.targetScene = World.Find("Study").GetComponent<AnimateGameSceneTransition>();
			start.TransitionMode = AnimateGameSceneTransition.TransitionModeEnum.CameraZoomInCurrent;
		});
		Host.Run(1);
		Assert.Equal(1, GameSceneController.Instance.CurrentScene);
		Assert.Equal(Vector3.zero, World.Find("Study").transform.position);
		Assert.Equal(new Vector3(-50, 10, 0), World.Find("Hall").transform.position);
		Assert.False(World.Find("TRUCO"));
		World.NoErrors();
	}

	[Fact]
	public void Every_transition_mode_ends_with_the_target_room_in_view () {
		World.Level();
		ChangeToGameScene there = World.Find("ToStudyFromHall").GetComponent<ChangeToGameScene>();
		ChangeToGameScene back = World.Find("ToHallFromStudy").GetComponent<ChangeToGameScene>();
		foreach (AnimateGameSceneTransition.TransitionModeEnum mode in System.Enum.GetValues(typeof(AnimateGameSceneTransition.TransitionModeEnum))) {
			// Both doors share each mode, so every mode is run from hall to study and then back.
			there.TransitionMode = back.TransitionMode = mode;
			foreach (ChangeToGameScene door in new[] { there, back }) {
				Host.Click(door.gameObject);
				Host.Run(1);
				Assert.Equal(Vector3.zero, door.targetScene.transform.position);
				// The room that holds the door, the one just left, must no longer be at the
				// origin.
				Assert.NotEqual(Vector3.zero, door.GetComponentInParent<AnimateGameSceneTransition>().transform.position);
			}
		}
		Assert.False(World.Find("TRUCO"));
		World.NoErrors();
	}

	[Fact]
	public void Cinematic_shows_the_other_scene_and_comes_back () {
		World.New();
		PlayCinematic cinematic = World.Cinematic();
		// World.Cinematic puts the End container at (10, 10, 10) and the Now container at the
		// origin, two levels above each scene.
		Transform now = cinematic.actualScene, end = cinematic.showScene;
		AnimateColor black = cinematic.blackSprite;
		ShowEndOfGame show = World.Add<ShowEndOfGame>("ShowEnd");
		show.cinematic = cinematic;
		show.switchs = show.gameObject.AddComponent<SwitchObjects>();
		show.switchs.callOnMouse = false;
		show.switchs.switchEnabled = new[] { World.Obj("Credits") };
		World.Start();

		World.Click("ShowEnd");
		// Credits starts active, so this shows the switch acted on the click itself, before any
		// wait.
		Assert.False(World.Find("Credits").activeSelf);
		Host.Run(1);
		Assert.True(black.gameObject.activeSelf);
		// After one second, the cinematic's waitTime, the containers have swapped: End is at the
		// origin and Now is at (10, 10, 10).
		Assert.Equal(Vector3.zero, end.parent.parent.localPosition);
		Assert.Equal(new Vector3(10, 10, 10), now.parent.parent.localPosition);
		Host.Run(3);
		// Three seconds later they are swapped back and the black sprite is hidden again.
		Assert.Equal(Vector3.zero, now.parent.parent.localPosition);
		Assert.Equal(new Vector3(10, 10, 10), end.parent.parent.localPosition);
		Assert.False(black.gameObject.activeSelf);
		World.NoErrors();
	}
}

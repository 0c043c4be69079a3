using UnityEngine;
using Xunit;

public class RoomsTests {
	[Fact]
	public void Walk_between_rooms () {
		World.Level();
		GameSceneController control = GameSceneController.Instance;
		AnimateGameSceneTransition hall = control.gameScenes[0].GetComponent<AnimateGameSceneTransition>();
		AnimateGameSceneTransition study = control.gameScenes[1].GetComponent<AnimateGameSceneTransition>();
		ChangeToGameScene door = World.Find("ToStudyFromHall").GetComponent<ChangeToGameScene>();
		bool raised = false;
		door.ChangeScene += (s, e) => raised = true;
		Assert.NotEqual(Vector3.zero, study.transform.position);

		Host.Click(door.gameObject);
		Assert.True(World.Find("TRUCO"));
		Host.Run(1);

		Assert.True(raised);
		Assert.Equal(1, control.CurrentScene);
		Assert.Equal(Vector3.zero, study.transform.position);
		Assert.Equal(new Vector3(-50, 10, 0), hall.transform.position);
		Assert.False(World.Find("TRUCO"));
		World.NoErrors();
	}
}

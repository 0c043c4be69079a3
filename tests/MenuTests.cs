/*
 * Checks the main menu, level loading, saved progress, settings and the web and ad hooks. Tests
 * build objects with World helpers, or register scenes with Host.AddScene and load them. They
 * drive the menus by clicks, Escape or SendMessage, then assert on the objects and on static state
 * such as ScenesController.actualScene, PlayerData.last_level, nivelActual.levelActual and
 * Application.openedURLs. Send calls a message on a named object and runs one frame so its effects
 * land before the next assertion.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests {
	static void Send (string name, string message) {
		World.Find(name).SendMessage(message);
		Host.Frame();
	}

	// a dialog whose Yes and No buttons send the message to their own script, as a prefab
	static Transform Question<T> (string method, System.Action<GameObject> no) where T : MonoBehaviour {
		GameObject dialog = World.Obj("Question");
		Transform buttons = World.Obj("Buttons", 0, 0, dialog.transform).transform;
		foreach (string answer in new[] { "Yes", "No" }) {
			SendMessageOnUpAsButton send = World.Add<SendMessageOnUpAsButton>(answer, 0, 0, buttons);
			// Each button's go is its own object, so the message reaches the T added on the next
			// line.
			send.go = send.gameObject;
			send.method = method;
			send.gameObject.AddComponent<T>();
		}
		// Only the No button's option is set here. Yes keeps T's default, which the tests treat as
		// the confirming answer.
		no(World.Find("No"));
		return Host.Prefab(dialog).transform;
	}

	[Fact]
	public void Main_menu_screens () {
		World.New();
		Camera camera = World.Obj("Camera").AddComponent<Camera>();
		Transform main = World.Obj("Main").transform, levels = World.Obj("Levels").transform, config = World.Obj("Config").transform;
		// Main is node 0 with children 1 and 2, so Levels and Config are screens reached from
		// Main, and Back or Escape returns to it.
		World.Add<LevelHierarchy>("Hierarchy").levels = new List<LevelHierarchy.Node> {
			new LevelHierarchy.Node { level = main, childIndices = new List<int> { 1, 2 } },
			new LevelHierarchy.Node { level = levels, childIndices = new List<int>() },
			new LevelHierarchy.Node { level = config, childIndices = new List<int>() } };
		World.Add<ScenesController>("Scenes");
		World.Add<ChangeScene>("ToLevels", 0, 0, main).spriteTarget = levels;
		World.Add<ChangeScene1>("ToConfig", 0, 0, main).spriteTarget = config;
		World.Add<levelSelectButton>("Select", 0, 0, main);
		BackButton back = World.Add<SpriteRenderer>("Back").gameObject.AddComponent<BackButton>();
		back.anim = back.gameObject.AddComponent<Animator>();
		back.PrincipalScene = main;
		// The Back animator starts in the "idle" state.
		Host.State(back.anim, "idle");
		World.Start();
		Assert.Same(main, ScenesController.actualScene);
		// At start only Main is current, Levels is hidden and Back cannot be clicked.
		Assert.False(levels.gameObject.activeSelf || back.collider2D.enabled);

		World.Click("ToLevels");
		Host.Frame();
		Assert.Same(levels, ScenesController.actualScene);
		Assert.True(back.renderer.enabled);
		// While Levels is shown, the ToConfig collider on the Main screen is disabled.
		Assert.False(World.Find("ToConfig").GetComponent<Collider2D>().enabled);
		World.Click("Back");
		Host.Frame();
		Assert.Same(main, ScenesController.actualScene);

		Send("ToConfig", "Change");
		Assert.Same(config, ScenesController.actualScene);
		Host.KeyUp(KeyCode.Escape);
		Host.Frame();
		Assert.Same(main, ScenesController.actualScene);
		Send("Select", "showLevels");
		// showLevels moves the camera to x 20.
		Assert.Equal(20, camera.transform.position.x);
		World.NoErrors();
	}

	[Fact]
	public void Play_shows_the_loading_bar_until_the_level_is_loaded () {
		World.New();
		GameObject loading = World.Obj("Loading");
		LoadLevel load = loading.AddComponent<LoadLevel>();
		load.LoadingBar = World.Obj("Bar", 0, 0, loading.transform).transform;
		load.tLerpLoadingBar = 10;
		Host.Prefab(loading);
		Host.AddScene("Menu", () => {
			World.Add<PlayButton>("Play").gameObject.AddComponent<LoadGameScene>().loadingTransform = loading;
		});
		Host.AddScene("Level2", () => World.Obj("Hall"));
		Host.LoadScene("Menu");
		PlayerData.last_level = 2;
		Send("Play", "playButton");
		// The bar is checked on the spawned clone, "Loading(Clone)". It is below 1 while the
		// prefab's own bar stays at 1, so loading never changes the prefab.
		Transform bar = World.Find("Loading(Clone)").transform.GetChild(0);
		Assert.InRange(bar.localScale.x, 0, 0.99f);
		Assert.Equal(1, load.LoadingBar.localScale.x);
		Host.Run(0.1f);
		// With last_level 2, Play loads Level2 within a tenth of a second.
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.True(World.Find("Hall"));
		World.NoErrors();
	}

	[Fact]
	public void Progress_through_the_levels () {
		World.New();
		Host.AddScene("Menu", () => {
			World.Add<LoadLevelF>("ToLevel1").level = 1;
			World.Obj("Progress").AddComponent<UpdateLastLevel>().gameObject.AddComponent<DontDestroyOnLoad>();
		});
		Host.AddScene("Level1", () => {
			World.Obj("Finish").AddComponent<updateLevel>().newLevelNumber = 2;
			World.Obj("Current").AddComponent<nivelActual>();
			LoadGameScene restart = World.Add<restartLevel>("Restart").gameObject.AddComponent<LoadGameScene>();
			restart.numLevel = 2;
			World.Add<goMain>("Home");
		});
		Host.AddScene("Intro", () => {
			World.Add<LoadMainMenu>("Skip").mainMenuSceneName = "Menu";
			World.Add<cambiarlevelActual>("Chapter").level = 9;
		});
		Host.LoadScene("Menu");
		GameObject progress = World.Find("Progress");
		World.Click("ToLevel1");
		Host.Run(0.04f);
		Assert.Equal("Level1", Application.loadedLevelName);
		// DontDestroyOnLoad keeps the same Progress object across the scene load.
		Assert.Same(progress, World.Find("Progress"));
		Assert.Equal(2, PlayerData.last_level);
		Assert.Equal(2, nivelActual.levelActual);

		Send("Restart", "mRestartLevel");
		Host.Frame();
		// With numLevel 2, a restart raises last_level from 2 to 3 but leaves 5 as it is.
		Assert.Equal(3, PlayerData.last_level);
		PlayerData.last_level = 5;
		Send("Restart", "mRestartLevel");
		Host.Frame();
		Assert.Equal(5, PlayerData.last_level);
		World.Click("Home");
		Host.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);

		Host.LoadScene("Intro");
		Host.Frame();
		// Loading Intro sets levelActual to 9 and goes on to the Menu in one frame.
		Assert.Equal(9, nivelActual.levelActual);
		Assert.Equal("Menu", Application.loadedLevelName);
		World.NoErrors();
	}

	[Fact]
	public void Level_select_opens_the_levels_reached () {
		World.New();
		PlayerData.last_level = 3;
		SetLevels set = World.Add<SetLevels>("Levels");
		set.buttons = new ActiveButtonLevel[3];
		SelectLevelActivate select = World.Add<SelectLevelActivate>("Pause");
		select.levels = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			GameObject button = select.levels[i] = World.Add<SpriteRenderer>("Level" + (i + 1)).gameObject;
			// ButtonAnimations requires AnimButton and SendMessageOnUpAsButton, so adding it also
			// adds the two components the next lines set up.
			button.AddComponent<ButtonAnimations>();
			button.GetComponent<AnimButton>().target = button.AddComponent<Animator>();
			button.GetComponent<AnimButton>().boolName = "press";
			showConfigMenu screen = World.Add<showConfigMenu>("Screen" + i);
			screen.configMenu = World.Off("Open" + i).transform;
			button.GetComponent<SendMessageOnUpAsButton>().go = screen.gameObject;
			button.GetComponent<SendMessageOnUpAsButton>().method = "ShowCM";
			set.buttons[i] = button.AddComponent<ActiveButtonLevel>();
			set.buttons[i].enabledSprite = new Sprite { name = "open" };
		}
		World.Start();
		Send("Levels", "EnableButtons");
		World.Click("Level2");
		World.Click("Level3");
		Assert.True(World.Find("Open1").activeSelf);
		Assert.True(World.Find("Level2").GetComponent<Animator>().GetBool("press"));
		Assert.Equal("open", World.Find("Level2").GetComponent<SpriteRenderer>().sprite.name);
		// With last_level 3, Level2 opens its screen, animates and gets the enabled sprite. Level3
		// does none of these.
		Assert.False(World.Find("Open2").activeSelf || World.Find("Level3").GetComponent<Animator>().GetBool("press"));
		Assert.Null(World.Find("Level3").GetComponent<SpriteRenderer>().sprite);
		World.NoErrors();
	}

	[Fact]
	public void Sound_on_and_off () {
		World.New();
		AudioSource music = World.Obj("Music").AddComponent<AudioSource>();
		World.Obj("Controller").AddComponent<audioController>();
		soundButton button = World.Add<SpriteRenderer>("Sound").gameObject.AddComponent<soundButton>();
		button.On = new Sprite { name = "on" };
		button.Off = new Sprite { name = "off" };
		World.Start();
		Assert.Equal("on", button.GetComponent<SpriteRenderer>().sprite.name);
		Send("Sound", "ToogleA");
		// Toggling off disables the music source, clears audioController.state and shows the off
		// sprite.
		Assert.False(music.enabled || audioController.state);
		Assert.Equal("off", button.GetComponent<SpriteRenderer>().sprite.name);
		Send("Sound", "ToogleA");
		Assert.True(music.enabled);
		World.NoErrors();
	}

	[Fact]
	public void Reset_the_game () {
		World.New();
		Transform prefab = Question<ResetQuestion>("ResetAction", no => no.GetComponent<ResetQuestion>().optionButton = ResetQuestion.optionEnum.no);
		Host.AddScene("Menu", () => World.Obj("Options").AddComponent<ResetGame>().ResetPrefab = prefab);
		Host.AddScene("Level1", () => World.Obj("Hall"));
		Host.LoadScene("Menu");
		PlayerData.last_level = 4;
		Send("Options", "Reset");
		// The reset dialog is spawned at z -4.
		Assert.Equal(-4, World.Find("Question(Clone)").transform.position.z);
		World.Click("No");
		Host.Frame();
		Assert.False(World.Find("Question(Clone)"));
		// Answering No closes the dialog and keeps the progress.
		Assert.Equal(4, PlayerData.last_level);
		Send("Options", "Reset");
		World.Click("Yes");
		Host.Frame();
		// Answering Yes sets last_level back to 1 and loads Level1.
		Assert.Equal(1, PlayerData.last_level);
		Assert.Equal("Level1", Application.loadedLevelName);
		World.NoErrors();
	}

	[Fact]
	public void Walkthrough_video () {
		World.New();
		ShowWalkthrough show = World.Obj("Help").AddComponent<ShowWalkthrough>();
		show.videoURL = "http://video.example/walkthrough";
		show.QuestionPrefab = Question<videoQuestionButton>("QuestionAction", no => no.GetComponent<videoQuestionButton>().optionButton = videoQuestionButton.optionEnum.no);
		World.Start();
		Send("Help", "Show");
		World.Click("No");
		Host.Frame();
		Assert.False(World.Find("Question(Clone)"));
		// Declining the walkthrough shows no interstitial. Accepting shows one and opens the video
		// URL.
		Assert.Equal(0, AdmobVNTIS_Interstitial.shown);
		Send("Help", "Show");
		World.Click("Yes");
		Assert.Equal(1, AdmobVNTIS_Interstitial.shown);
		Assert.Equal(new[] { show.videoURL }, Application.openedURLs);
		World.NoErrors();
	}

	[Fact]
	public void Page_bridge_links_and_ads () {
		World.New();
		World.Obj("Ads").AddComponent<destroyAppNextAds>();
		CallJSMethodName call = World.Obj("Page").AddComponent<CallJSMethodName>();
		call.methodName = "share";
		call.parameter = "level2";
		World.Add<more>("More").urlX = "http://games.example";
		AdsManager ads = World.Obj("AdsManager").AddComponent<AdsManager>();
		object shownFor = null;
		ads.OnShowAds += (sender, e) => shownFor = sender;
		World.Start();
		string log = World.Log(() => {
			Send("Ads", "destroyAND");
			Send("Page", "CallJSM");
		});
		// The destroyAND line ends with a space. That fits an empty parameter after the method
		// name, as in "UNITY share level2".
		Assert.Contains("UNITY destroyAND ", log);
		Assert.Contains("UNITY share level2", log);
		World.Click("More");
		Assert.Equal(new[] { "http://games.example" }, Application.openedURLs);
		ads.ShowAdInterstitial(call);
		Assert.Equal(1, AdmobVNTIS_Interstitial.shown);
		// ShowAdInterstitial passes its argument on as the sender of OnShowAds.
		Assert.Same(call, shownFor);
		World.NoErrors();
	}
}

using UnityEngine;
using Xunit;

public class PuzzleTests {
	static T Start<T> (T c) {
		Host.Start();
		Host.Frame();
		return c;
	}

	static SwitchObjects Switch (GameObject on, params GameObject[] objects) {
		SwitchObjects s = on.AddComponent<SwitchObjects>();
		s.callOnMouse = false;
		s.switchEnabled = objects;
		return s;
	}

	static FixedTurn Dial (string name, int divisions, Transform parent = null) {
		FixedTurn dial = World.Add<FixedTurn>(name, 0, 0, parent);
		dial.numberOfDivisions = divisions;
		dial.initialDirection = new Vector2(0, 1);
		return dial;
	}

	// drag the dial to point at its position i, counted anticlockwise from up
	static void Turn (FixedTurn dial, int i) {
		double angle = 2 * System.Math.PI * i / dial.numberOfDivisions;
		World.Drag(dial.gameObject, dial.transform.position + new Vector3((float)-System.Math.Sin(angle), (float)System.Math.Cos(angle), 0));
	}

	[Fact]
	public void Dial_safe () {
		CheckClaveCajaFuerte check = null;
		World.Level(() => {
			check = Level.Object("Safe", World.Find("Hall").transform, 0, 0).AddComponent<CheckClaveCajaFuerte>();
			check.perilla = Dial("Dial", 8, check.transform);
			check.CombCorrecta = new System.Collections.Generic.List<int> { 2, 5 };
			check.swicthes = Switch(check.gameObject, World.Obj("Open"));
			check.change = World.Find("Door").GetComponent<ChangeToGameScene>();
			World.Add<StartPosition>("Reset", 0, 0, check.transform).turn = check.perilla;
		});
		Turn(check.perilla, 3);
		Turn(check.perilla, 5);
		Assert.True(World.Find("Open").activeSelf);
		World.Click("Reset");
		Assert.Equal(0, check.perilla.currentPosition);
		Turn(check.perilla, 2);
		Turn(check.perilla, 5);
		Host.Run(1);
		Assert.False(World.Find("Open").activeSelf);
		Assert.Equal(1, GameSceneController.Instance.CurrentScene);
		World.NoErrors();
	}

	[Fact]
	public void Clock () {
		World.New();
		World.Obj("Camera").AddComponent<Camera>();
		CheckClock clock = World.Add<CheckClock>("Clock");
		clock.audio = clock.gameObject.AddComponent<AudioSource>();
		clock.hour = Dial("Hour", 12);
		clock.minute = Dial("Minute", 12);
		clock.switchObjects = Switch(clock.gameObject, World.Obj("Drawer"));
		Start(0);
		Turn(clock.hour, 6);
		Turn(clock.minute, 8);
		Host.Run(0.4f);
		Assert.True(World.Find("Drawer").activeSelf);
		Host.Run(0.2f);
		Assert.False(World.Find("Drawer").activeSelf);
		Assert.Equal(1, clock.audio.plays);
		World.NoErrors();
	}

	[Fact]
	public void Number_lock () {
		World.Level();
		IncreaseNumberChecker checker = World.Find("CodeLock").GetComponent<IncreaseNumberChecker>();
		checker.IsSet = checker.IsChange = true;
		checker.set = World.Add<SetObjects>("Set");
		checker.set.objects = new[] { World.Off("Light") };
		checker.set.value = true;
		checker.change = World.Find("ToStudyFromHall").GetComponent<ChangeToGameScene>();
		checker.gameObject.SetActive(true);
		World.Click("Digit1");
		TextMesh first = World.Find("Digit1").GetComponent<TextMesh>();
		Assert.Equal("1", first.shown);
		Assert.Equal(checker.ColorIncorrecto, first.color);
		World.Click("Digit1");
		World.Click("Digit3");
		Host.Run(1);
		Assert.Equal(checker.ColorCorrecto, first.color);
		Assert.True(World.Find("Exit").activeSelf && World.Find("Light").activeSelf);
		Assert.Equal(1, GameSceneController.Instance.CurrentScene);
		World.NoErrors();
	}

	[Fact]
	public void Letter_lock () {
		World.New();
		IncreaseLetterChecker checker = World.Add<IncreaseLetterChecker>("Exam");
		checker.keys = new RepeatValueKey[2];
		for (int i = 0; i < 2; i++) {
			IncreaseLetter key = World.Add<IncreaseLetter>("Letter" + i);
			key.text = key.gameObject.AddComponent<TextMesh>();
			key.sound = key.gameObject.AddComponent<AudioSource>();
			checker.keys[i] = key;
		}
		checker.CorrectValue = new float[] { 1, 2 };
		checker.ColorCorrecto = new Color(0, 1, 0);
		checker.IsSet = true;
		checker.set = World.Add<SetObjects>("Set");
		checker.set.objects = new[] { World.Off("Result") };
		Start(0);
		World.Click("Letter0");
		Assert.Equal("C", World.Find("Letter0").GetComponent<TextMesh>().shown);
		World.Click("Letter1");
		World.Click("Letter1");
		Assert.Equal("F", World.Find("Letter1").GetComponent<TextMesh>().shown);
		Assert.Equal(checker.ColorCorrecto, World.Find("Letter1").GetComponent<TextMesh>().color);
		Assert.True(World.Find("Result").activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Mirror_sequence () {
		World.New();
		MirrorCheck check = World.Add<MirrorCheck>("Mirror");
		check.animador = check.gameObject.AddComponent<Animator>();
		check.keys = new RepeatValueKey[3];
		for (int i = 0; i < 3; i++) {
			MirrorKey key = World.Add<MirrorKey>("Key" + i);
			key.sound = key.gameObject.AddComponent<AudioSource>();
			key.lenght = 2;
			check.keys[i] = key;
		}
		check.CorrectValue = new float[] { 0, 1, 2, 1, 0 };
		Start(0);
		foreach (int i in new[] { 0, 1, 2, 1, 2 }) World.Click("Key" + i);
		Assert.False(check.animador.GetBool("open"));
		foreach (int i in new[] { 0, 2, 0, 1, 2, 1, 0 }) World.Click("Key" + i);
		Assert.True(check.animador.GetBool("open"));
		World.NoErrors();
	}

	[Fact]
	public void Levers () {
		World.New();
		World.Obj("PalancaAudio").AddComponent<AudioSource>();
		Bomba bomba = World.Add<Bomba>("Bomb");
		bomba.cinematic = World.Cinematic();
		bomba.correctCombination = new System.Collections.Generic.List<int> { 1, 2 };
		bomba.switches = Switch(bomba.gameObject, World.Obj("Boom"));
		bomba.regs = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			Palanca lever = World.Add<Palanca>("Lever" + i, i * 2, 0);
			lever.code = i;
			lever.barra = bomba.regs[i] = World.Obj("Bar" + i);
		}
		Start(0);
		Host.Press(World.Find("Lever0"));
		Assert.True(bomba.regs[0].activeSelf && !bomba.regs[2].activeSelf);
		Host.MoveMouse(World.Find("Lever2"));
		Host.Release();
		Assert.True(World.Find("Boom").activeSelf);

		Host.Press(World.Find("Lever0"));
		Host.MoveMouse(World.Find("Lever1"));
		Host.MoveMouse(World.Find("Lever2"));
		Assert.Equal(2, World.Find("PalancaAudio").GetComponent<AudioSource>().plays);
		Host.Release();
		Assert.True(bomba.regs[1].activeSelf && !bomba.regs[2].activeSelf);
		Assert.False(World.Find("Boom").activeSelf);
		Assert.True(bomba.cinematic.blackSprite.gameObject.activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Sliding_grate () {
		World.New();
		World.Obj("Camera").AddComponent<Camera>();
		PuzzleReja puzzle = World.Add<PuzzleReja>("Grate", 20, 20);
		puzzle.pua = new[] { World.Add<SpriteRenderer>("Spike0", 30, 30), World.Add<SpriteRenderer>("Spike1", 40, 40) };
		puzzle.swich = Switch(puzzle.gameObject, World.Obj("Way"));
		int[,] cells = { { 0, 0 }, { 1, 0 }, { 2, 0 }, { 1, 1 }, { 2, 1 }, { 0, 1 }, { 3, 0 } };
		puzzle.pieces = new reja[7];
		for (int i = 0; i < 7; i++) {
			reja piece = puzzle.pieces[i] = World.Add<reja>("Piece" + i, cells[i, 0] * 1.89f, -cells[i, 1] * 1.13f);
			piece.PosX = cells[i, 0];
			piece.PosY = cells[i, 1];
			piece.check = puzzle;
			piece.abajo = World.Obj("Floor");
			piece.sound = piece.gameObject.AddComponent<AudioSource>();
		}
		Start(0);
		Assert.False(puzzle.pua[0].enabled);
		Assert.True(puzzle.pua[1].enabled);
		World.Drag(World.Find("Piece1"), new Vector3(3, 0, 0));
		World.Drag(World.Find("Piece6"), new Vector3(5.67f, -1, 0));
		Host.Run(1);
		Assert.Equal(1, puzzle.pieces[1].PosX);
		Assert.Equal(1, puzzle.pieces[6].PosY);
		Assert.False(puzzle.pua[1].enabled);
		World.Drag(World.Find("Piece2"), new Vector3(5, 0, 0));
		Host.Run(1);
		Assert.Equal(new Vector3(5.67f, 0, 0), puzzle.pieces[2].transform.position);
		Assert.False(World.Find("Way").activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Turn_the_pieces () {
		verifPuzzle check = null;
		World.Level(() => {
			check = Level.Object("Pieces", null, 0, 0).AddComponent<verifPuzzle>();
			check.change = World.Find("Door").GetComponent<ChangeToGameScene>();
			check.switchObject = Switch(check.gameObject, World.Obj("Solved"));
			check.piece = new[] { World.Add<puzzle_position>("Turn0", 0, 3), World.Add<puzzle_position>("Turn1", 1, 3) };
			foreach (puzzle_position p in check.piece) p.maxValue = 4;
		});
		Assert.NotEqual(0, check.piece[0].currentValue);
		foreach (puzzle_position p in check.piece)
			while (p.currentValue != 0) {
				Host.Click(p.gameObject);
				Host.Run(0.4f);
			}
		Host.Run(1);
		Assert.Equal(Vector3.zero, check.piece[1].transform.eulerAngles);
		Assert.False(World.Find("Solved").activeSelf);
		Assert.Equal(1, GameSceneController.Instance.CurrentScene);
		World.NoErrors();
	}
}

/*
 * Checks the puzzles: dials, locks, levers, sliding pieces and button panels. A test builds a
 * puzzle from components, drives it with clicks, drags, presses held for measured times and frame
 * runs, then checks what it switches, shows, plays or changes. Switch attaches a SwitchObjects
 * that mouse clicks do not trigger, so only the puzzle toggles its objects. Dial makes a FixedTurn
 * that starts pointing up, and Turn drags it to a division. Several tests end by checking that the
 * solved puzzle turned its objects off and moved the player to room 1 through the Door's
 * ChangeToGameScene.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests {
	static SwitchObjects Switch (GameObject on, params GameObject[] objects) {
		SwitchObjects s = on.AddComponent<SwitchObjects>();
		s.callOnMouse = false;
		s.switchEnabled = objects;
		return s;
	}

	static FixedTurn Dial (string name, int divisions, Transform parent = null) {
		FixedTurn dial = World.Add<FixedTurn>(name, 0, 0, parent);
		dial.numberOfDivisions = divisions;
		// The initial direction (0, 1) is "up", which Turn treats as division 0.
		dial.initialDirection = new Vector2(0, 1);
		return dial;
	}

	// drag the dial to point at its position i, counted anticlockwise from up
	static void Turn (FixedTurn dial, int i) {
		// For example, with 8 divisions and i 2 the angle is 2π·2/8 = π/2. The target is position
		// + (-1, 0), left of the dial, a quarter turn anticlockwise from up. With i 0 the target
		// is straight up, matching the initial direction.
		double angle = 2 * System.Math.PI * i / dial.numberOfDivisions;
		// The minus sign on sin makes rising i go anticlockwise.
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
		// 3 then 5 does not match the combination {2, 5}, so Open keeps its starting active state.
		Turn(check.perilla, 3);
		Turn(check.perilla, 5);
		Assert.True(World.Find("Open").activeSelf);
		World.Click("Reset");
		// The Reset object puts the dial back to position 0 before the correct entry.
		Assert.Equal(0, check.perilla.currentPosition);
		Turn(check.perilla, 2);
		Turn(check.perilla, 5);
		// After the right combination, a second of frames lets the switch and the door's room
		// change finish.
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
		World.Start();
		// On 12 divisions, the hour hand at 6 and the minute hand at 8 are the accepted time.
		Turn(clock.hour, 6);
		Turn(clock.minute, 8);
		Host.Run(0.4f);
		Assert.True(World.Find("Drawer").activeSelf);
		Host.Run(0.2f);
		// The drawer is switched between 0.4 and 0.6 seconds after the second turn, and the
		// clock's sound plays once.
		Assert.False(World.Find("Drawer").activeSelf);
		Assert.Equal(1, clock.audio.plays);
		World.NoErrors();
	}

	[Fact]
	public void Number_lock () {
		World.Level();
		IncreaseNumberChecker checker = World.Find("CodeLock").GetComponent<IncreaseNumberChecker>();
		// IsSet and IsChange both on, so solving activates the Set objects and also uses the door.
		checker.IsSet = checker.IsChange = true;
		checker.set = World.Add<SetObjects>("Set");
		checker.set.objects = new[] { World.Off("Light") };
		checker.set.value = true;
		checker.change = World.Find("ToStudyFromHall").GetComponent<ChangeToGameScene>();
		checker.gameObject.SetActive(true);
		World.Click("Digit1");
		TextMesh first = World.Find("Digit1").GetComponent<TextMesh>();
		// One click on Digit1 shows "1" in the incorrect colour. The solving clicks follow: Digit1
		// again and Digit3 once.
		Assert.Equal("1", first.shown);
		Assert.Equal(checker.ColorIncorrecto, first.color);
		World.Click("Digit1");
		World.Click("Digit3");
		Host.Run(1);
		Assert.Equal(checker.ColorCorrecto, first.color);
		// Solving turns the first digit the correct colour and activates Exit and Light.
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
		World.Start();
		World.Click("Letter0");
		// One click on Letter0 shows "C" and two clicks on Letter1 show "F". Letter1 then takes
		// the correct colour, and Result is activated.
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
		World.Start();
		// The first five presses end in a mismatch. The second run's last five presses are 0, 1,
		// 2, 1, 0, so the door opens without any explicit reset after the mistake.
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
		World.Start();
		Host.Press(World.Find("Lever0"));
		Assert.True(bomba.regs[0].activeSelf && !bomba.regs[2].activeSelf);
		// Sliding from Lever0 straight to Lever2 misses the combination {1, 2}, so Boom stays
		// active.
		Host.MoveMouse(World.Find("Lever2"));
		Host.Release();
		Assert.True(World.Find("Boom").activeSelf);

		Host.Press(World.Find("Lever0"));
		Host.MoveMouse(World.Find("Lever1"));
		Host.MoveMouse(World.Find("Lever2"));
		// Moving over Lever1 and then Lever2 plays the lever sound once for each lever passed.
		Assert.Equal(2, World.Find("PalancaAudio").GetComponent<AudioSource>().plays);
		Host.Release();
		Assert.True(bomba.regs[1].activeSelf && !bomba.regs[2].activeSelf);
		Assert.False(World.Find("Boom").activeSelf);
		// The right path leaves Bar1 shown and Bar2 hidden, turns Boom off and shows the
		// cinematic's black sprite.
		Assert.True(bomba.cinematic.blackSprite.gameObject.activeSelf);
		Object.Destroy(bomba.gameObject);
		Host.Frame();
		Host.Press(World.Find("Lever0"));
		// Once the bomb is destroyed, pressing a lever no longer shows its bar.
		Assert.False(bomba.regs[0].activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Sliding_grate () {
		World.New();
		World.Obj("Camera").AddComponent<Camera>();
		PuzzleReja puzzle = World.Add<PuzzleReja>("Grate", 20, 20);
		puzzle.pua = new[] { World.Add<SpriteRenderer>("Spike0", 30, 30), World.Add<SpriteRenderer>("Spike1", 40, 40) };
		puzzle.swich = Switch(puzzle.gameObject, World.Obj("Way"));
		// Pieces sit on a grid of 1.89 units per column and -1.13 per row, so cell (3, 0) is at x
		// 5.67.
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
		World.Start();
		Assert.False(puzzle.pua[0].enabled);
		Assert.True(puzzle.pua[1].enabled);
		World.Drag(World.Find("Piece1"), new Vector3(3, 0, 0));
		// Piece6 at column 3 is dragged to y -1, one row down, and PosY becomes 1. Piece1's drag
		// to x 3 leaves its PosX at 1.
		World.Drag(World.Find("Piece6"), new Vector3(5.67f, -1, 0));
		Host.Run(1);
		Assert.Equal(1, puzzle.pieces[1].PosX);
		Assert.Equal(1, puzzle.pieces[6].PosY);
		Assert.False(puzzle.pua[1].enabled);
		World.Drag(World.Find("Piece2"), new Vector3(5, 0, 0));
		Host.Run(1);
		// A drop at x 5 snaps to column 3, x 5.67, row 0.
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
		// At least the first piece starts turned away from 0, so the loop below has clicks to
		// make.
		Assert.NotEqual(0, check.piece[0].currentValue);
		foreach (puzzle_position p in check.piece)
			while (p.currentValue != 0) {
				// Clicks are spaced 0.4 seconds apart so each turn finishes before the next one.
				Host.Click(p.gameObject);
				Host.Run(0.4f);
			}
		Host.Run(1);
		// With every piece at 0, the second piece's rotation is back to zero and the puzzle is
		// solved.
		Assert.Equal(Vector3.zero, check.piece[1].transform.eulerAngles);
		Assert.False(World.Find("Solved").activeSelf);
		Assert.Equal(1, GameSceneController.Instance.CurrentScene);
		World.NoErrors();
	}

	[Fact]
	public void Button_panel () {
		World.New();
		World.Obj("ButtonAudio").AddComponent<AudioSource>();
		verifPanel panel = World.Add<verifPanel>("Panel");
		panel.button = new ButtonTwoStates[9];
		SwitchObjects light = Switch(World.Obj("Lamp"), World.Obj("Light"));
		for (int i = 0; i < 9; i++) {
			ButtonTwoStates b = panel.button[i] = World.Add<SpriteRenderer>("B" + (i + 1)).gameObject.AddComponent<ButtonTwoStates>();
			b.index = i + 1;
			b.switchObjects = light;
		}
		Animator screen = World.Obj("Screen").AddComponent<Animator>();
		panel.animador = World.Add<TriggerAnimation>("Trigger");
		panel.animador.target = screen;
		panel.change = Switch(panel.gameObject, World.Obj("Hatch"));
		panel.setObj = World.Add<SetObjects>("Set");
		panel.porSeaca = World.Add<SetObjects>("Spare");
		World.Start();
		// The loop does two checks. The first time a 3 is clicked and the screen has no trigger
		// yet, one more frame must give exactly the "true" trigger and a hidden hatch.
		foreach (int n in new[] { 7, 2, 9, 3, 4, 2, 3, 1 }) {
			World.Click("B" + n);
			Host.Frame();
			if (n == 3 && screen.triggers.Count == 0) {
				Host.Frame();
				Assert.Equal(new[] { "true" }, screen.triggers);
				Assert.False(World.Find("Hatch").activeSelf);
			}
		}
		Host.Frame();
		// After the whole sequence, the screen's second trigger is "false" and the buttons' shared
		// light switch has turned Light off.
		Assert.Equal("false", screen.triggers[1]);
		Assert.False(World.Find("Light").activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Buttons_in_order () {
		World.New();
		World.Obj("ButtonAudio").AddComponent<AudioSource>();
		OrdenButtonPressedCheck check = World.Add<OrdenButtonPressedCheck>("Order");
		check.buttons = new OrdenButtonPressed[3];
		for (int i = 0; i < 3; i++) {
			check.buttons[i] = World.Add<OrdenButtonPressed>("O" + i);
			check.buttons[i].value = i;
		}
		check.correctCombination = new[] { 2, 0, 1 };
		check.switches = Switch(check.gameObject, World.Obj("Gate"));
		check.target = World.Add<showConfigMenu>("Menu").gameObject;
		check.target.GetComponent<showConfigMenu>().configMenu = World.Obj("Config").transform;
		check.message = "ShowCM";
		World.Start();
		// Pressing 0, 1, 2 misses the combination {2, 0, 1}, so Gate stays active.
		foreach (int i in new[] { 0, 1, 2 }) World.Click("O" + i);
		Assert.True(World.Find("Gate").activeSelf);
		foreach (int i in new[] { 2, 0, 1 }) World.Click("O" + i);
		// The right order turns Gate off and sends ShowCM to the Menu object, which leaves Config
		// inactive.
		Assert.False(World.Find("Gate").activeSelf || World.Find("Config").activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Safe_dial_sum () {
		World.New();
		VerificarCajaFuerte safe = World.Add<VerificarCajaFuerte>("numerosCajaFuerte");
		safe.toActivate = World.Off("Money");
		int[] values = { 50, 70, 100 };
		safe.presion = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			IngresarNumero n = World.Add<IngresarNumero>("N" + values[i]);
			n.valor = values[i];
			n.presion = safe.presion[i] = World.Off("P" + i);
		}
		World.Start();
		World.Click("N100");
		World.Click("N50");
		// Pressing 100 then 50 resets the static sum to 0 and hides the marker for 100. Pressing
		// 50 then 70 opens the safe.
		Assert.Equal(0, VerificarCajaFuerte.suma);
		Assert.False(safe.presion[2].activeSelf);
		World.Click("N50");
		World.Click("N70");
		Assert.True(safe.toActivate.activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Keypad () {
		World.New();
		verificarClave clave = World.Add<verificarClave>("Keypad");
		clave.teclado = World.Obj("Keys");
		clave.imagenGanadora = World.Off("Win");
		clave.preiones = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			registraNumero k = World.Add<registraNumero>("K" + i);
			k.numero = i;
			k.presion = clave.preiones[i] = World.Off("P" + i);
		}
		World.Start();
		foreach (int n in new[] { 4, 2, 0, 8 }) World.Click("K" + n);
		// A wrong fourth digit clears the entry: no win image and no press markers remain.
		Assert.False(clave.imagenGanadora.activeSelf || clave.preiones[4].activeSelf);
		foreach (int n in new[] { 4, 2, 0, 9 }) World.Click("K" + n);
		Assert.True(clave.imagenGanadora.activeSelf);
		// The right code shows the win image and hides the keypad.
		Assert.False(clave.teclado.activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Arcade_lock () {
		World.New();
		GameObject opened = World.Off("Opened");
		for (int i = 0; i < 4; i++) {
			RotateOnClick r = World.Add<RotateOnClick>("R" + i);
			r.name = i;
			r.puzzle = opened;
		}
		roatet wheel = World.Add<roatet>("Wheel");
		wheel.flecha = World.Obj("Arrow");
		wheel.ToScenne = World.Off("Next");
		World.Start();
		int[] clicks = { 1, 7, 6, 0 };
		for (int i = 0; i < 4; i++)
			for (int c = 0; c < clicks[i]; c++) World.Click("R" + i);
		// Clicks of 1, 7, 6 and 0 on the four wheels open the lock, and one click leaves R0 at 315
		// degrees.
		Assert.True(opened.activeSelf);
		Assert.Equal(315, World.Find("R0").transform.eulerAngles.z, 3);
		for (int c = 0; c < 5; c++) World.Click("Wheel");
		Assert.False(wheel.ToScenne.activeSelf);
		World.Click("Wheel");
		// Five wheel clicks are not enough. The sixth shows Next and leaves the arrow at 180
		// degrees.
		Assert.True(wheel.ToScenne.activeSelf);
		Assert.Equal(180, wheel.flecha.transform.eulerAngles.z, 3);
		World.NoErrors();
	}

	[Fact]
	public void Sink_pieces () {
		World.New();
		Host.AddScene("Bathroom", () => {
			World.Add<countController>("Counter");
			GameObject sink = World.Off("Sink");
			World.Add<contadorPiezas>("Piece1").lavatorioObject = sink;
			World.Add<contadorPiezas>("Piece2").lavatorioObject = sink;
		});
		// The scene is loaded twice, and the second pass shows that a reload starts the piece
		// count over.
		for (int play = 0; play < 2; play++) {
			Host.LoadScene("Bathroom");
			Host.Frame();
			World.Click("Piece1");
			// A second click on the same piece does not count, so Sink stays hidden until Piece2
			// is clicked.
			World.Click("Piece1");
			Assert.False(World.Find("Sink").activeSelf);
			World.Click("Piece2");
			Assert.True(World.Find("Sink").activeSelf);
		}
	}

	[Fact]
	public void Padlock () {
		World.New();
		PressCandado padlock = World.Add<PressCandado>("Padlock");
		padlock.pressed = World.Off("Pressed");
		padlock.switchs = Switch(padlock.gameObject, World.Obj("Shackle"));
		padlock.sound = padlock.gameObject.AddComponent<AudioSource>();
		padlock.open = World.Obj("Open").AddComponent<AudioSource>();
		World.Start();
		Host.Press(padlock.gameObject);
		Host.Run(2.9f);
		Assert.True(padlock.pressed.activeSelf);
		// Held 2.9 seconds, the padlock shows its pressed state but has not opened. It opens only
		// once held past 3 seconds in total.
		Assert.Equal(0, padlock.open.plays);
		Host.Run(0.2f);
		Host.Release();
		Assert.NotEqual(0, padlock.open.plays);
		Assert.False(padlock.pressed.activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Life_bar () {
		World.New();
		Host.AddScene("Arcade", () => {
			World.Add<BarLifeController>("Bar").tiempoVida = 10;
			World.Add<MaxLife>("Antidote");
		});
		Host.LoadScene("Arcade");
		Transform bar = World.Find("Bar").transform;
		Host.Run(5);
		// With a lifetime of 10, the bar scale falls to about 0.5 after 5 seconds. The antidote
		// restores it to 1 within 0.12 seconds.
		Assert.Equal(0.5f, bar.localScale.x, 2);
		World.Click("Antidote");
		Host.Run(0.12f);
		Assert.Equal(1, bar.localScale.x, 2);
		BarLifeController.ataqueZombie = true;
		Host.Run(0.2f);
		// The static ataqueZombie flag makes the bar fall faster: 0.31 in 0.2 seconds.
		Assert.Equal(0.69f, bar.localScale.x, 2);
		Host.Run(7.5f);
		// By then the original bar has been destroyed and compares false, and the "Bar" found
		// afterwards is a different object with a nearly full scale.
		Assert.False(bar);
		Assert.True(World.Find("Bar").transform.localScale.x > 0.9f);
		World.NoErrors();
	}

	[Fact]
	public void Dying () {
		World.New();
		Mueres die = World.Add<Mueres>("Player");
		die.gameObject.AddComponent<Colisiona_O_No>().g = World.Obj("Blood", 5, 0);
		die.u = World.Add<SpriteRenderer>("Body").gameObject;
		die.y = World.Off("Ghost");
		die.goMuerte = World.Off("GameOver");
		die.enfermera = World.Obj("Nurse");
		World.Start();
		Assert.False(Mueres.estasMuerto);
		// Moving Blood onto the player for one frame sets the static estasMuerto, shows the Ghost
		// and GameOver objects, and hides Blood, Nurse and the Body renderer.
		World.Find("Blood").transform.position = new Vector3(0.5f, 0, 0);
		Host.Frame();
		Assert.True(Mueres.estasMuerto && die.y.activeSelf && die.goMuerte.activeSelf);
		Assert.False(die.u.GetComponent<SpriteRenderer>().enabled || die.enfermera.activeSelf || World.Find("Blood").activeSelf);
		Assert.False(Colisiona_O_No.colisiona);
		World.NoErrors();
	}

	[Fact]
	public void Locks_that_wait_for_the_room_change_check_once_the_door_is_used () {
		CheckClaveCajaFuerte safe = null;
		World.Level(() => {
			World.Obj("ButtonAudio").AddComponent<AudioSource>();
			ChangeToGameScene door = World.Find("Door").GetComponent<ChangeToGameScene>();
			safe = Level.Object("Safe", World.Find("Hall").transform, 0, 0).AddComponent<CheckClaveCajaFuerte>();
			safe.perilla = Dial("Dial", 8, safe.transform);
			safe.CombCorrecta = new System.Collections.Generic.List<int> { 2 };
			safe.swicthes = Switch(safe.gameObject, World.Obj("Open"));
			OrdenButtonPressedCheck order = World.Add<OrdenButtonPressedCheck>("Order", 0, 0, World.Find("Hall").transform);
			order.buttons = new[] { World.Add<OrdenButtonPressed>("O0", 0, 2, order.transform), World.Add<OrdenButtonPressed>("O1", 1, 2, order.transform) };
			order.buttons[1].value = 1;
			order.correctCombination = new[] { 1 };
			order.switches = Switch(order.gameObject, World.Obj("Gate"));
			// Both locks wait for the room change, so solving them leaves Open and Gate as they
			// were.
			safe.waitForChangeScene = order.waitForChangeScene = true;
			safe.change = order.change = door;
		});
		Turn(safe.perilla, 2);
		World.Click("O1");
		Assert.True(World.Find("Open").activeSelf && World.Find("Gate").activeSelf);
		World.Click("ToStudyFromHall");
		Host.Run(1);
		// Only after the door is used and a second has run are Open and Gate switched off, and the
		// player is in room 1.
		Assert.False(World.Find("Open").activeSelf || World.Find("Gate").activeSelf);
		Assert.Equal(1, GameSceneController.Instance.CurrentScene);
		World.NoErrors();
	}
}

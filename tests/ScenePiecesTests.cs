/*
 * Drives the small scene scripts one at a time, each on a bare object built by World, and checks
 * their effects. These are objects shown, hidden, switched or destroyed, methods called by name,
 * animator parameters set, sounds played, timed spawns and removals, moves made with the mouse and
 * collider contacts. Each test builds its objects and calls World.Start to run the first frame. It
 * then acts through clicks, presses, mouse moves and timed runs on the host before asserting.
 * Times add up across Host.Run calls within a test, so later checks depend on the earlier waits.
 */
using UnityEngine;
using Xunit;

public class ScenePiecesTests {
	[Fact]
	public void Show_hide_and_switch_objects () {
		World.New();
		SwitchObjects switches = World.Add<SwitchObjects>("Switch");
		// Obj makes objects active, so A turning inactive shows that the switch toggled it.
		switches.switchEnabled = new[] { World.Obj("A") };
		// Fade needs a SpriteRenderer under its AnimateColor, because its alpha is read after the
		// fade.
		AnimateColor fade = World.Add<SpriteRenderer>("Fade").gameObject.AddComponent<AnimateColor>();
		switches.switchVisibility = new[] { fade };
		World.Add<SetObjects>("Set").objects = new[] { World.Obj("B") };
		ActivateDesactivateObject activate = World.Add<ActivateDesactivateObject>("Activate");
		// C starts inactive and value is true, so the click must turn it on.
		activate.objects = new[] { World.Off("C") };
		activate.value = true;
		SwitchStateAndReg reg = World.Add<SwitchStateAndReg>("Reg");
		// R starts inactive, so the register step must activate it and pass the 0.5 alpha of
		// ColorTarget to its AnimateColor.
		regObject r = World.Off("R").AddComponent<regObject>();
		r.gameObject.AddComponent<AnimateColor>();
		r.ColorTarget = new Color(1, 0, 0, 0.5f);
		reg.regs = new[] { r };
		reg.switches = new[] { World.Obj("D").transform };
		reg.destroy = new[] { World.Obj("E").transform };
		// With DestroyOnUse set, the Reg object itself is expected to be gone along with E.
		reg.DestroyOnUse = true;
		World.Add<activateSprite>("Sprite").objectX = World.Add<SpriteRenderer>("G").gameObject;
		World.Add<ValidarClave>("Validar").Cubos = World.Off("H");
		World.Add<ActivaDrag>("Drag").Numero = World.Off("I");
		World.Add<ErrorClave>("Error").Cubo = World.Off("J");
		World.Add<DescativeButtons>("Buttons").buttonPress = World.Obj("K");
		World.Add<DesactivateEnfermera>("Nurse").enfermera = World.Obj("L");
		World.Start();
		// L is hidden by Start alone, before any click.
		Assert.False(World.Find("L").activeSelf);

		// Drag and Error are left out here because they act while the mouse is held, not on a
		// click.
		foreach (string name in new[] { "Switch", "Set", "Activate", "Reg", "Sprite", "Validar", "Buttons" }) World.Click(name);
		Host.Press(World.Find("Drag"));
		Host.Frame();
		Assert.True(World.Find("I").activeSelf);
		Host.Release();
		Host.Press(World.Find("Error"));
		Host.Frame();
		Assert.True(World.Find("J").activeSelf);
		Host.Release();
		// One second lets the fades and the delayed changes finish before the checks.
		Host.Run(1);
		Assert.False(World.Find("A").activeSelf);
		// An alpha below 0.01 counts as faded out, and once faded the sprite can no longer be
		// modified.
		Assert.True(fade.GetComponent<SpriteRenderer>().color.a < 0.01f);
		Assert.False(fade.canBeModified);
		Assert.False(World.Find("B").activeSelf);
		Assert.True(World.Find("C").activeSelf);
		Assert.True(r.gameObject.activeSelf);
		Assert.Equal(0.5f, r.GetComponent<AnimateColor>().colorTarget.a);
		Assert.False(World.Find("D").activeSelf);
		// Find also sees inactive objects, so false here means that E and Reg are destroyed.
		Assert.False(World.Find("E") || World.Find("Reg"));
		Assert.False(World.Find("G").GetComponent<SpriteRenderer>().enabled);
		Assert.True(World.Find("H").activeSelf);
		Assert.False(World.Find("I").activeSelf || World.Find("J").activeSelf);
		Assert.False(World.Find("K").activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Send_a_message () {
		World.New();
		GameObject menu = World.Obj("Menu");
		GameObject receiver = World.Add<showConfigMenu>("Receiver").gameObject;
		receiver.GetComponent<showConfigMenu>().configMenu = menu.transform;
		InvokeOnClick invoke = World.Add<InvokeOnClick>("Invoke");
		SendMessageOnUpAsButton send = World.Add<SendMessageOnUpAsButton>("Send");
		invokeOnStart onStart = World.Add<invokeOnStart>("OnStart");
		ActiveChangeScene change = World.Add<ActiveChangeScene>("Change");
		change.anim = change.gameObject.AddComponent<Animator>();
		// All four senders call the same method, ShowCM, on the receiver.
		invoke.go = send.go = onStart.GO = change.go = receiver;
		invoke.method = send.method = onStart.methodName = change.method = "ShowCM";
		World.Start();
		// The menu is created active but is hidden once the scene starts.
		Assert.False(menu.activeSelf);
		// Each ShowCM call flips the menu: Invoke shows it and Send hides it again.
		World.Click("Invoke");
		Assert.True(menu.activeSelf);
		World.Click("Send");
		Assert.False(menu.activeSelf);

		// ActiveChangeScene does not send on the click; the message goes only once its animator is
		// in the idle state, a frame after Host.State sets it.
		World.Click("Change");
		Host.Frame();
		Assert.False(menu.activeSelf);
		Host.State(change.anim, "idle");
		Host.Frame();
		Assert.True(menu.activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Drive_animations () {
		World.New();
		Animator animator = World.Obj("Animated").AddComponent<Animator>();
		SwitchBoolAnimation switchBool = World.Add<SwitchBoolAnimation>("SwitchBool");
		switchBool.callOnClick = true;
		switchBool.boolName = "open";
		TriggerAnimation trigger = World.Add<TriggerAnimation>("Trigger");
		trigger.callOnClick = true;
		trigger.triggerName = "go";
		mirrorAnimation mirror = World.Add<mirrorAnimation>("Mirror");
		mirror.boolName = "pressed";
		AnimButton button = World.Add<AnimButton>("Button");
		button.boolName = "down";
		PressCafe cafe = World.Add<PressCafe>("Cafe");
		switchBool.target = trigger.target = mirror.target = button.target = cafe.animador = animator;
		World.Add<zombiesAtacan>("Zombies").animator = animator;
		World.Add<cambiarstadoenfermera>("Nurse").anim = animator;
		World.Obj("Camera").AddComponent<Camera>();
		World.Start();

		// These four set their parameters on click, and between them the zombie and nurse scripts
		// set animacionClick and click.
		foreach (string name in new[] { "SwitchBool", "Trigger", "Zombies", "Nurse" }) World.Click(name);
		Assert.True(animator.GetBool("open") && animator.GetBool("animacionClick") && animator.GetBool("click"));
		Assert.Contains("go", animator.triggers);
		// mirror keeps pressed equal to whether the mouse is held.
		Host.Press(World.Find("Mirror"));
		Assert.True(animator.GetBool("pressed"));
		Host.Release();
		Assert.False(animator.GetBool("pressed"));
		World.Click("Button");
		Host.Frame();
		Assert.True(animator.GetBool("down"));
		// AnimButton clears down again within 0.2 seconds.
		Host.Run(0.2f);
		Assert.False(animator.GetBool("down"));

		// A press alone leaves gira false, while moving the mouse one unit along x as it is held
		// sets it.
		Host.Press(World.Find("Cafe"));
		Host.Frame();
		Assert.False(animator.GetBool("gira"));
		Host.MoveMouse(new Vector3(1, 0, 0));
		Host.Frame();
		Host.Release();
		Assert.True(animator.GetBool("gira"));
		World.NoErrors();
	}

	[Fact]
	public void Sounds () {
		World.New();
		AudioSource music = World.Obj("Music").AddComponent<AudioSource>();
		World.Add<StopMusic>("Stop").sound = music;
		PlayRats rats = World.Add<PlayRats>("Rats");
		rats.sound = World.Obj("Squeak").AddComponent<AudioSource>();
		World.Start();
		music.Play();
		World.Click("Stop");
		Assert.False(music.playing);
		// No squeak plays in the first 14 seconds, and by 30 seconds in all (14 + 16) it has
		// played twice.
		Host.Run(14);
		Assert.Equal(0, rats.sound.plays);
		Host.Run(16);
		Assert.Equal(2, rats.sound.plays);
	}

	[Fact]
	public void Timed_effects () {
		World.New();
		GameObject token = World.Obj("Token");
		token.AddComponent<SpriteRenderer>();
		Host.Resource("Token", token);
		ShowToken show = World.Add<ShowToken>("Shower");
		// Tokens appear at 1 s and then every 2 s: at 1, 3, 5 and so on.
		show.firstTime = 1;
		show.repeatRate = 2;
		World.Add<CFX_AutoDestructShuriken>("Sparks");
		CFX_AutoDestructShuriken smoke = World.Add<CFX_AutoDestructShuriken>("Smoke");
		smoke.OnlyDeactivate = true;
		Camera camera = World.Obj("Camera").AddComponent<Camera>();
		World.Add<Epilepsia>("Flash");
		Resize resize = World.Add<Resize>("Background");
		World.Start();
		// Resize scales the background to (50/3, 10, 1), about 16.67 wide, on start.
		Assert.Equal(new Vector3(50f / 3, 10, 1), resize.transform.localScale);
		Color first = camera.background;
		Host.Frame();
		// Flash changes the camera background from one frame to the next.
		Assert.NotEqual(first, camera.background);

		// At about 1.5 s the first token is shown, Sparks is destroyed and Smoke, which has
		// OnlyDeactivate set, is only deactivated.
		Host.Run(1.5f);
		Assert.Single(show.GetComponentsInChildren<SpriteRenderer>());
		Assert.False(World.Find("Sparks"));
		Assert.False(World.Find("Smoke").activeSelf);
		// By 2.5 s the token is gone, and by 3.5 s the one spawned at 3 s is shown.
		Host.Run(1);
		Assert.Empty(show.GetComponentsInChildren<SpriteRenderer>());
		Host.Run(1);
		Assert.Single(show.GetComponentsInChildren<SpriteRenderer>());
		World.NoErrors();
	}

	[Fact]
	public void Move_things_with_the_mouse () {
		World.New();
		World.Obj("Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		// Obj sets world positions, so Follower sits at (2, 1) even though its parent is also at
		// (2, 1).
		Transform follower = World.Obj("Follower", 2, 1, World.Obj("Holder", 2, 1).transform).transform;
		follower.gameObject.AddComponent<Rigidbody2D>();
		follower.gameObject.AddComponent<RigidbodyFolowMouse>();
		MoveCubesDrag cubes = World.Add<MoveCubesDrag>("Cubes", -2, 0);
		cubes.cubos = new[] { World.Obj("Cube1", -3, 2), World.Obj("Cube2", -1, 2) };
		cubes.cuboRojo = World.Obj("Red", -2, 3);
		World.Add<MoverFila>("Row", 0, -2);
		World.Add<Posicion>("Where").g = World.Obj("Piece", 1, 1);
		World.Add<MoverCubos>("Walls").CuboPared = World.Obj("Wall");
		World.Start();

		Host.Press(follower.gameObject);
		Host.MoveMouse(new Vector3(3, 2, 0));
		Host.Run(0.1f);
		Host.Release();
		// Within 0.1 s the follower's Rigidbody2D has reached the mouse point exactly.
		Assert.Equal(new Vector3(3, 2, 0), follower.position);

		Host.Press(cubes.gameObject);
		Host.MoveMouse(new Vector3(-1, 1, 0));
		Host.Frame();
		Host.Release();
		// Both cubes and Red move by (1, 1), the offset from Cubes at (-2, 0) to the mouse at (-1,
		// 1): Cube1 goes from (-3, 2) to (-2, 3) and Red from (-2, 3) to (-1, 4).
		Assert.Equal(new Vector3(-2, 3, 0), World.Find("Cube1").transform.position);
		Assert.Equal(new Vector3(-1, 4, 0), World.Find("Red").transform.position);

		World.Click("Row");
		// One click moves Row from x 0 to 0.7, compared to three decimals.
		Assert.Equal(0.7f, World.Find("Row").transform.position.x, 3);
		// Where logs the name and position of the piece it holds.
		Assert.Contains("Piece (1.0, 1.0, 0.0)", World.Log(() => World.Click("Where")));
		World.NoErrors();
	}

	[Fact]
	public void Contacts () {
		World.New();
		ScripParedes wall = World.Add<ScripParedes>("Wall", 0, 0);
		VerificarOcupado cell = World.Add<VerificarOcupado>("Cell", 5, 0);
		cell.CubosMueven = new[] { World.Obj("CuboA", 9, 9), World.Obj("CuboB", 9, 9), World.Obj("CuboC", 9, 9), World.Obj("CuboD", 9, 9) };
		VerifiColliderPie pie = World.Add<VerifiColliderPie>("Pie", 20, 20);
		pie.palancas = new[] { World.Off("P1"), World.Off("P2") };
		pie.x = World.Off("X1");
		pie.y = World.Off("Y1");
		VerificarMoved moved = World.Add<VerificarMoved>("Moved", 30, 30);
		moved.palancas = new[] { World.Off("M1"), World.Off("M2"), World.Off("M3"), World.Off("M4") };
		moved.v = new GameObject[17];
		for (int i = 0; i < 17; i++) moved.v[i] = World.Obj("V" + i, 40, 40);
		moved.x = World.Off("X2");
		moved.y = World.Off("Y2");
		GameObject cubo = World.Obj("Cubo1", 3, 0);
		World.Start();
		// Cubo1 at x 3 is clear of the wall at the origin.
		Assert.False(wall.IsColliding);

		// At x 0.5 the two unit box colliders overlap.
		cubo.transform.position = new Vector3(0.5f, 0, 0);
		Host.Frame();
		Assert.True(wall.IsColliding);
		// CuboC is moved onto the cell at (5, 0), while the other cubes wait at (9, 9).
		World.Find("CuboC").transform.position = new Vector3(5, 0.5f, 0);
		Host.Frame();
		// An object named Ocupado appears once a cube occupies the cell.
		Assert.Equal("Ocupado", World.Find("Ocupado").name);
		// Called directly, the trigger handler reports true for another cube, and by then CuboC is
		// gone.
		Assert.True(cell.OnTriggerEnter2D(World.Find("CuboB").GetComponent<Collider2D>()));
		Assert.Null(World.Find("CuboC"));

		// One lever alone does not show x, because both levers are needed.
		pie.palancas[0].SetActive(true);
		Host.Run(0.5f);
		Assert.False(pie.x.activeSelf);
		pie.palancas[1].SetActive(true);
		foreach (GameObject p in moved.palancas) p.SetActive(true);
		Host.Run(0.5f);
		Assert.True(pie.x.activeSelf && pie.y.activeSelf && moved.x.activeSelf && moved.y.activeSelf);
		// Once all the levers are set, the last lever of each and the last of the seventeen v
		// objects are hidden.
		Assert.False(pie.palancas[1].activeSelf || moved.palancas[3].activeSelf || moved.v[16].activeSelf);
		World.NoErrors();
	}
}

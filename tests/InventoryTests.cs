/*
 * Checks picking up, selecting, using and combining inventory items in the built level. A test
 * builds the level with World.Level, optionally adding objects in its callback, then drives it
 * with clicks, presses and timed frame runs. It asserts on slot contents, selection state and the
 * state of the objects the items are used on. Slot, Item and Room find level objects by name, and
 * Catch clicks names in order.
 */
using UnityEngine;
using Xunit;

public class InventoryTests {
	/// <summary>
	/// Slot names count from 1, so Slot(1) is the object "Slot1".
	/// </summary>
	static InventoryItemPosition Slot (int i) { return World.Find("Slot" + i).GetComponent<InventoryItemPosition>(); }
	/// <summary>
	/// The ItemBehaviour lives on NAME+"Item", apart from the clickable NAME object. After a pickup
	/// the clickable object is gone while the ItemBehaviour sits in a slot.
	/// </summary>
	static ItemBehaviour Item (string name) { return World.Find(name + "Item").GetComponent<ItemBehaviour>(); }
	static AnimateGameSceneTransition Room (string name) { return World.Find(name).GetComponent<AnimateGameSceneTransition>(); }

	/// <summary>
	/// Two seconds run after each click, so each pickup, use or room change ends before the next
	/// name is clicked.
	/// </summary>
	static void Catch (params string[] names) {
		foreach (string name in names) {
			World.Click(name);
			Host.Run(2);
		}
	}

	[Fact]
	public void Pick_up_items_into_the_first_free_slots () {
		World.Level(() => {
			for (int i = 0; i < 3; i++) Level.Item("Coin" + i, Room("Hall"), i, 2);
		});
		ItemBehaviour key = Item("Key"), lamp = Item("Lamp"), last = Item("Coin2");
		Catch("Key");
		Assert.True(key.isCatched);
		// The first item caught goes into Slot1, and its transform is moved onto the slot's
		// position.
		Assert.Same(key, Slot(1).item);
		Assert.Equal(Slot(1).transform.position, key.transform.position);
		Assert.False(World.Find("Key"));

		// Five items meet four free slots. Key, Lamp, Coin0 and Coin1 fill them, the count reaches
		// 4, and Coin2 stays uncaught.
		Catch("Lamp", "Coin0", "Coin1", "Coin2");
		Assert.Same(lamp, Slot(2).item);
		Assert.Equal(4, World.Find("Inventory").GetComponent<InventoryBehaviour>().currentItems);
		Assert.False(last.isCatched);
		World.NoErrors();
	}

	[Fact]
	public void Select_an_item_and_deselect_it () {
		GameObject glow = null;
		World.Level(() => {
			glow = Level.Object("Glow", null, 0, 0);
			glow.AddComponent<SpriteRenderer>();
			glow.AddComponent<AnimateSelectedItem>();
			glow.SetActive(false);
			ShowOnSelected show = Level.Object("Show", null, 0, 0).AddComponent<ShowOnSelected>();
			show._object = glow;
			show.item = Item("Key");
		});
		ItemBehaviour key = Item("Key");
		Catch("Key");
		// Clicking the empty Slot2 selects nothing and leaves the glow hidden.
		World.Click("Slot2");
		Assert.False(Slot(2).isSelected);
		Assert.False(glow.activeSelf);

		World.Click("Slot1");
		// Half a second of frames must pass before the glow's alpha drops below 0.9.
		Host.Run(0.5f);
		Assert.True(Slot(1).isSelected);
		// Selection swaps the item's sprite to NAME+"Selected", sets the slot animator's
		// "selected" bool and shows the glow. Clicking the same slot again undoes all three.
		Assert.Equal("KeySelected", key.GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(Slot(1).GetComponent<Animator>().GetBool("selected"));
		Assert.True(glow.activeSelf);
		Assert.True(glow.GetComponent<SpriteRenderer>().color.a < 0.9f);

		World.Click("Slot1");
		Assert.False(Slot(1).isSelected);
		Assert.Equal("Key", key.GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(glow.activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Use_the_selected_item_on_its_target () {
		World.Level();
		ItemBehaviour key = Item("Key"), lamp = Item("Lamp");
		GameObject cabinet = World.Find("Cabinet"), codeLock = World.Find("CodeLock");
		// Cabinet is reached through the ToStudyFromHall door. The lamp in Slot2 is tried on it
		// first and leaves it untouched.
		Catch("Key", "Lamp", "ToStudyFromHall");
		World.Click("Slot2");
		Catch("Cabinet");
		Assert.True(cabinet.activeSelf);

		World.Click("Slot1");
		Catch("Cabinet");
		Assert.False(cabinet.activeSelf);
		Assert.True(codeLock.activeSelf);
		// The check uses == null, not Assert.Null. UnityEngine.Object overloads == so a destroyed
		// object compares equal to null while the C# reference is still set.
		Assert.True(key == null);
		// Once the key is used up, the lamp shifts from Slot2 down to Slot1 and the count drops to
		// 1.
		Assert.Same(lamp, Slot(1).item);
		Assert.Equal(Slot(1).transform.position, lamp.transform.position);
		Assert.Equal(1, World.Find("Inventory").GetComponent<InventoryBehaviour>().currentItems);
		World.NoErrors();
	}

	[Fact]
	public void Hold_an_item_on_something_long_enough () {
		UsedByAnItem lockUsed = null;
		Transform hand = null;
		World.Level(() => {
			ItemBehaviour key = Item("Key");
			// With useObject set, using the key shows the Hand object while the lock is held.
			key.AnimatorUsedItem.useObject = true;
			hand = key.AnimatorUsedItem.objectUsed = Level.Object("Hand", null, 0, 0).transform;
			hand.gameObject.SetActive(false);
			lockUsed = Level.Object("Lock", Room("Hall").transform, 0, 2).AddComponent<UsedByAnItem>();
			lockUsed.item = key;
			lockUsed.useObject = true;
			lockUsed.timeToUse = 1;
			lockUsed.numberOfUses = 1;
		});
		Catch("Key");
		World.Click("Slot1");
		Host.Press(lockUsed.gameObject);
		Host.Run(0.5f);
		Assert.True(hand.gameObject.activeSelf);
		Host.MoveMouse(new Vector3(1, -1, 0));
		Host.Frame();
		Assert.Equal(new Vector3(1, -1, 0), hand.position);
		// The release comes after about half a second, less than timeToUse of 1, so numberOfUses
		// stays 1 and the hand is hidden again.
		Host.Release();
		Host.Run(1);
		Assert.Equal(1, lockUsed.numberOfUses);
		Assert.False(hand.gameObject.activeSelf);

		Host.Press(lockUsed.gameObject);
		// A hold of 1.1 seconds exceeds timeToUse of 1, so the single use is spent.
		Host.Run(1.1f);
		Host.Release();
		Assert.Equal(0, lockUsed.numberOfUses);
		World.NoErrors();
	}

	[Fact]
	public void Combine_items () {
		UsedByAnItem shelf = null;
		World.Level(() => {
			// KeyLamp can fuse and names Key and Lamp as its parts. Catching it while Key is held
			// leaves one item, KeyLamp in Slot1, with positionInInventory pointing back to that
			// slot.
			ItemBehaviour both = Level.Item("KeyLamp", Room("Hall"), 0, 2);
			both.canFusion = true;
			both.part1 = Item("Key");
			both.part2 = Item("Lamp");
			shelf = Level.Object("Shelf", Room("Hall").transform, 1, 2).AddComponent<UsedByAnItem>();
			shelf.item = Item("Lamp");
			shelf.numberOfUses = 1;
			ItemCombination combine = Level.Object("Combine", Room("Hall").transform, 2, 2).AddComponent<ItemCombination>();
			combine.gameObject.AddComponent<BoxCollider2D>();
			combine.item2 = Item("Lamp");
			combine.catchable = World.Find("Lamp").GetComponent<Catchable>();
			combine.used = shelf;
		});
		ItemBehaviour keyLamp = Item("KeyLamp"), lamp = Item("Lamp");
		Catch("Key", "KeyLamp");
		Assert.Same(keyLamp, Slot(1).item);
		Assert.Same(Slot(1), keyLamp.positionInInventory);
		Assert.Equal(1, World.Find("Inventory").GetComponent<InventoryBehaviour>().currentItems);

		// The first Combine click puts Lamp into Slot2. The second spends the shelf's only use.
		Catch("Combine");
		Assert.Same(lamp, Slot(2).item);
		Catch("Combine");
		Assert.Equal(0, shelf.numberOfUses);
		World.NoErrors();
	}

	[Fact]
	public void Use_an_item_by_script_as_a_scene_starts () {
		World.Level();
		Catch("Key", "Lamp");
		// World.Add puts the components into the running level, so ShowTraje and DropItem act
		// while a scene starts. No click on the shelf or cabinet is sent.
		UsedByAnItem shelf = World.Add<UsedByAnItem>("Shelf");
		shelf.item = Item("Lamp");
		shelf.numberOfUses = 1;
		ShowTraje traje = World.Add<ShowTraje>("Traje");
		traje.used = shelf;
		traje.item = Item("Lamp");
		Host.Run(2);
		Assert.Equal(0, shelf.numberOfUses);

		DropItem drop = World.Add<DropItem>("Drop");
		drop.used = World.Find("Cabinet").GetComponent<UsedByAnItem>();
		drop.item = Item("Key");
		// DropItem uses the caught Key on the Cabinet's UsedByAnItem, and the CodeLock behind it
		// appears.
		Host.Run(2);
		Assert.True(World.Find("CodeLock").activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Check_what_the_player_holds () {
		GameObject found = null, view = null;
		showBinoculares binoculars = null;
		World.Level(() => {
			detectItems detect = Level.Object("Detect", Room("Hall").transform, 0, 2).AddComponent<detectItems>();
			detect.gameObject.AddComponent<BoxCollider2D>();
			detect.inventory = World.Find("Inventory").GetComponent<InventoryBehaviour>();
			detect.change = World.Find("Door").GetComponent<ChangeToGameScene>();
			detect.item = new[] { Item("Key") };
			detect.switchs = detect.gameObject.AddComponent<SwitchObjects>();
			detect.switchs.callOnMouse = false;
			detect.switchs.switchEnabled = new[] { found = Level.Object("Found", null, 0, 0) };
			binoculars = Level.Object("Binoculars", null, 0, 0).AddComponent<showBinoculares>();
			binoculars.inventory = detect.inventory;
			binoculars.item = Item("Key");
			binoculars.condicion = found;
			binoculars.enable = view = Level.Object("View", null, 0, 0);
			view.AddComponent<SpriteRenderer>();
			binoculars.sitio = new Sprite { name = "sitio" };
			binoculars.noSitio = new Sprite { name = "noSitio" };
		});
		// Without the key, clicking Detect ends in room 1 through the Door's ChangeToGameScene.
		// With the key caught, the same click leaves the player in room 0 and Found inactive.
		Catch("Detect");
		Assert.Equal(1, GameSceneController.Instance.CurrentScene);
		Catch("ToHallFromStudy", "Key", "Detect");
		Assert.False(found.activeSelf);
		Assert.Equal(0, GameSceneController.Instance.CurrentScene);

		World.Click("Slot1");
		Host.Frame();
		Assert.Equal("noSitio", view.GetComponent<SpriteRenderer>().sprite.name);
		// The binoculars choose their sprite from the room index and from Found. With the key
		// selected, index 0 and Found inactive give noSitio; index 12 with Found active gives
		// sitio.
		GameSceneController.Instance.CurrentScene = 12;
		found.SetActive(true);
		Host.Frame();
		Assert.Equal("sitio", view.GetComponent<SpriteRenderer>().sprite.name);
		World.Click("Slot1");
		Host.Frame();
		Assert.False(view.activeSelf);
		World.NoErrors();
	}

	[Fact]
	public void Scroll_and_fold_the_inventory () {
		SlideInventory slide = null;
		GameObject folded = null, strip = null, screen = null;
		World.Level(() => {
			InventoryBehaviour inventory = World.Find("Inventory").GetComponent<InventoryBehaviour>();
			// Two extra slots, made by Level.Slot, give six positions, so five caught items fit
			// and the slide counts 5.
			inventory.itemsPositions = new[] { Slot(1), Slot(2), Slot(3), Slot(4), Level.Slot(inventory, 4), Level.Slot(inventory, 5) };
			for (int i = 0; i < 3; i++) Level.Item("Coin" + i, Room("Hall"), i, 2);
			inventory.slide = slide = inventory.gameObject.AddComponent<SlideInventory>();
			slide.lista = System.Array.ConvertAll(inventory.itemsPositions, p => p.gameObject);
			slide.up = Level.Object("Up", null, 7, 2.5f).transform;
			slide.down = Level.Object("Down", null, 7, -1.5f).transform;
			slide.invcompress = folded = Level.Object("Folded", null, 7, 2);
			slide.sprite = folded.AddComponent<SpriteRenderer>();
			folded.SetActive(false);
			Level.Object("Touch", null, 8, 0).AddComponent<TouchForSlide>().invent = slide;
			World.Find("Touch").AddComponent<BoxCollider2D>();
			GameObject fold = Level.Object("Fold", null, 8, 3);
			fold.AddComponent<BoxCollider2D>();
			fold.AddComponent<inventoryState>().slide = slide;
			fold.AddComponent<SwitchObjects>().switchEnabled = new[] { folded };
			inventoryDrag drag = Level.Object("Scroll", null, 9, 0).AddComponent<inventoryDrag>();
			drag.Inventory = strip = Level.Object("Strip", null, 0, 0);
			screen = Level.Object("Renderer", null, 0, 0);
			screen.AddComponent<SpriteRenderer>().enabled = false;
			Level.Object("Show", null, 0, -3).AddComponent<activateInventary>().gameObject.AddComponent<BoxCollider2D>();
		});
		Catch("Key", "Lamp", "Coin0", "Coin1", "Coin2");
		Assert.Equal(5, slide.numberOfItems);
		float top = slide.transform.position.y;
		Host.Press(World.Find("Touch"));
		// Dragging the Touch area up to y 0.8 for a second moves the inventory up by 0.94.
		Host.MoveMouse(new Vector3(8, 0.8f, 0));
		Host.Run(1);
		Host.Release();
		Assert.Equal(top + 0.94f, slide.transform.position.y, 3);

		World.Click("Fold");
		Host.Frame();
		// Folding shows a single sprite: the last item caught, Coin2, until a slot is selected,
		// then that item's selected sprite.
		Assert.True(slide.compress);
		Assert.Equal("Coin2", slide.sprite.sprite.name);
		World.Click("Slot1");
		Host.Frame();
		Assert.Equal("KeySelected", slide.sprite.sprite.name);

		Host.Press(World.Find("Scroll"));
		Host.MoveMouse(new Vector3(9, 1, 0));
		Host.Frame();
		// Dragging the Scroll handle to y 1 puts the handle at local y 1 and the strip at local y
		// 2.205. Dragging it to y -1 and releasing brings the strip back to 0.
		Assert.Equal(2.205f, strip.transform.localPosition.y, 3);
		Assert.Equal(1, World.Find("Scroll").transform.localPosition.y, 3);
		Host.MoveMouse(new Vector3(9, -1, 0));
		Host.Frame();
		Host.Release();
		Assert.Equal(0, strip.transform.localPosition.y, 3);

		// The Show click enables the renderer that starts disabled.
		World.Click("Show");
		Assert.True(screen.GetComponent<SpriteRenderer>().enabled);
		World.NoErrors();
	}

	[Fact]
	public void An_item_with_uses_left_comes_back_to_its_slot () {
		World.Level(() => {
			// The key has three uses, Cabinet needs two and the shelf needs one, so the key
			// survives two uses and returns to Slot1.
			Item("Key").totalUses = 3;
			World.Find("Cabinet").GetComponent<UsedByAnItem>().numberOfUses = 2;
			UsedByAnItem shelf = Level.Object("Shelf", Room("Hall").transform, 1, 2).AddComponent<UsedByAnItem>();
			shelf.item = Item("Key");
			shelf.numberOfUses = 1;
			shelf.switches = shelf.gameObject.AddComponent<SwitchObjects>();
			shelf.switches.callOnMouse = false;
			shelf.switches.switchEnabled = new[] { Level.Object("Light", null, 0, 0) };
		});
		ItemBehaviour key = Item("Key");
		Catch("Key");
		World.Click("Slot1");
		Host.Frame();
		Catch("Shelf", "Cabinet");
		// Using the key on the shelf runs the shelf's switches, which leave Light inactive.
		Assert.False(World.Find("Light").activeSelf);
		Assert.Equal(Slot(1).transform.position, key.transform.position);
		Assert.True(World.Find("Cabinet").activeSelf);
		Catch("Cabinet");
		Assert.True(key == null);
		Assert.True(World.Find("CodeLock").activeSelf);
		World.NoErrors();
	}
}

// The scenes, as the host builds them: the objects that the scripts use, each named after the field
// that holds it, wired as the editor would, laid out so that a finger lifted after a scene change
// lands on nothing that reacts.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Layer numbers given to the ground and wall objects; the scripts get them as masks shifted
	/// from these, so Ground 8 becomes 1 &lt;&lt; 8 = 256.
	/// </summary>
	public const int Ground = 8, Wall = 9;
	/// <summary>
	/// The current level's prefabs by name, for Wire to hand to GameObject fields ahead of any
	/// scene object; it is emptied on each build so prefabs of a former scene are never handed out.
	/// </summary>
	static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	/// <summary>
	/// Engine.Load calls this as Engine.BuildScene while it is building, so no script wakes until
	/// the whole scene exists. Level 0 is the boot screen, 1 the menu, 2 the language screen, and
	/// every level from 11 to 39 not ending in 0 gets the same layout; any other number leaves the
	/// scene empty.
	/// </summary>
	public static void Build(int level)
	{
		// A new list, so the clips of the scene just left no longer step in Game.Frames.
		Game.clips = new List<Clip>();
		prefabs.Clear();
		// For example, 25 is above 10, below 40 and 25 % 10 = 5, so it builds Level(); 30 gives 0
		// and builds nothing.
		if (level == 0)
			Obj("MenuLOading", 0, 0).AddComponent<MenuLOading>();
		else if (level == 1)
			Menu();
		else if (level == 2)
			Language();
		else if (level > 10 && level < 40 && level % 10 != 0)
			Level();
	}

	/// <summary>
	/// Texts and buttons come before the Menu script, because Wire finds them by name among the
	/// objects that already exist.
	/// </summary>
	static void Menu()
	{
		foreach (var name in new[] { "main_name", "alt_main_name", "rekor_text", "alt_rekor_text", "play_text", "alt_play_text" })
			Text(name);
		Obj("loading_bar", 0.5f, 0.5f).AddComponent<Renderer>();
		Button("play_button", 0.5f, 0.5f, 0.29f, 0.15f);
		Button("kurt_kafasi", 0.5f, 0.8f, 0.2f, 0.15f);
		Button("geri", 0.1f, 0.9f);
		Button("ayarlar", 0.9f, 0.9f);
		for (int i = 1; i <= 3; i++)
			Button("dunya_" + i, 0.3f * i - 0.1f, 0.3f, 0.2f, 0.2f);
		for (int i = 1; i <= 9; i++)
			Button("bolum_" + i, 0.1f * i, 0.1f, 0.08f, 0.12f);
		var menu = Obj("Menu", 0, 0);
		menu.AddComponent<AudioSource>();
		Wire(menu.AddComponent<Menu>());
	}

	static void Language()
	{
		var names = new[] { "eng", "fra", "tur", "rus", "port", "spa", "ger", "jap", "chi", "kor" };
		for (int i = 0; i < names.Length; i++)
			Button(names[i], 0.05f + 0.1f * i, 0.7f);
		Button("backButton", 0.1f, 0.9f);
		Obj("loadingBar", 0.5f, 0.5f).AddComponent<Renderer>().enabled = false;
		var screen = Obj("selectLanguage", 0, 0);
		screen.AddComponent<AudioSource>();
		Wire(screen.AddComponent<selectLanguage>());
		screen.AddComponent<touch>();
	}

	// One layout for every level: the hero on a long ground, the enemies, a Can and the GameEnd on its
	// way, the on-screen buttons and the pause menu.
	static void Level()
	{
		var camera = Obj("Main Camera", 0, 1.8f);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// Centred at x 150 and 400 wide, the ground spans -50 to 350, and its top is at y 0, where
		// the hero's 2-high box, centred at y 1, stands.
		Box(Obj("ground", 150, -0.5f), 400, 1, false).gameObject.layer = Ground;
		// The wall spans x 20.3 to 20.5 and y 0 to 2, between the hero and the first enemy at 22.
		Box(Obj("wall", 20.4f, 1), 0.2f, 2, false).gameObject.layer = Wall;

		var left = Button("guiLeft", 0.1f, 0.1f, 0.15f, 0.24f);
		var right = Button("guiRight", 0.3f, 0.1f, 0.15f, 0.24f);
		var jump = Button("guiJump", 0.7f, 0.1f, 0.117f, 0.18f);
		var attack = Button("Ztus", 0.9f, 0.1f, 0.15f, 0.24f);
		// This script gets its buttons directly rather than through Wire.
		var effect = Obj("buttons", 0, 0).AddComponent<Buton_dokunus_efekti>();
		effect.sol = left;
		effect.sag = right;
		effect.zipla = jump;
		effect.sword = attack;
		Button("pause", 0.95f, 0.9f);
		for (int i = 1; i <= 3; i++)
			Button("can" + i, 0.07f * i - 0.02f, 0.9f, 0.06f, 0.06f);
		Button("BG", 0.5f, 0.5f, 0.6f, 0.6f);
		Button("play", 0.3f, 0.75f);
		Button("music", 0.45f, 0.75f);
		Button("menu", 0.6f, 0.75f);
		Button("cikis", 0.75f, 0.75f);
		Button("End_play", 0.9f, 0.45f);
		Button("death_restart", 0.2f, 0.6f);
		Button("death_menu", 0.8f, 0.6f);
		foreach (var name in new[] { "score", "Youaredead", "WinterIsComing", "Score_Text" })
			Text(name);

		// Engine.Prefab objects stay out of the scene, so they get no frames until instantiated;
		// Prefab also registers them for Wire.
		foreach (var name in new[] { "blood_red", "blood_blue" })
		{
			var blood = Prefab(name);
			blood.AddComponent<CFX_AutoDestructShuriken>();
			blood.AddComponent<CFX_ShurikenThreadFix>();
			blood.AddComponent<CFX_Demo_RandomDir>();
		}
		var skull = Prefab("skull_red");
		skull.AddComponent<CFX2_AutoRotate>();
		skull.AddComponent<CFX_AutodestructWhenNoChildren>();
		// As a child of the skull it is cloned along with it; it is not registered itself, so Wire
		// never hands it out.
		var sparks = Engine.Prefab("skull_particles");
		sparks.transform.parent = skull.transform;
		sparks.AddComponent<CFX_AutoDestructShuriken>();
		foreach (var points in new[] { 100, 200, 300, 400, 500, 700, 1000, 1500, 2000 })
		{
			var popup = Prefab("P_" + points);
			popup.AddComponent<AudioSource>();
			Wire(popup.AddComponent<kill_puan>());
		}
		var tile = Prefab("back_tile");
		tile.AddComponent<Renderer>();

		// Wire looks up GameObject fields when it is called, so the hero's scripts can only be
		// given prefabs registered above or objects built before this point.
		var hero = Obj("hero", 0, 1);
		hero.tag = "Hero";
		hero.AddComponent<Rigidbody2D>();
		Box(hero, 1, 2, false);
		var heroAnimator = hero.AddComponent<Animator>();
		hero.AddComponent<AudioSource>();
		var control = hero.AddComponent<hero_touch_control>();
		Wire(control);
		control.bdYavaslamaHizi = 10f;
		var move = hero.AddComponent<hero_move>();
		Wire(move);
		move.maxSpeed = 2.5f;
		// Local y -1 from the hero's centre at y 1 puts the check at world y 0, the ground's top.
		move.groundCheck = Child(hero, "groundCheck", 0, -1).transform;
		move.wallCheck = Child(hero, "wallCheck", 0.6f, 0).transform;
		move.whatIsGround = 1 << Ground;
		move.whatIswall = 1 << Wall;
		Wire(hero.AddComponent<Hero_Healt>());
		var sword = Child(hero, "HeroSword", 1.5f, 0);
		sword.tag = "HeroSword";
		// The sword's trigger starts off; the swing clip turns it on only while it plays.
		var blade = Box(sword, 2, 1, true);
		blade.enabled = false;
		sword.AddComponent<AudioSource>();
		Wire(sword.AddComponent<hero_Sword_attack>());
		Wire(sword.AddComponent<Ana_Score_UI>());
		var steps = Child(hero, "walk_sound", 0, 0);
		var stepsAnimator = steps.AddComponent<Animator>();
		steps.AddComponent<AudioSource>();
		Wire(steps.AddComponent<soundWalk>());

		var fat = Enemy("Dusman1", 22, true);
		fat.AddComponent<Animator>();
		var chase = fat.AddComponent<sisko1_move>();
		chase.wallCheck = Child(fat, "wallCheck", 0.6f, 0).transform;
		chase.whatIswall = 1 << Wall;
		Enemy("DusmanDev", 28, true).AddComponent<tehlikel_yuruyen>();
		Box(Tagged("Can", 32, 0.5f), 1, 1, true);
		// With x scale -1, the EnemySword's local 0.9 lands at world x 35.1 rather than 36.9,
		// since Transform scales a child's offset by its parent's scale.
		Enemy("BuyukDusman", 36, false);
		Enemy("whitewalker", 40, false);
		Box(Tagged("GameEnd", 44, 2), 1, 4, true);

		Obj("back_layer", 0, 5).AddComponent<scrool_back>();
		Obj("back_tiles", 0, 5).AddComponent<scrol_back_Maker>().clone_numune = tile;
		Obj("demo_camera", 5, 3).AddComponent<CFX_Demo_RotateCamera>().rotationCenter = hero.transform;

		var pause = Tagged("pauseMenu", 0, 0);
		var pauseAnimator = pause.AddComponent<Animator>();
		pause.AddComponent<AudioSource>();
		Wire(pause.AddComponent<pauseMenu>());

		// With no parameter, the clip starts on its first step only, because was is still null
		// then, and it calls wicSonu at frame 25.
		Play(null, null, pause, 25, 25, "wicSonu");
		// A looping clip starts again on any step where attack is true and it is not already
		// playing; it sends AttackSound at frame 5 and attackSifirla at frame 20.
		var swing = Play(heroAnimator, "attack", hero, 20, 5, "AttackSound", 20, "attackSifirla");
		swing.loop = true;
		swing.collider = blade;
		Play(heroAnimator, "oldu", hero, 25, 25, "gebermeBitti");
		// Both is_pause clips need a change to start: at the first step was is null, so a
		// parameter that reads false from the start does not fire the on = false clip below.
		Play(pauseAnimator, "is_pause", pause, 10, 10, "animasyonSonuKapat");
		Play(pauseAnimator, "is_pause", pause, 10, 10, "animasyonSonuAs").on = false;
		// Footstep events every 10 frames; holds cuts the clip off on the step where walk turns
		// false.
		var walk = Play(stepsAnimator, "walk", steps, 69, 0, "Play1", 10, "Play2", 20, "Play3", 30, "Play4", 40, "Play5", 50, "Play6", 60, "Play7");
		walk.loop = walk.holds = true;
		// Length 0 with an event at frame 0 sends Pause once, on the step where walk turns false,
		// and then stops.
		Play(stepsAnimator, "walk", steps, 0, 0, "Pause").on = false;
	}

	// An enemy on the ground, with its EnemySword in front of it; one that walks starts facing right
	// and turns toward the hero, the others face the hero from the start.
	static GameObject Enemy(string tag, float x, bool walks)
	{
		var enemy = Tagged(tag, x, 1);
		Box(enemy, 1, 2, false);
		// A trigger, so entering any body counts as an overlap in Engine.Triggers.
		Box(Child(enemy, "EnemySword", 0.9f, 0), 0.6f, 1, true).tag = "EnemySword";
		if (walks)
			enemy.AddComponent<Rigidbody2D>();
		else
			enemy.transform.localScale = new Vector3(-1, 1, 1);
		return enemy;
	}

	/// <summary>
	/// The events alternate as frame and method name, such as 5, "AttackSound"; anything that is
	/// not an int followed by a string makes the cast throw, and a repeated frame keeps the later
	/// name.
	/// </summary>
	static Clip Play(Animator animator, string parameter, GameObject target, int length, params object[] events)
	{
		var clip = new Clip { animator = animator, parameter = parameter, target = target, length = length };
		for (int i = 0; i < events.Length; i += 2)
			clip.events[(int)events[i]] = (string)events[i + 1];
		Game.clips.Add(clip);
		return clip;
	}

	static GameObject Obj(string name, float x, float y)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Tagged(string tag, float x, float y)
	{
		var o = Obj(tag, x, y);
		o.tag = tag;
		return o;
	}

	/// <summary>
	/// The local position is set after the parent, so it is measured in the parent's scale.
	/// </summary>
	static GameObject Child(GameObject parent, string name, float x, float y)
	{
		var o = new GameObject(name);
		o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Prefab(string name)
	{
		return prefabs[name] = Engine.Prefab(name);
	}

	static BoxCollider2D Box(GameObject o, float width, float height, bool trigger)
	{
		var box = o.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return box;
	}

	// A screen-space button at (x, y), sized in fractions of the screen, with a texture of its name.
	static GUITexture Button(string name, float x, float y, float width = 0.08f, float height = 0.08f)
	{
		// The position is a fraction of the screen and the scale is the size that HitTest halves:
		// play_button at 0.5 and 0.29 wide reacts from x 284 to 516 on the 800-pixel screen.
		var o = Obj(name, x, y);
		o.transform.localScale = new Vector3(width, height, 1);
		var button = o.AddComponent<GUITexture>();
		button.texture = new Texture2D(name);
		return button;
	}

	static void Text(string name)
	{
		// Every text sits at the centre but has no GUITexture, so taps pass through it.
		Obj(name, 0.5f, 0.5f).AddComponent<GUIText>();
	}

	// Fills a script's empty asset and object fields as the editor would: a clip or texture of the
	// field's name, and the prefab or scene object of that name.
	static void Wire(MonoBehaviour script)
	{
		// Only public instance fields, and only empty ones, so values set beforehand or by field
		// initializers stay.
		foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null)
				continue;
			GameObject o;
			// A GameObject field takes the prefab of its name first, else an active scene object
			// by that name; a GUITexture field is filled only when such an object exists.
			if (f.FieldType == typeof(AudioClip))
				f.SetValue(script, new AudioClip(f.Name));
			else if (f.FieldType == typeof(Texture2D))
				f.SetValue(script, new Texture2D(f.Name));
			else if (f.FieldType == typeof(GameObject))
				f.SetValue(script, prefabs.TryGetValue(f.Name, out o) ? o : GameObject.Find(f.Name));
			else if (f.FieldType == typeof(GUITexture) && GameObject.Find(f.Name) != null)
				f.SetValue(script, GameObject.Find(f.Name).GetComponent<GUITexture>());
		}
	}
}

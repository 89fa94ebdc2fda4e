using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds a level's scene in code, the part the engine plays when it loads a level file: every
/// object named and every public field set the way the scripts look them up. Art is blank. The
/// menu scenes 0 to 2 hold no scripts of this project, so they are empty.
/// </summary>
public static class LevelScene
{
	public static GameDialogs dialogs;
	public static GameObject hero;
	public static GameObject enemy;
	public static GameObject guard;
	public static GameObject turret;
	public static GameObject door;
	/// <summary>The chunk the turrets copy; it waits far below the level.</summary>
	public static GameObject chunk;

	public static readonly string[] buttons = { "play", "Button_resume", "Button_restart", "Button_main", "Button_next", "Button_Exit", "Button_refill", "home" };

	/// <summary>The level loader that the host registers with Engine.levelLoader.</summary>
	public static void Build(int level)
	{
		dialogs = null;
		if (level > 2) Level();
	}

	/// <summary>The objects of one level, whatever its number.</summary>
	public static void Level()
	{
		GameObject cam = Make("Main Camera", true, null, new Vector3(0f, 50f, 0f));
		cam.tag = "MainCamera";
		dialogs = cam.AddComponent<GameDialogs>();
		dialogs.Cam = cam.AddComponent<Camera>();
		cam.AddComponent<TimeController>().enabled = false;
		CashItem cashItem = cam.AddComponent<CashItem>();
		cashItem.cash = Make("cash", false);
		cashItem.dummylock = Make("dummylock", true);
		Make("lock0", true, cashItem.dummylock.transform);
		Make("lock1", true, cashItem.dummylock.transform);

		dialogs.success = Make("success", false);
		dialogs.failed = Make("failed", false);
		dialogs.refill = Make("refill", false);
		dialogs.tank_ins = Make("tank_ins", false);
		dialogs.timesup = Make("timesup", false);
		dialogs.gameover = Make("gameover", false);
		dialogs.paused = Make("paused", false);
		dialogs.allBG = Make("allBG", false);
		dialogs.Dia_exit = Make("Dia_exit", false);
		dialogs.loading = Make("loading", false);
		dialogs.MD = Make("MD", true);
		dialogs.health = Make("health", false);
		dialogs.pause = Make("pause", true, Make("controllers", true).transform);
		dialogs.Btns = Make("Btns", true);
		dialogs.btn_Punch = Make("btn_Punch", false);
		dialogs.btn_kick = Make("btn_kick", false);
		dialogs.btn_stick = Make("btn_stick", false);
		dialogs.btn_hammer = Make("btn_hammer", false);
		dialogs.btn_key = Make("btn_key", false);
		dialogs.Btn_Sniper = Make("Btn_Sniper", true);
		dialogs.Btn_character = Make("Btn_character", false);
		dialogs.tmcash = Make("tmcash", true).AddComponent<TextMesh>();
		dialogs.timesuccess = Make("timesuccess", true).AddComponent<TextMesh>();
		dialogs.timefail = Make("timefail", true).AddComponent<TextMesh>();
		dialogs.sniper = Make("sniper", false);
		Make("sniper_radar", true, dialogs.sniper.transform).AddComponent<RadarSystem>();
		dialogs.sniperPos = Make("sniperPos", true, null, new Vector3(10f, 6f, -10f));
		dialogs.sniperPos.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
		for (int i = 0; i < buttons.Length; i++)
			Make(buttons[i], true, null, cam.transform.position + new Vector3(2f * i - 7f, 0f, 2f)).AddComponent<BoxCollider>();

		hero = Make("hero", false);
		hero.tag = "Player";
		hero.AddComponent<Animation>();
		hero.AddComponent<RadarSystem>();
		hero.AddComponent<JoystickEvent>().person = hero;
		for (int i = 0; i < 11; i++) Make("part" + i, i != 10, hero.transform);
		dialogs.Player = hero;
		dialogs.character = hero;
		dialogs.joyStick = Make("Move_Turn_Joystick", false);
		dialogs.joyStick.AddComponent<EasyJoystick>().joystickName = "Move_Turn_Joystick";

		enemy = AddEnemy(typeof(attacking), "enemy", new Vector3(0f, 0f, 8f));
		guard = AddEnemy(typeof(attacking2), "guard", new Vector3(4f, 0f, -4f));
		door = Make("door", true, null, new Vector3(0f, 0f, 5f));
		door.tag = "Door";
		door.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 0.2f);

		chunk = Make("chunk", true, null, new Vector3(0f, -100f, 0f));
		turret = AddTurret(typeof(gunparticles2), new Vector3(-6f, 0f, 0f));

		Make("tyre", true, null, new Vector3(6f, 0f, 6f)).AddComponent<tyrerotate>();
		Make("heli_bigfan", true, null, new Vector3(-8f, 4f, 8f)).AddComponent<heliBigFanRotate>();
		Make("heli_smallfan", true, null, new Vector3(-8f, 3f, 10f)).AddComponent<heliSmallFanRotate>();
		Make("slowprop", true, null, new Vector3(8f, 0f, -8f)).AddComponent<slowrotate2>().rotateSpeed = 30f;
		targetpod pod = Make("targetpod", true, null, new Vector3(-10f, 0f, -10f)).AddComponent<targetpod>();
		targetpod1 pod1 = Make("targetpod1", true, null, new Vector3(10f, 0f, 10f)).AddComponent<targetpod1>();
		pod.target1 = pod1.target1 = Make("target1", true, null, new Vector3(0f, 0f, -20f));
		pod.target2 = pod1.target2 = Make("target2", true, null, new Vector3(20f, 0f, 0f));
		pod1.target3 = Make("target3", true, null, new Vector3(-20f, 0f, 0f));
	}

	/// <summary>An enemy with its patrol, animation, sound, the hit and attack clips and a raycube
	/// at its front, driven by one of the attacking scripts.</summary>
	public static GameObject AddEnemy(System.Type script, string name, Vector3 position)
	{
		GameObject e = Make(name, true, null, position);
		e.tag = "Enemy";
		e.AddComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		e.AddComponent<CharterScript>();
		e.AddComponent<Animation>();
		e.AddComponent<AudioSource>();
		Component attack = e.AddComponent(script);
		Set(attack, "hero", hero);
		Set(attack, "mainCamera", dialogs.gameObject);
		Set(attack, "raycube", Make("raycube", true, e.transform, position + new Vector3(0f, 0f, 0.6f)));
		Set(attack, "hitsound", new AudioClip("hit"));
		Set(attack, "attacksound", new AudioClip("attack"));
		return e;
	}

	/// <summary>A gun turret, driven by one of the gunparticles scripts, firing at the hero.</summary>
	public static GameObject AddTurret(System.Type script, Vector3 position)
	{
		GameObject t = Make("turret", true, null, position);
		Component gun = t.AddComponent(script);
		Set(gun, "chunks", chunk);
		Set(gun, "position", Make("spawn", true, t.transform, position + new Vector3(0f, 1f, 0f)));
		Set(gun, "ourplayer", hero);
		return t;
	}

	/// <summary>A click, in the next frame, at the screen point of a menu button.</summary>
	public static void Click(string button)
	{
		Input.mousePosition = GameObject.Find(button).transform.position - dialogs.Cam.transform.position;
		Input.clicked = true;
	}

	static GameObject Make(string name, bool active, Transform parent = null, Vector3 position = default(Vector3))
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = position;
		o.SetActive(active);
		return o;
	}

	static void Set(Component script, string field, object value)
	{
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public).SetValue(script, value);
	}
}

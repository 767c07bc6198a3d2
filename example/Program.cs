// The host's part: builds each scene's objects in code, as Unity would load them from the scene
// files, and runs the engine stand-in's player loop on standard input. Textures, sounds, clips and
// skins are blank placeholders that carry a name.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The argument is the build index to start at, 0 when none.
	/// </summary>
	public static void Main(string[] args)
	{
		PlayerLoop.Run(Build, args.Length > 0 ? int.Parse(args[0]) : 0, Console.In);
	}

	/// <summary>
	/// Builds the scene of a build index: 0 intro, 1 horse menu, 2 level select, 3 to 6 levels 1 to 4.
	/// </summary>
	public static void Build(int level)
	{
		if (level == 0) Intro();
		else if (level == 1) HorseMenu();
		else if (level == 2) Add<SelectLevel>(Make("SelectLevel", typeof(AudioSource)), new { gamelevelsSkins = Skin("level", "style1", "style2", "style3", "style4", "style5", "style6", "home") });
		else if (level >= 3 && level <= 6) Level(level);
		else throw new ArgumentOutOfRangeException(nameof(level), "no scene " + level);
	}

	static void Intro()
	{
		GameObject water = Make("watersound", typeof(AudioSource)), drop = Make("Drop", typeof(Rigidbody)), switcher = Make("onoff");
		water.transform.position = new Vector3(0, 3, 0);
		Add<Collider>(water, new { radius = 1f, isTrigger = true });
		Add<watersound>(water);
		Add<Collider>(drop, new { radius = 0.5f });
		Add<rrrays>(drop, new { rb = drop.rigidbody });
		GameObject horse1 = Make("Horse1"), horse2 = Make("Horse2", typeof(newplayer)), cam1 = Make("Cam1", typeof(camrotate)), cam2 = Make("Cam2", typeof(camrotate1)), cam3 = Make("Cam3");
		Clips(horse2, "jumpHorse");
		Add<onoff>(switcher, new { horse1, horse2, cam1, cam2, cam3 });
		Clips(Make("Rider", typeof(animationstop)), "archerHorseGetOn", "idleHorseBowShoot");
		Make("leadsbool", typeof(leadsbool));
	}

	static void HorseMenu()
	{
		GameObject menu = Make("horestop"), horserun = Make("HorseRun", typeof(horseanim)), horseidle = Make("HorseIdle");
		PatrolBehavior pt = Add<PatrolBehavior>(horserun, new { waypoints = new[] { new Vector3(0, 0, 20), Vector3.zero }, speed = 4f });
		Add<horestop>(menu, new { pt, cam = Make("Cam"), cam2 = Make("Cam2"), horseidle, horserun, skins = Skin("menu") });
		Clips(Make("Swordsman", typeof(anim)), "idle", "run", "swordStance", "shoot", "swordStrike1", "swordStrike2");
		Add<newadd>(Make("newadd"), new { zoneId = "rewardedVideo" });
	}

	/// <summary>
	/// Levels 1 to 4: the player at the origin facing +z, and the zombies in a row ahead of it.
	/// </summary>
	static void Level(int level)
	{
		Make("Terrain", typeof(Terrain));
		GameObject player = Make("Player", typeof(MSPFps), typeof(GamePlay), typeof(TimerClass)), zombies = Make("Zombies");
		GameObject gun1 = Gun("gun1", player), gun2 = Gun("gun2", player);
		TimerClass times = player.GetComponent<TimerClass>();
		Add<Collider>(player, new { radius = 1f });
		Add<gunsonoff>(player, new { gun1, gun2, times, skins = Skin("style0", "style1", "gun2", "gun1") });
		int first = level == 6 ? 16 : 5 * level - 14;
		for (int status = first; status < first + (level == 6 ? 6 : 5); status++)
			Zombie(zombies, status, 30 + 15 * (status - first), player.transform);
		GameObject clear = Make("LevelClear");
		if (level == 3)
		{
			Add<playerfire2>(clear, new { zombieCollection = zombies, gameCleardSkin = Skin("next", "retry") });
			Add<gunswitch>(player, new { gun1, gun2 });
			Add<so>(Make("so", typeof(AudioSource)));
		}
		else if (level == 4)
		{
			Add<playerfire3>(clear, new { zombieCollection = zombies, gameCleardSkin = Skin("next", "retry") });
			GameObject troop = Body("Troop", new Vector3(20, 0, 20), null);
			Add<MarineTroopHitDownToRun>(troop, Chaser(troop.transform, player.transform));
		}
		else if (level == 5)
			Add<levelClear2>(clear, new { zombieCollection = zombies, times, gameCleardSkin = Skin("next", "retry") });
		else
			Add<LevelCleared3>(clear, new { zombieCollection = zombies, times, gameCleardSkin = Skin("retry", "next") });
	}

	static GameObject Gun(string name, GameObject player)
	{
		GameObject gun = Make(name, typeof(animationgun));
		gun.transform.parent = player.transform;
		Clips(gun, "Reload");
		return gun;
	}

	/// <summary>
	/// A zombie patrols along z towards the player and back, until activ hands it to marin.
	/// </summary>
	static void Zombie(GameObject zombies, int status, float z, Transform player)
	{
		GameObject zombie = Body("Zombie" + status, new Vector3(0, 0, z), zombies);
		Add<CapsuleCollider>(zombie, new { radius = 1f });
		zombie.animation.AddClip(Clip("death"), "death");
		PatrolBehavior patrol = Add<PatrolBehavior>(zombie, new { waypoints = new[] { new Vector3(0, 0, z - 15), new Vector3(0, 0, z) }, speed = 2f });
		marin chase = Add<marin>(zombie, Chaser(zombie.transform, player));
		chase.enabled = false;
		Add<activ>(zombie, new { PatrolBehaviorVar = patrol, TestingAI_stand_var = chase, enemy = zombie.transform, Player = player });
		Add(zombie, typeof(marin).Assembly.GetType("status" + status), new { patrolBehaviour = patrol, marine = chase });
	}

	/// <summary>
	/// The body of a zombie or a marine, facing -z, with the clips that its scripts play.
	/// </summary>
	static GameObject Body(string name, Vector3 position, GameObject parent)
	{
		GameObject body = Make(name, typeof(Rigidbody), typeof(AudioSource));
		body.transform.position = position;
		body.transform.eulerAngles = new Vector3(0, 180, 0);
		body.transform.parent = parent?.transform;
		Clips(body, "walk", "attack", "idle");
		return body;
	}

	/// <summary>
	/// The fields that marin and MarineTroopHitDownToRun share.
	/// </summary>
	static object Chaser(Transform body, Transform player) => new { model = body, moveAnim = Clip("walk"), attackAnim = Clip("attack"), idleAnim = Clip("idle"), zombieForDist = body, playerForDist = player };

	static GameObject Make(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type type in components) go.AddComponent(type);
		return go;
	}

	static T Add<T>(GameObject go, object fields = null) where T : Component => (T)Add(go, typeof(T), fields);

	/// <summary>
	/// Adds a component with the fields given, and a blank texture or sound, named after its field,
	/// in each other field of those kinds.
	/// </summary>
	static Component Add(GameObject go, Type type, object fields)
	{
		Component component = go.AddComponent(type);
		foreach (FieldInfo field in type.GetFields())
			if (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				blank.name = field.Name;
				field.SetValue(component, blank);
			}
		foreach (PropertyInfo value in fields?.GetType().GetProperties() ?? new PropertyInfo[0])
			type.GetField(value.Name).SetValue(component, value.GetValue(fields));
		return component;
	}

	static AnimationClip Clip(string name) => new AnimationClip { name = name };

	static void Clips(GameObject go, params string[] names)
	{
		Animation animation = go.AddComponent<Animation>();
		foreach (string name in names) animation.AddClip(Clip(name), name);
	}

	static GUISkin Skin(params string[] styles) => new GUISkin { customStyles = Array.ConvertAll(styles, name => new GUIStyle { name = name }) };
}

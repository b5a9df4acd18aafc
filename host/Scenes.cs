// The engine's part that its editor data plays in the real game: the five scenes and the prefabs,
// built in code with the objects the scripts find, are given or sit on (shared/scenes.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The field types that Fill fills. The match is exact, so a field typed as a subclass or as
	/// any other component type is left alone.
	/// </summary>
	static readonly Type[] placeholderTypes = { typeof(GameObject), typeof(Transform), typeof(RectTransform), typeof(Canvas), typeof(Text), typeof(RawImage),
		typeof(Button), typeof(Scrollbar), typeof(Camera), typeof(AudioSource), typeof(Animation), typeof(Texture), typeof(AudioClip) };

	/// <summary>
	/// Index i here goes with vehicleScripts[i] in MainScene, so the two arrays must keep the same
	/// length and order.
	/// </summary>
	public static readonly string[] Vehicles = { "FIRE_TRUCK_1", "Car_Yellow_1", "AMBULANCE_1", "POLICE_CAR_1", "Taxi_1", "Car_Blue_1", "Car_Green_1",
		"SchoolBus_1", "Tank", "Bike", "Spot_Bike_1", "FlyingGreenCar_4", "FlyingAmericanCar_4" };

	/// <summary>
	/// The last two entries, both DriveMe, belong to the flying cars, which MainScene also gives an
	/// RCCCarControllerV2 (i &gt;= 11).
	/// </summary>
	static readonly Type[] vehicleScripts = { typeof(FireTruck), typeof(CarYellow), typeof(AmbulanceCar), typeof(PoliceCar), typeof(Taxi), typeof(CarBlue),
		typeof(CarGreen), typeof(Bus), typeof(TankDrive), typeof(BikeDrive), typeof(SpotBike), typeof(DriveMe), typeof(DriveMe) };

	/// <summary>
	/// The shared start of the bone paths down to the shoulders, passed to Limb.
	/// </summary>
	const string Spine = "Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/";

	/// <summary>
	/// Made by BuildPrefabs on each Register and read by the scene builders, which wire them into
	/// script fields. They hold prefab roots, not scene objects.
	/// </summary>
	static GameObject money, bullet, rocket, enemyBullet;

	/// <summary>Registers the prefabs and the five scenes with the engine.</summary>
	public static void Register()
	{
		// Prefabs come first: the Main builder hands out bullet, rocket and money, and Walker
		// loads prefabs by name.
		BuildPrefabs();
		Engine.RegisterScene("Splash", () => Build(Splash));
		Engine.RegisterScene("ChooseLevel", () => Build(ChooseLevel));
		Engine.RegisterScene("Loading", () => Build(() => Obj("Loading").AddComponent<LoadingScreen>()));
		Engine.RegisterScene("WeaponStore", () => Build(() => Obj("Store").AddComponent<ShopManager>()));
		Engine.RegisterScene("Main", () => Build(MainScene));
	}

	static void Build(Action scene)
	{
		// Roots kept across the load are already in the list, and new roots are appended after
		// them, so skipping the old count limits Fill to this build's objects.
		int before = Engine.SceneRoots().Count();
		// Every scene, whatever its builder, starts with the ForSound object (BGSound with the
		// ManHit1 to ManHit4 sources) and the Ads object.
		GameObject sound = Obj("ForSound");
		BGSound bg = sound.AddComponent<BGSound>();
		bg.ManHit = Enumerable.Range(1, 4).Select(i => Obj("ManHit" + i, sound).AddComponent<AudioSource>()).ToArray();
		Obj("Ads").AddComponent<GoogleMobileAdsDemoScript>();
		scene();
		foreach (GameObject root in Engine.SceneRoots().Skip(before).ToList())
			Fill(root);
	}

	static void Splash()
	{
		GameObject menu = Obj("Menu");
		// The menu's 1280 by 720 RectTransform is the parentsize that both scaling scripts are
		// given.
		RectTransform size = Rect(menu, 1280, 720);
		menu.AddComponent<ChooseLevel>();
		menu.AddComponent<SplashHandle>();
		GameObject background = Obj("Background", menu);
		Rect(background, 0, 0);
		background.AddComponent<BGScale>().parentsize = size;
		GameObject play = Obj("PlayButton", menu);
		Rect(play, 0, 0);
		BTScale scale = play.AddComponent<BTScale>();
		// The button's rect stays 0 by 0; only realwidth and realheight carry the 200 by 100.
		scale.realwidth = 200;
		scale.realheight = 100;
		scale.parentsize = size;
	}

	static void ChooseLevel()
	{
		GameObject levels = Obj("Levels");
		ShopScene shop = levels.AddComponent<ShopScene>();
		// Thirty locks (lock1 to lock30) and thirty star groups (Stars1 to Stars30, each with
		// star1 to star3) fill arrays indexed 0 to 29.
		shop.locks = Enumerable.Range(1, 30).Select(i => Obj("lock" + i, levels).AddComponent<RawImage>()).ToArray();
		shop.StarsC = Enumerable.Range(1, 30).Select(i =>
		{
			GameObject stars = Obj("Stars" + i, levels);
			for (int j = 1; j <= 3; j++)
				Obj("star" + j, stars).AddComponent<RawImage>();
			return stars.transform;
		}).ToArray();
		shop.panel1 = Obj("panel1", levels).AddComponent<Animation>();
		shop.panel2 = Obj("panel2", levels).AddComponent<Animation>();
	}

	static void MainScene()
	{
		GameObject player = Obj("MainPlayer", null, "Player");
		Animation playerAnimation = player.AddComponent<Animation>();
		player.AddComponent<CapsuleCollider>();
		player.AddComponent<CharacterController>();
		player.AddComponent<Rigidbody>();
		Hero hero = player.AddComponent<Hero>();
		PlayerDamage damage = player.AddComponent<PlayerDamage>();
		damage.health = 100;
		damage.HealthCanvas = Hidden(player, "HealthCanvas");
		PlayerAnimationControl moves = player.AddComponent<PlayerAnimationControl>();
		moves.kickanimations = new[] { "kick", "side_kick" };
		moves.punchKicks = new[] { "punch", "cross_punch" };
		// The camera is its own root named "Main Camera", so commands reach it by the two-word
		// path; CameraPOS hangs under the camera, not under the player.
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CamHandle>();
		FireBullet fire = player.AddComponent<FireBullet>();
		fire.Bullet = bullet;
		fire.rocketbull = rocket;
		fire.player = playerAnimation;
		fire.CameraPOS = Obj("CameraPOS", camera).transform;
		player.AddComponent<PlayerFootDamage>();
		// Limb builds the bone chain under MainPlayer. The foot and both hands end in trigger box
		// colliders, and the scripts on them get the money prefab.
		GameObject foot = Limb(player, "Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot", true);
		foot.AddComponent<PlayerLeftFootDamage>().money = money;
		foreach (string side in new[] { "Left", "Right" })
			Limb(player, Spine + "Bind_" + side + "Shoulder/Bind_" + side + "Arm/Bind_" + side + "ForeArm/Bind_" + side + "Hand", true)
				.AddComponent<PlayerHandsControl>().money = money;

		GameObject map = Obj("MapCamera");
		MapHandle mapHandle = map.AddComponent<MapHandle>();
		// Fourteen arrow objects, Arow0 to Arow13, in array order.
		mapHandle.ArowObject = Enumerable.Range(0, 14).Select(i => Obj("Arow" + i, map)).ToArray();
		mapHandle.parentsize = Rect(Obj("parentsize", map), 186, 176);
		GameHandle game = Obj("GameHandle").AddComponent<GameHandle>();
		game.starT = Enumerable.Range(1, 3).Select(i => Obj("starT" + i, game.gameObject).AddComponent<RawImage>()).ToArray();
		Timer timer = Obj("Timer").AddComponent<Timer>();
		timer.timesUpCanvas = Hidden(timer.gameObject, "timesUpCanvas");
		timer.internetcanvas = Hidden(timer.gameObject, "internetcanvas");
		Obj("UI").AddComponent<AnimButton>();
		GameObject joystick = Obj("Joystick");
		joystick.AddComponent<CNAbstractController>();
		// The hero gets the joystick object, which carries the CNAbstractController whose touch1
		// the stick command sets.
		hero.Joystick = joystick;
		GameObject girls = Obj("GirlCharacter");
		GameObject males = Obj("MaleCharacter");
		// An empty root named police. The GirlCharacter and MaleCharacter roots group the walkers
		// made below.
		Obj("police");
		// Walkers are clones of the prefabs registered as whiteGirl and RedMale, renamed girl4,
		// male5 and male6.
		Walker("whiteGirl", "girl4", girls, new Vector3(-12, -7.001f, -8));
		Walker("RedMale", "male5", males, new Vector3(24, -7.001f, -48));
		Walker("RedMale", "male6", males, new Vector3(-48, -7.001f, -4));

		for (int i = 0; i < Vehicles.Length; i++)
		{
			GameObject vehicle = Obj(Vehicles[i], null, "ENEMY");
			vehicle.AddComponent<Rigidbody>();
			vehicle.AddComponent<BoxCollider>();
			// Each vehicle has a solid box collider, a trigger child named trigger, and a solid
			// child named body that is also tagged ENEMY.
			Obj("trigger", vehicle).AddComponent<BoxCollider>().isTrigger = true;
			Obj("body", vehicle, "ENEMY").AddComponent<BoxCollider>();
			// Vehicles stand 10 apart along x at z 60: index 0 at x -60 and index 12 at x 60, all
			// at y -7.001 like the walkers.
			vehicle.transform.position = new Vector3(-60 + 10 * i, -7.001f, 60);
			// Only the last two, the flying cars, get RCCCarControllerV2, and it is added before
			// their drive script.
			if (i >= 11)
				vehicle.AddComponent<RCCCarControllerV2>();
			vehicle.AddComponent(vehicleScripts[i]);
			if (Vehicles[i] == "Spot_Bike_1")
				vehicle.AddComponent<Animation>();
		}
		// The helicopter is tagged helicopter and stands alone at (0, 10, 0) with its own collider
		// and EnemyDamage.
		GameObject helicopter = Obj("HeliCopter_1", null, "helicopter");
		helicopter.transform.position = new Vector3(0, 10, 0);
		helicopter.AddComponent<Helicopter>();
		helicopter.AddComponent<BoxCollider>();
		helicopter.AddComponent<EnemyDamage>();
	}

	static void BuildPrefabs()
	{
		// Money comes first because later prefabs store it. A null name gives a prefab that is out
		// of the scene but cannot be loaded by name, so it is reached only through these fields.
		money = Prefab(null, Obj("money"));
		GameObject explosion = Obj("explosion");
		explosion.AddComponent<destroyparticle>();
		GameObject crashed = Obj("crashedhelicopter");
		crashed.AddComponent<DestroyBom>();
		// Projectiles get their scripts before the loop below makes them prefabs, so Fill sees
		// those scripts' fields.
		bullet = Projectile("Bullet", "playerbullet");
		bullet.AddComponent<DestroyBullet>().money = money;
		rocket = Projectile("Rocket", "Untagged");
		RPGbulletDestroy rpg = rocket.AddComponent<RPGbulletDestroy>();
		rpg.explosion = Prefab(null, explosion);
		rpg.money = money;
		rpg.crashedhelicopter = Prefab(null, crashed);
		enemyBullet = Projectile("EnemyBullet", "enemybullet");
		enemyBullet.AddComponent<UnityStandardAssets.Utility.TimedObjectDestructor>();
		// Prefab returns the same object it is given, so the result is not kept.
		foreach (GameObject projectile in new[] { bullet, rocket, enemyBullet })
			Prefab(null, projectile);

		// whiteGirl and RedGirl are built the same way and registered under their own names.
		foreach (string name in new[] { "whiteGirl", "RedGirl" })
		{
			GameObject girl = Character(name, "girl", out Canvas canvas);
			girl.AddComponent<WanderGirl>();
			GirlFightControl fight = girl.AddComponent<GirlFightControl>();
			fight.GirlHealth = 100;
			fight.money = money;
			fight.girlcanvas = canvas;
			Limb(girl, Spine + "Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand", true).AddComponent<GirlHandControl>();
			Prefab(name, girl);
		}

		GameObject redMale = Character("RedMale", "male", out Canvas redCanvas);
		redMale.AddComponent<WanderMale>();
		// Male adds MaleFightControl to all three male kinds; GreenMale and pizzaMale also get
		// their own fight script beside it.
		Male(redMale, redCanvas);
		redMale.AddComponent<MaleHealthControl>().MaleHealth = 100;
		Prefab("RedMale", redMale);

		GameObject greenMale = Character("GreenMale", "male", out Canvas greenCanvas);
		greenMale.AddComponent<WanderMale>();
		Male(greenMale, greenCanvas);
		GreenMaleFightControl green = greenMale.AddComponent<GreenMaleFightControl>();
		green.MaleHealth = 100;
		green.maleHealthcanvas = greenCanvas;
		// Male hand colliders are solid (trigger false), while the girls' and the policeman's
		// hands are triggers.
		Limb(greenMale, Spine + "Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand", false).AddComponent<MaleHandControl>();
		Prefab("GreenMale", greenMale);

		GameObject pizza = Character("pizzaMale", "pizza", out Canvas pizzaCanvas);
		pizza.AddComponent<WanderMale>();
		Male(pizza, pizzaCanvas);
		pizzaMaleFightControl pizzaFight = pizza.AddComponent<pizzaMaleFightControl>();
		pizzaFight.MaleHealth = 100;
		pizzaFight.maleHealthcanvas = pizzaCanvas;
		pizzaFight.fightanimation = new[] { "punching", "cross_punch" };
		Limb(pizza, Spine + "Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand", false).AddComponent<PizzaMaleHandControl>();
		Prefab("pizzaMale", pizza);

		GameObject police = Character("FatPoliceMan", "police", out Canvas policeCanvas);
		// Renamed so the policeman's canvas child is policecanvas rather than canvas.
		policeCanvas.gameObject.name = "policecanvas";
		police.AddComponent<Wander>();
		PoliceFightControl policeFight = police.AddComponent<PoliceFightControl>();
		policeFight.policehealth = 100;
		policeFight.policecanvas = policeCanvas;
		police.AddComponent<police_carhealth>();
		police.AddComponent<PoliceSiren>();
		GameObject shootTrigger = Obj("shootTrigger", police);
		shootTrigger.AddComponent<BoxCollider>().isTrigger = true;
		PoliceShoot shoot = shootTrigger.AddComponent<PoliceShoot>();
		shoot.police = police;
		// This is the Animation that Character added.
		shoot.policeshooting = police.GetComponent<Animation>();
		shoot.gun = Obj("gun", police);
		shoot.bulletPOS = Obj("bulletPOS", police).transform;
		shoot.bullet = enemyBullet;
		Limb(police, Spine + "Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand", true).AddComponent<GivePunchDamage>();
		Prefab("FatPoliceMan", police);
	}

	/// <summary>A walker of the scene's own, made from a registered prefab, standing in its group.</summary>
	static void Walker(string prefab, string name, GameObject group, Vector3 position)
	{
		// Loads the prefab by its registered name and clones it at the given position with no
		// rotation; the clone's "(Clone)" name is then replaced.
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab), position, Quaternion.identity);
		go.name = name;
		go.transform.parent = group.transform;
	}

	static void Male(GameObject male, Canvas canvas)
	{
		MaleFightControl fight = male.AddComponent<MaleFightControl>();
		fight.MaleHealth = 100;
		fight.money = money;
		fight.maleHealthcanvas = canvas;
	}

	static GameObject Character(string name, string tag, out Canvas canvas)
	{
		GameObject go = Obj(name, null, tag);
		go.AddComponent<Animation>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<CapsuleCollider>();
		canvas = Obj("canvas", go).AddComponent<Canvas>();
		return go;
	}

	static GameObject Projectile(string name, string tag)
	{
		GameObject go = Obj(name, null, tag);
		go.AddComponent<Rigidbody>();
		go.AddComponent<BoxCollider>();
		return go;
	}

	static GameObject Prefab(string name, GameObject go)
	{
		// Fill runs before registration so the placeholders are children of the prefab.
		// Instantiate then points each copy's fields at its own copied children, while Texture and
		// AudioClip placeholders lie outside the hierarchy and stay shared.
		Fill(go);
		return Engine.RegisterPrefab(name, go);
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		if (tag != null)
			go.tag = tag;
		return go;
	}

	static RectTransform Rect(GameObject go, float width, float height)
	{
		// Reuses an existing RectTransform, so a second call only resizes it.
		RectTransform rect = go.GetComponent<RectTransform>() ?? go.AddComponent<RectTransform>();
		rect.sizeDelta = new Vector2(width, height);
		return rect;
	}

	/// <summary>A prompt that its script shows on an event: a child canvas that begins hidden.</summary>
	static Canvas Hidden(GameObject owner, string name)
	{
		Canvas canvas = Obj(name, owner).AddComponent<Canvas>();
		canvas.enabled = false;
		return canvas;
	}

	/// <summary>The object at this path under root, made where missing, with a collider.</summary>
	static GameObject Limb(GameObject root, string path, bool trigger)
	{
		GameObject go = root;
		// Existing parts are reused: the second hand finds the Bind_Hips to Bind_Spine2 chain that
		// the first one made and adds only its own arm bones.
		foreach (string part in path.Split('/'))
			go = go.transform.Find(part)?.gameObject ?? Obj(part, go);
		// Only the last object on the path gets the collider.
		go.AddComponent<BoxCollider>().isTrigger = trigger;
		return go;
	}

	/// <summary>
	/// Blank placeholders for the widget, canvas, camera, sound, image, texture and plain-object
	/// fields the scene leaves unset: a child named after the field, shared by scripts that name
	/// the same field.
	/// </summary>
	static void Fill(GameObject root)
	{
		// The object list is taken before any placeholder is made, so the children that
		// Placeholder adds are not walked.
		foreach (GameObject go in root.GetComponentsInChildren<Transform>().Select(t => t.gameObject).ToList())
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
				for (Type type = script.GetType(); type.Assembly != typeof(MonoBehaviour).Assembly; type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && placeholderTypes.Contains(field.FieldType) && field.GetValue(script) == null)
							field.SetValue(script, Placeholder(go, field.Name, field.FieldType));
	}

	static object Placeholder(GameObject owner, string name, Type type)
	{
		// Texture and AudioClip fields get a new free-standing asset named after the field, one
		// per field.
		if (type == typeof(Texture) || type == typeof(AudioClip))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		// A child already named after the field is reused, so two scripts on one object with the
		// same field name share it. A GameObject field gets the child itself; other types get a
		// component on it, reused if already present.
		GameObject child = owner.transform.Find(name)?.gameObject ?? Obj(name, owner);
		if (type == typeof(GameObject))
			return child;
		if (type == typeof(RectTransform))
			return Rect(child, 0, 0);
		return child.GetComponent(type) ?? child.AddComponent(type);
	}
}

/*
 * Builds the four scenes in code and registers each builder with Engine under its scene index.
 * Each builder starts with CommonObjects, which supplies the SoundAdsController, the tagged camera
 * and the event system, and then creates and wires that scene's objects. Other code finds many of
 * these objects by name or tag: StartButton, MapButton1, LivesText, WaveText, OutCrystalContainer,
 * WinCanvas and the MainCamera tag. Renaming them changes behaviour. Art and clips are empty
 * objects that carry only a name.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part: the four scenes of the build (0 menu, 1 world and map select, 2 upgrades,
/// 3 level), made in code as the scene files would hold them. Art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Both routes end at (10, 6); Route0 starts at (-10, 0) and Route1 at (-10, 10), and they join
	/// at (0, 6).
	/// </summary>
	public static readonly Vector3[] Route0 = { new Vector3(-10, 0), new Vector3(0, 0), new Vector3(0, 6), new Vector3(10, 6) };
	public static readonly Vector3[] Route1 = { new Vector3(-10, 10), new Vector3(0, 10), new Vector3(0, 6), new Vector3(10, 6) };
	/// <summary>
	/// Six build spots; Level makes one Node per entry, named Node1 to Node6 in this order.
	/// </summary>
	public static readonly Vector3[] NodePositions = { new Vector3(1.5f, 3), new Vector3(3, 4.5f), new Vector3(-3, 1.5f), new Vector3(5, 7.5f), new Vector3(-5, 8.5f), new Vector3(-6, -1.5f) };
	/// <summary>
	/// Ten icons; the index sets each icon's numOfButton (index + 1), index 9 gets the boom setup
	/// and indices 6 to 8 get the unlock check.
	/// </summary>
	public static readonly string[] ShopIcons = { "ShopCanonTurret", "ShopVenomTurret", "ShopRocketTurret", "ShopLaserTurret", "ShopFireTurret",
		"ShopCrystalTurret", "ShopTimelTurret", "ShopOilTurret", "ShopStunTurret", "ShopBoom" };

	/// <summary>
	/// The index passed to Engine is the scene number that Engine.LoadScene and the scene
	/// controllers use.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene(0, Menu);
		Engine.RegisterScene(1, Select);
		Engine.RegisterScene(2, Upgrade);
		Engine.RegisterScene(3, Level);
	}

	// ---- helpers ----

	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		GameObject g = new GameObject(name, components);
		// With worldPositionStays false, the child keeps its local position, rotation and scale,
		// measured under the parent.
		if (parent != null) g.transform.SetParent(parent, false);
		return g;
	}

	/// <summary>
	/// The position is set after parenting and is a world position, so it is the same with or
	/// without a parent.
	/// </summary>
	static GameObject Make(string name, Vector3 position, Transform parent, params Type[] components)
	{
		GameObject g = Make(name, parent, components);
		g.transform.position = position;
		return g;
	}

	/// <summary>
	/// The object is made without a parent and handed to Engine.Prefab, whose result is what
	/// callers keep.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components) { return Engine.Prefab(Make(name, null, components)); }

	static GameObject Hidden(string name, Transform parent, params Type[] components)
	{
		// Deactivated right after creation, so GameObject.Find will not see it until something
		// activates it.
		GameObject g = Make(name, parent, components);
		g.SetActive(false);
		return g;
	}

	static Text Label(string name, Transform parent) { return Make(name, parent, typeof(RectTransform), typeof(Text)).GetComponent<Text>(); }

	static Button MakeButton(string name, Transform parent, UnityAction onClick)
	{
		Button b = Make(name, parent, typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
		// A null action leaves the button with no listener; the world buttons in Select add theirs
		// later.
		if (onClick != null) b.onClick.AddListener(onClick);
		return b;
	}

	static Sprite Art(string name) { return new Sprite { name = name }; }

	/// <summary>
	/// Names run from name0 upward; for example, Clips("gun", 6) gives gun0 to gun5.
	/// </summary>
	static AudioClip[] Clips(string name, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip { name = name + i };
		return clips;
	}

	/// <summary>
	/// Reads from a Data folder beside the program; File.ReadAllText throws if the file is not
	/// there, which stops the scene build.
	/// </summary>
	public static TextAsset Data(string file) { return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", file))); }

	/// <summary>What every scene has: the "SoundAdsController" object (sounds, ads, saved data), the camera, the event system.</summary>
	static GameObject CommonObjects()
	{
		GameObject g = Make("SoundAdsController", null, typeof(AudioSource), typeof(SoundController), typeof(AdsController), typeof(StaticValue));
		// Found by this tag elsewhere, so every scene has exactly one object with it.
		g.tag = "SoundAdsController";
		g.GetComponent<SoundController>().soundSetting = new SoundController.SoundSetting
		{
			audioS = g.GetComponent<AudioSource>(),
			buttonSounds = Clips("button", 1),
			gunsShootSounds = Clips("gun", 6),
			exploseSounds = Clips("explose", 2)
		};
		// Each scene builds its own copy from the CSV file.
		g.GetComponent<StaticValue>().file = Data("TurretInfo3.csv");
		GameObject cam = Make("Main Camera", null, typeof(Camera));
		// Turret.Start looks up ReadTurretCsv3 through this tag, and Level attaches that reader to
		// this camera.
		cam.tag = "MainCamera";
		Make("EventSystem", null, typeof(EventSystem));
		return g;
	}

	/// <summary>The gold shop panel and its owner, in the select and upgrade scenes.</summary>
	static InAppPurchaseScr GoldShop(GameObject electricPanel)
	{
		// BackGround carries InAppPurchaseScr; the canvas starts hidden and centred at (960, 540)
		// with a 400 by 300 size.
		GameObject owner = Make("BackGround", null);
		GameObject canvas = Hidden("BuyGoldCanvas", null, typeof(RectTransform), typeof(Animator));
		((RectTransform)canvas.transform).sizeDelta = new Vector2(400, 300);
		canvas.transform.position = new Vector3(960, 540);
		InAppPurchaseScr shop = owner.AddComponent<InAppPurchaseScr>();
		shop.BuyGoldCanvas = canvas;
		shop.OtherCanvas = Make("OtherCanvas", null, typeof(Animator));
		shop.ElectricPanel = electricPanel;
		shop.buttonBuyGold = MakeButton("BuyGoldButton", null, shop.BuyGoldBtn);
		shop.buttonBuyGold.transform.position = new Vector3(1800, 1000);
		shop.textGold = Label("TextGold", null);
		// The four gold buttons are wired in size order to NopTienMau, NopTienMau1, NopTienMau2
		// and NopTienMau3.
		MakeButton("Gold80", canvas.transform, shop.NopTienMau);
		MakeButton("Gold300", canvas.transform, shop.NopTienMau1);
		MakeButton("Gold600", canvas.transform, shop.NopTienMau2);
		MakeButton("Gold1500", canvas.transform, shop.NopTienMau3);
		return shop;
	}

	// ---- scene 0: main menu ----

	public static void Menu()
	{
		CommonObjects();
		GameObject.Find("Main Camera").AddComponent<FPSDisplay>();
		GameObject loading = Hidden("LoadingImage", null, typeof(RectTransform), typeof(Image));
		MainSceneControll menu = Make("MainSceneControll", null).AddComponent<MainSceneControll>();
		menu.loadingImage = loading;
		// Program clicks this button by name to leave the menu.
		MakeButton("StartButton", null, menu.MainSceneStarBtn);
		Button music = MakeButton("MusicButton", null, menu.MusicBtn);
		MakeButton("ExitButton", null, menu.ExitBtn);
		// The music button made above is handed to DontDestroyOnload, with two sprites listed in
		// order MusicOn, MusicOff.
		DontDestroyOnload keep = Make("BackgroundMusic", null, typeof(AudioSource)).AddComponent<DontDestroyOnload>();
		keep.MusicBtnSprite = new[] { Art("MusicOn"), Art("MusicOff") };
		keep.MusicBtnGobj = music;
	}

	// ---- scene 1: world and map select ----

	public static void Select()
	{
		CommonObjects();
		GameObject loading = Hidden("LoadingImage", null, typeof(RectTransform), typeof(Image));

		SceneController_my2 maps = Make("SceneController", null).AddComponent<SceneController_my2>();
		maps.LoadingImage = loading;
		// One preview shows at a time: the one at the start index (19) of SceneController_my2.
		for (int i = 1; i <= 20; i++) Make("Map" + i, maps.transform).SetActive(i == 20);
		MakeButton("LeftArrow", null, maps.ToggleLeft);
		MakeButton("RightArrow", null, maps.ToggleRight);
		MakeButton("UpgradeButton", null, maps.OpenUpgrateScene);
		MakeButton("BackButton", null, maps.BackToMainScene);
		MakeButton("ResetButton", null, maps.DeletePref);

		GameObject mapButtons = Make("MapButtons", null);
		// All twenty buttons are kept in an array so UnlockWorld can receive them below.
		Button[] mapButton = new Button[20];
		for (int i = 0; i < 20; i++)
		{
			// The handler is found by name, MapNBtn for MapButtonN; if GetMethod finds none it
			// returns null and Delegate.CreateDelegate throws, stopping the build.
			MethodInfo handler = typeof(SceneController_my2).GetMethod("Map" + (i + 1) + "Btn");
			mapButton[i] = MakeButton("MapButton" + (i + 1), mapButtons.transform, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), maps, handler));
			// Each button gets a child Open and three Star images as children.
			Make("Open", mapButton[i].transform);
			for (int s = 1; s <= 3; s++) Make("Star" + s, mapButton[i].transform, typeof(Image));
		}
		// Added only after all twenty buttons and their children exist.
		mapButtons.AddComponent<LevelSelected>();

		GameObject panel = Make("ScrollPanel", null, typeof(RectTransform), typeof(ScrollRect));
		GameObject electric = Make("ElectricPanel", null, typeof(Animation));
		Button[] worlds = new Button[4];
		for (int i = 0; i < 4; i++)
		{
			// Built with no listener; the MoveThisBtn handler is added once that component exists.
			worlds[i] = MakeButton("World" + (i + 1), panel.transform, null);
			worlds[i].gameObject.AddComponent<Animator>();
			((RectTransform)worlds[i].transform).anchoredPosition = new Vector2(300 * i, 0);
			MoveThisBtn move = worlds[i].gameObject.AddComponent<MoveThisBtn>();
			// Each world has its own hidden popup, WorldPopup1 to WorldPopup4.
			move.popupCanvas = Hidden("WorldPopup" + (i + 1), null);
			worlds[i].onClick.AddListener(move.MoveThisIconDown);
		}
		SelecScrollCotroller scroll = Make("ScrollController", null).AddComponent<SelecScrollCotroller>();
		scroll.Scrollpanel = (RectTransform)panel.transform;
		// The scroller gets the same four buttons that UnlockWorld gets below.
		scroll.bttns = worlds;
		scroll.center = (RectTransform)Make("Center", null, typeof(RectTransform)).transform;
		scroll.electricPanel = electric;
		scroll.scrollSpeed = 10;

		UnlockWorld unlock = Make("UnlockWorld", null).AddComponent<UnlockWorld>();
		// UnlockWorld counts its children as the worlds it may unlock: one per world.
		for (int i = 1; i <= 4; i++) Make("WorldSlot" + i, unlock.transform);
		unlock.listWorldBtn = worlds;
		unlock.listMapBtn = mapButton;
		// Three sprites, for worlds 2 to 4.
		unlock.WorldSprities = new[] { Art("World2"), Art("World3"), Art("World4") };
		unlock.LockMapSprite = Art("LockMap");
		unlock.UnlockMapSprite = Art("UnlockMap");
		unlock.lightStar = Art("LightStar");
		unlock.darkStar = Art("DarkStar");

		// The electric panel is shared with the scroll controller above.
		GoldShop(electric);
	}

	// ---- scene 2: permanent upgrades ----

	public static void Upgrade()
	{
		CommonObjects();
		// The text fields are filled next through reflection.
		Make("UpgratePanelContainer", null).AddComponent<UpgratePanelContainer>();
		GameObject upgrades = Make("Upgrades", null);
		upgrades.AddComponent<ChangeTurretInfor>().file = Data("TurretInfo3.csv");
		UpgrateButtonController controller = upgrades.AddComponent<UpgrateButtonController>();
		controller.textLevel = new UpgrateButtonController.TextLeveOfUpgrate();
		// Every public field of TextLeveOfUpgrate is set to a new Label named after the field and
		// placed under Upgrades.
		foreach (FieldInfo f in typeof(UpgrateButtonController.TextLeveOfUpgrate).GetFields())
			f.SetValue(controller.textLevel, Label(f.Name, upgrades.transform));
		// Only public instance fields are scanned. Text fields get a Label of the same name, and
		// int fields whose name starts with gold get a price. For example, a field named gold3
		// gets 10 * ('3' - '0') = 30.
		foreach (FieldInfo f in typeof(UpgrateButtonController).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.FieldType == typeof(Text)) f.SetValue(controller, Label(f.Name, upgrades.transform));
			// The upgrade prices of the inspector: 10 Gold a tier, from 10 at tier 1 to 40 at tier 4.
			if (f.FieldType == typeof(int) && f.Name.StartsWith("gold")) f.SetValue(controller, 10 * (f.Name[f.Name.Length - 1] - '0'));
		}
		// The two popup buttons are children of this object.
		controller.outGoldPopup = Make("OutGoldPopup", null);
		MakeButton("OkOutGold", controller.outGoldPopup.transform, controller.OkBtn_Outgold);
		MakeButton("CancelOutGold", controller.outGoldPopup.transform, controller.CancelBtn_outGold);
		controller.LoadingImage = Hidden("LoadingImage", null, typeof(RectTransform), typeof(Image));
		// Passing null means this scene's gold shop has no electric panel.
		controller.BacGroundSprite = GoldShop(null).gameObject;
		MakeButton("BackButton", null, controller.BackToSelect);
	}

	// ---- scene 3: the level ----

	public static void Level()
	{
		GameObject soundAds = CommonObjects();
		GameObject cam = GameObject.Find("Main Camera");
		// The three CSV readers and TouchMap sit on the camera tagged MainCamera, where lookups by
		// that tag will find them.
		ReadTurretCsv3 turrets = cam.AddComponent<ReadTurretCsv3>();
		turrets.apkBool = true;
		turrets.file = Data("TurretInfo3.csv");
		ReadCreepCsv creeps = cam.AddComponent<ReadCreepCsv>();
		creeps.apkBool = true;
		creeps.fileCreepCsv = Data("Creeps.csv");
		ReadSpawnerCsv3 spawner = cam.AddComponent<ReadSpawnerCsv3>();
		spawner.apkBool = true;
		spawner.fileSpawnerCsv = Data("SpawnerCsv3.csv");
		cam.AddComponent<TouchMap>();

		GameObject underMap = Make("UnderMap", null, typeof(Renderer));
		underMap.AddComponent<InfinityScrollUndermap>();
		GameObject loading = Hidden("LoadingImage", null, typeof(RectTransform), typeof(Image));
		SceneController_my maps = Make("SceneController", null).AddComponent<SceneController_my>();
		maps.LoadingImage = loading;
		maps.SoundAdsControllerObj = soundAds;
		// Twenty map children, one per map, all active here.
		for (int i = 1; i <= 20; i++) Make("Map" + i, maps.transform);

		GameObject way0 = Make("Waypoints", null);
		// Points are created as children before Waypoints is added, so the route already exists
		// when the component arrives.
		foreach (Vector3 p in Route0) Make("Point", p, way0.transform);
		way0.AddComponent<Waypoints>();
		GameObject way1 = Make("Waypoint2", null);
		foreach (Vector3 p in Route1) Make("Point", p, way1.transform);
		way1.AddComponent<Waypoint2>();
		// Four arrows alternate between the routes: Way1or0 is 0, 1, 0, 1.
		for (int i = 0; i < 4; i++) Make("Arrow", null).AddComponent<ArrowMove>().Way1or0 = i % 2;

		// Four effect pools of ten each; the effect lifetimes are 1, 0.5, 0.5 and 0.3 seconds.
		Pool("PoolCreepExploseFx", Effect("CreepExplose", 1f, typeof(AudioSource), typeof(ActiveSoundCreepExplose)));
		Pool("PoolRocketFx", Effect("RocketFx", 0.5f));
		Pool("PoolTimeFx", Effect("TimeFx", 0.5f));
		Pool("PoolBulletNotargetExplose", Effect("NoTargetFx", 0.3f));

		// GameManager sits at the last point of Route0, (10, 6), which is also where Route1 ends.
		GameObject game = Make("GameManager", Route0[Route0.Length - 1], null, typeof(CircleCollider2D));
		// PlayerStart sets the shared Money to its startMoney, 40, when it wakes.
		game.AddComponent<PlayerStart>();
		BuildManager build = game.AddComponent<BuildManager>();
		UImanager ui = game.AddComponent<UImanager>();
		WaySpawner waves = game.AddComponent<WaySpawner>();
		// Lives at the start: the win popup's three stars need exactly 20 left.
		build.ScoreStart = 20;
		// Each build shows this prefab, which carries DestroyMe.
		build.buildEffect = Prefab("BuildEffect", typeof(DestroyMe));
		build.moneyLeftText = Label("MoneyText", null);
		build.creepsPassedText = Label("CreepsPassedText", null);
		// The spawner gets the root of all creep types, whose 42 children are the types.
		waves.enemyPrefab = CreepPrefabs().transform;
		waves.CurMapText = Label("CurMapText", null);
		waves.BoomBar = Make("BoomBar", null, typeof(Image)).GetComponent<Image>();
		// The level UI takes the same loading image and SoundAdsController object as the rest of
		// the scene.
		LevelUi(ui, soundAds, loading, maps);

		Shop shop = Make("Shop", null).AddComponent<Shop>();
		shop.CanonGun = new TurretBluePrint { prefab = BulletTurret("TowerCanonContainerAnim", "TowerCanon", "BulletCanon") };
		shop.VenomGun = new TurretBluePrint { prefab = BulletTurret("TowerVioletContainerAnim", "TowerViolet", "BulletViolet") };
		shop.RocketTurret = new TurretBluePrint { prefab = BulletTurret("TowerRocketContainerAnim", "TowerRocket", "BulletRocket") };
		// Laser, fire and crystal towers use their own builders because they have no bullet pool.
		shop.LaserTurret = new TurretBluePrint { prefab = LaserTurret() };
		shop.FireTurret = new TurretBluePrint { prefab = FireTurret() };
		shop.theSecondTurret6 = new TurretBluePrint { prefab = CrystalTurret() };
		shop.TimeTurret = new TurretBluePrint { prefab = BulletTurret("TowerTimeContainerAnim", "TowerTime", "BulletTime") };
		shop.OilTurret = new TurretBluePrint { prefab = BulletTurret("TowerOilContainerAnim", "TowerOil", "BulletOil") };
		shop.StunTurret = new TurretBluePrint { prefab = BulletTurret("TowerStunContainerAnim", "TowerStun", "BulletStun") };

		// Nodes are placed before the shop icons, whose drags land on them.
		for (int i = 0; i < NodePositions.Length; i++) Node("Node" + (i + 1), NodePositions[i]);
		ShopIconsFor(shop);
	}

	static GameObject Effect(string name, float lifeTime, params Type[] extra)
	{
		GameObject fx = Prefab(name, extra);
		// Each effect deactivates itself after lifeTime seconds, so its pool can hand it out
		// again.
		fx.AddComponent<DeactivePoolObjByTime>().lifeTime = lifeTime;
		return fx;
	}

	static void Pool(string name, GameObject fx)
	{
		ObjectPoolFx pool = Make(name, null).AddComponent<ObjectPoolFx>();
		pool.objectToInstantiate = fx;
		// Ten instances per effect pool.
		pool.poolSize = 10;
	}

	/// <summary>The spawner's creep types: children CreepLv1..CreepLv42, in that order.</summary>
	static GameObject CreepPrefabs()
	{
		GameObject all = Prefab("Creeps");
		for (int i = 1; i <= 42; i++)
		{
			GameObject creep = Make("CreepLv" + i, all.transform, typeof(Enemy), typeof(EnemyHealth), typeof(CircleCollider2D));
			// The tag must match Turret.enemyTag, which defaults to Enemy, or turrets will not
			// target the creep.
			creep.tag = "Enemy";
			creep.GetComponent<CircleCollider2D>().radius = 0.3f;
			// The bar is placed at (0, 5), and EnemyHealth is given its Slider.
			GameObject bar = Make("HealthBar", new Vector3(0, 5), creep.transform, typeof(RectTransform), typeof(Slider));
			bar.AddComponent<HealthBarFacing>();
			creep.GetComponent<EnemyHealth>().heathSlider = bar.GetComponent<Slider>();
			Make("Shadow", creep.transform).AddComponent<ShadowScript>();
		}
		return all;
	}

	/// <summary>
	/// Makes four tower levels, levelName1 to levelName4. Each has child 0 PartToRotate and child 1
	/// FirePoint, the order the turret callbacks rely on in GetChild(0) and GetChild(1). For bullet
	/// towers these names, such as TowerCanon1, are the names Turret.GetCsvValue matches to pick a
	/// CSV row.
	/// </summary>
	static GameObject Container(string name, string levelName, Func<int, GameObject, GameObject> level)
	{
		GameObject container = Prefab(name);
		for (int i = 1; i <= 4; i++)
		{
			GameObject g = Make(levelName + i, container.transform, typeof(TurretCost), typeof(AudioSource));
			Make("PartToRotate", g.transform, typeof(Animator));
			Make("FirePoint", new Vector3(0, 0.5f), g.transform);
			// The callback runs while the level object is still active and its children exist; its
			// return value is not used.
			level(i, g);
			// Only level 1 stays active in the container.
			if (i > 1) g.SetActive(false);
		}
		return container;
	}

	static GameObject BulletTurret(string name, string levelName, string bulletName)
	{
		// One bullet prefab is shared by all four levels of the tower.
		GameObject bullet = Prefab(bulletName, typeof(Bullet));
		Bullet b = bullet.GetComponent<Bullet>();
		// Only the oil bullet leaves an OilCircle that lasts 4 seconds and carries an FxOilTrail;
		// every other bullet gets an impact effect that lives 0.5 seconds.
		if (bulletName == "BulletOil")
		{
			GameObject oil = Prefab("OilCircle", typeof(CircleCollider2D));
			oil.AddComponent<OilTurretToEnemy>().lifeTime = 4f;
			oil.GetComponent<OilTurretToEnemy>().OilTrailGobj = Prefab("FxOilTrail");
			b.ImpactFX = oil;
		}
		else
		{
			b.ImpactFX = Prefab(bulletName + "Impact", typeof(DestroyMe));
			b.ImpactFX.GetComponent<DestroyMe>().aliveTime = 0.5f;
		}
		return Container(name, levelName, (i, g) =>
		{
			Turret t = g.AddComponent<Turret>();
			t.partToRotate = g.transform.GetChild(0);
			t.animPart = t.partToRotate.gameObject;
			t.firePoint = g.transform.GetChild(1);
			// Five bullets per level; when none are free, Turret.Shoot fires nothing.
			ObjectPoolBullet pool = g.AddComponent<ObjectPoolBullet>();
			pool.bulletToInstantiate = bullet;
			pool.poolSize = 5;
			return g;
		});
	}

	static GameObject LaserTurret()
	{
		return Container("TowerLaserContainerAnim", "TowerLazer", (i, g) =>
		{
			g.AddComponent<LineRenderer>();
			LaserBeam laser = g.AddComponent<LaserBeam>();
			laser.partToRotate = g.transform.GetChild(0);
			laser.animPart = laser.partToRotate.gameObject;
			laser.firePoint = g.transform.GetChild(1);
			return g;
		});
	}

	static GameObject FireTurret()
	{
		return Container("TowerOrangerContainerAnim", "TowerOrange", (i, g) =>
		{
			TurretFireScr fire = g.AddComponent<TurretFireScr>();
			// The turret range and the damage circle radius are both 2.
			fire.range = 2f;
			fire.partToRotate = g.transform.GetChild(0);
			fire.animPart = fire.partToRotate.gameObject;
			// FireThrowFx becomes the level's third child, after PartToRotate and FirePoint, and
			// the damage object is a child of it.
			fire.fireThrowFx = Make("FireThrowFx", g.transform);
			fire.FireDamageGobj = Make("FireDamage", fire.fireThrowFx.transform, typeof(CircleCollider2D), typeof(FireDamage));
			fire.FireDamageGobj.GetComponent<CircleCollider2D>().radius = 2f;
			return g;
		});
	}

	static GameObject CrystalTurret()
	{
		// The crystal tower gets only TurretCrystal, and the callback uses none of the container's
		// children.
		return Container("TowerCrystalContainerAnim", "TowerCrystal", (i, g) => { g.AddComponent<TurretCrystal>(); return g; });
	}

	/// <summary>A build spot: child 0 is its panel, child 1 its range marker.</summary>
	static void Node(string name, Vector3 position)
	{
		GameObject g = Make(name, position, null, typeof(BoxCollider2D), typeof(CanvasGroup));
		Node node = g.AddComponent<Node>();
		GameObject panel = Hidden("Panel", g.transform, typeof(RectTransform));
		((RectTransform)panel.transform).sizeDelta = new Vector2(6, 4);
		GameObject range = Hidden("Range", g.transform, typeof(ShowRangeOfTurret));
		Make("RangeSpinner", range.transform);
		node.ShowRangeSpinerGobj = range;
		// The panel's six labels and two buttons are all children of the hidden panel.
		node.TextUpgateCost = Label("UpgradeCost", panel.transform);
		node.TextSellCost = Label("SellCost", panel.transform);
		node.TextTurretName = Label("TurretName", panel.transform);
		node.TextTurretLevel = Label("TurretLevel", panel.transform);
		node.TextTurretDamage = Label("TurretDamage", panel.transform);
		node.TextDiscription = Label("Discription", panel.transform);
		MakeButton("UpgradeButton", panel.transform, node.UpgrateButton);
		MakeButton("SellButton", panel.transform, node.SellButton);
	}

	static void ShopIconsFor(Shop shop)
	{
		// Program counts this container's children to detect a refused purchase.
		GameObject container = Make("OutCrystalContainer", null, typeof(RectTransform));
		// One out-of-crystal prefab is shared by all icons.
		GameObject outCrystal = Prefab("OutCrystalAnim", typeof(RectTransform), typeof(DestroyMe));
		for (int i = 0; i < ShopIcons.Length; i++)
		{
			Button icon = MakeButton(ShopIcons[i], null, null);
			DragDropScr drag = icon.gameObject.AddComponent<DragDropScr>();
			drag.numOfButton = i + 1;
			drag.ShopGobj = shop.gameObject;
			drag.outCrystalAnim = outCrystal;
			drag.outCrystalContainer = container;
			// Each icon carries its own preview prefab, named after the icon plus Icon.
			drag.PrefabTurretIconGobj = Prefab(ShopIcons[i] + "Icon");
			// Index 9 is ShopBoom; its preview gets a radius 2 collider, an Animator and
			// BoomScript.
			if (i == 9)
			{
				GameObject boom = drag.PrefabTurretIconGobj;
				boom.AddComponent<CircleCollider2D>().radius = 2f;
				boom.AddComponent<Animator>();
				boom.AddComponent<BoomScript>().FxBoomBang = Prefab("FxBoomBang");
			}
			// Indices 6 to 8 are ShopTimelTurret, ShopOilTurret and ShopStunTurret, which get the
			// lock check.
			if (i >= 6 && i <= 8)
			{
				CheckUnlockTurretScr unlock = icon.gameObject.AddComponent<CheckUnlockTurretScr>();
				unlock.lockSprite = Art("Lock");
				unlock.unlockSprite = Art("Unlock");
			}
		}
	}

	static void LevelUi(UImanager ui, GameObject soundAds, GameObject loading, SceneController_my maps)
	{
		ui.ShowAdsObj = soundAds;
		ui.LoadingImage = loading;
		ui.PauseCanvas = Make("PauseCanvas", null);
		MakeButton("ResumeButton", ui.PauseCanvas.transform, ui.SwitchPause);
		// Program's loop ends once it finds WinCanvas or LoseCanvas, and GameObject.Find sees only
		// active objects.
		ui.WinCanvas = Make("WinCanvas", null);
		ui.popupWinObj = Make("PopupWin", ui.WinCanvas.transform, typeof(RectTransform));
		// Program counts how many of Star1 to Star3 are found to report the win's stars.
		ui.star1 = Make("Star1", ui.popupWinObj.transform);
		ui.star2 = Make("Star2", ui.popupWinObj.transform);
		ui.star3 = Make("Star3", ui.popupWinObj.transform);
		ui.RewardTextObj = Hidden("RewardText", ui.popupWinObj.transform);
		ui.RewardTextGold = Label("RewardTextGold", ui.RewardTextObj.transform);
		// The win popup's next map button calls maps.ToggleRight.
		MakeButton("NextMapButton", ui.popupWinObj.transform, maps.ToggleRight);
		ui.LoseCanvas = Make("LoseCanvas", null);
		MakeButton("RestartButton", ui.LoseCanvas.transform, ui.RestartTheGameMt);
		ui.FireWallWhenLose = Hidden("FireWallWhenLose", null);
		ui.StartGameCanvas = Make("StartGameCanvas", null);
		// Program clicks a StartButton here to start the waves; it is the only one in this scene.
		MakeButton("StartButton", ui.StartGameCanvas.transform, ui.StartGame);
		ui.helpCanvas = Hidden("HelpCanvas", null);
		ui.SpeedupButton = MakeButton("SpeedupButton", null, ui.SpeedUpMt);
		ui.image2x = Make("Image2x", null);
		ui.SpeedUpSprite1x = Art("Speed1x");
		ui.SpeedUpSprite2x = Art("Speed2x");
		ui.SoundOnOffButton = MakeButton("SoundButton", null, ui.SoundOnOffBtn);
		ui.soundOnSprite = Art("SoundOn");
		ui.soundOffSprite = Art("SoundOff");
		ui.musicOnOffButton = MakeButton("MusicButton", null, ui.MusicOnOffBtn);
		ui.musicOnSprite = Art("MusicOn");
		ui.musicOffSprite = Art("MusicOff");
		MakeButton("PauseButton", null, ui.ShowPausePopup);
		MakeButton("HelpButton", null, ui.ActiveHelpCanvas);
		MakeButton("MenuButton", null, ui.MenuButton);
		ui.poolSoundObj = Make("PoolSound", null);
		GameObject star = Prefab("FxBunglua", typeof(ParticleSystem));
		star.AddComponent<CFX_AutoDestructShuriken>();
		ui.fxBunglua = star;
		ui.fxPhaohoa = Prefab("FxPhaohoa", typeof(ParticleSystem));
		ui.FireworkFx = Make("FireworkFx", null, typeof(ParticleSystem));
		ui.FireworkFx2 = Make("FireworkFx2", null, typeof(ParticleSystem));
		// The lives label Program reads is the UImanager's countDownScoreText.
		ui.countDownScoreText = Label("LivesText", null);
		ui.countDownWaveText = Label("WaveText", null);
		// A bare object that only carries the EnterOut tag.
		Make("EnterOut", null).tag = "EnterOut";
	}
}

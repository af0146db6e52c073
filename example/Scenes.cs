// The game's scenes, built in code as the Unity player would load them from its scene files, which the
// repository does not hold: build index 0 is the menu, 1 to 6 the levels. Sprites are blank
// placeholders. Seen from the camera (at z -10, looking along +z), the marker stands in front of the
// floor, and the floor in front of the creatures, so that a touch on a creature lands on the floor.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds every scene in code and stores each builder in Player.scenes by build index, so that
/// Player.Frame runs it once a load is pending. Menu and Level make the objects, add the game's
/// behaviours, and set their fields and button listeners directly. Awake and Start come only in the
/// next frame, after all of this is set. Creatures, the arrow, effects and music are made as
/// prefabs with Player.Prefab, which takes them out of the scene, so they act only through copies
/// that Instantiate makes.
/// </summary>
public static class Scenes {

	public static void Register () {
		Player.scenes[0] = Menu;
		for (int i = 1; i <= 6; i++) {
			// Each pass takes its own copy. Without it, every lambda would share i, which is 7
			// once the loop ends, so each index would build Level (7) and fall into its last
			// branch.
			int level = i;
			Player.scenes[i] = () => Level (level);
		}
	}

	/// <summary>
	/// The constructor already adds the object to Player.objects, so it is live in the scene. An
	/// inactive object also hides its children, since activeInHierarchy checks each parent.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject g = new GameObject (name);
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive (active);
		return g;
	}

	static Text Label (string name, GameObject parent = null) { return Make (name, parent).AddComponent<Text> (); }

	// A button named after the handler its onClick calls.
	static Button Click (string name, UnityAction call, GameObject parent = null) {
		// The name matters: Player.Press takes the first active object of that name that has a
		// button.
		Button b = Make (name, parent).AddComponent<Button> ();
		b.onClick.AddListener (call);
		return b;
	}

	/// <summary>
	/// The box is centred on the object's position. In Physics.Step, a pair where either box is a
	/// trigger gets OnTriggerEnter; otherwise both objects get OnCollisionEnter.
	/// </summary>
	static void Box (GameObject g, float x, float y, float z, bool trigger) {
		Collider c = g.AddComponent<Collider> ();
		c.size = new Vector3 (x, y, z);
		c.isTrigger = trigger;
	}

	/// <summary>
	/// The behaviour is added before Player.Prefab removes the object from the scene, so it gets no
	/// Awake or Update until a copy is made.
	/// </summary>
	static GameObject Effect<T> (string name) where T : MonoBehaviour, new() {
		GameObject g = Make (name);
		g.AddComponent<T> ();
		return Player.Prefab (g);
	}

	// The music prefab.
	static GameObject Music () {
		GameObject music = Make ("music");
		music.tag = "sound";
		music.AddComponent<AudioSource> ();
		music.AddComponent<Shengyin> ();
		return Player.Prefab (music);
	}

	// The shop panel with its offers and the confirmation dialog, hidden until opened.
	static GameObject Shop (buttonshop shop) {
		// The panel starts inactive, so Player.Press reaches none of these buttons until a script
		// activates it. The dialog under it needs both itself and the panel to be active.
		shop.shopPanl = Make ("ShopPanl", null, false);
		Click ("shopone", shop.shopone, shop.shopPanl);
		Click ("shoptwo", shop.shoptwo, shop.shopPanl);
		Click ("shopthree", shop.shopthree, shop.shopPanl);
		Click ("shopfour", shop.shopfour, shop.shopPanl);
		Click ("shopfive", shop.shopfive, shop.shopPanl);
		Click ("quitShop", shop.quitShop, shop.shopPanl);
		shop.isshopPanl = Make ("isshopPanl", shop.shopPanl, false);
		shop.isshopPanltext = Label ("isshopPanltext", shop.isshopPanl);
		Click ("shifoupay", shop.shifoupay, shop.isshopPanl);
		Click ("NoPay", shop.NoPay, shop.isshopPanl);
		return shop.shopPanl;
	}

	static void Menu () {
		// Only active objects are searched. A manager kept through a load by DontDestroyOnLoad
		// survives Frame's clearing, and this check keeps a second one from being made. The
		// Android stub sends pay answers to the object of this name.
		if (Object.FindObjectOfType<PlatformConnectManager> () == null)
			Make ("PlatformConnectManager").AddComponent<PlatformConnectManager> ();
		GameObject menu = Make ("menu");
		bottononclisk set = menu.AddComponent<bottononclisk> ();
		GameObject_Button begin = menu.AddComponent<GameObject_Button> ();
		Shengyinshengy sound = menu.AddComponent<Shengyinshengy> ();
		buttonshop shop = menu.AddComponent<buttonshop> ();
		sound.obje = Music ();
		begin.MenuPanel = menu;
		set.playgameButton = Click ("playgame", set.playgame);
		set.setgameButton = Click ("setGame", set.setGame);
		set.ShopPanlButton = Click ("ShopPanlFangfa", set.ShopPanlFangfa);
		set.PlayMusicButton = Click ("OffMusic", set.OffMusic).gameObject;
		// This button runs two listeners in the order they were added: set.PlayMusic, then
		// sound.kaiMusic.
		Button playMusic = Click ("PlayMusic", set.PlayMusic);
		playMusic.onClick.AddListener (sound.kaiMusic);
		set.OffMusicButton = playMusic.gameObject;
		Click ("BeginGame", begin.BeginGame);
		Click ("BeginGameOne", begin.BeginGameOne);
		Click ("BeginGameTwo", begin.BeginGameTwo);
		Click ("ShopOpenClose", begin.ShopOpenClose);
		set.setPanl = Make ("setPanl", null, false);
		Click ("quitsetGame", set.quitsetGame, set.setPanl);
		Click ("restartGame", set.restartGame, set.setPanl);
		set.setrestartPanl = Make ("setrestartPanl", set.setPanl, false);
		Click ("YesrestartGame", set.YesrestartGame, set.setrestartPanl);
		Click ("NorestartGame", set.NorestartGame, set.setrestartPanl);
		set.ShopPanl = begin.ShopPanel = Shop (shop);
	}

	static void Level (int n) {
		Text debug = Label ("ceshii");
		debug.gameObject.SetActive (false);
		GameObject gun = Make ("gun");
		gun.tag = "gun";
		gunmove marker = gun.AddComponent<gunmove> ();
		marker.ceshii = debug;
		// This is a non-trigger box 0.2 by 0.2 and 3 deep. At the origin its front face is at z
		// -1.5, ahead of the floor's at -1.
		Box (gun, 0.2f, 0.2f, 3, false);
		GameObject camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ();
		cameramo aim = camera.AddComponent<cameramo> ();
		aim.gun = gun;
		aim.ceshii = debug;
		GameObject floor = Make ("floor");
		floor.tag = "flo";
		floor.transform.position = new Vector3 (0, 0, -1);
		// Worked case: a tap at (5, 5) misses the marker, which spans only 0.1 on either side of x
		// 0 and y 0. The ray from the camera then meets the floor, which covers x within 30 and y
		// within 25, at (5, 5, -1).
		Box (floor, 60, 50, 0, false);

		GameObject bow = Make ("bow");
		bow.transform.position = new Vector3 (0, -15, 0);
		bow.AddComponent<ceshi> ().zhunxin = gun;
		producejt launcher = bow.AddComponent<producejt> ();
		GameObject arrow = Make ("jt");
		arrow.tag = "jt";
		rotatemove shot = arrow.AddComponent<rotatemove> ();
		shot.miaozhu = shot.zhunxin = gun;
		shot.ceshi = debug;
		shot.p = launcher;
		// Without gravity, whatever velocity its script gives the arrow carries it in a straight
		// line; Physics.Step adds gravity only where useGravity is set.
		arrow.AddComponent<Rigidbody> ().useGravity = false;
		Box (arrow, 1.2f, 1, 1, false);
		// This becomes a prefab only after its fields are set. Instantiate points copied fields at
		// copies only for objects inside the copied tree, so each copied arrow still holds the
		// marker, the debug label and this launcher.
		launcher.jt = Player.Prefab (arrow);
		launcher.ro = bow;

		GameObject game = Make ("game");
		PlayOnePlay play = game.AddComponent<PlayOnePlay> ();
		guanqiaChangge goals = game.AddComponent<guanqiaChangge> ();
		levelScore score = game.AddComponent<levelScore> ();
		buttonshopPanl shopPanl = game.AddComponent<buttonshopPanl> ();
		buttonshop shop = game.AddComponent<buttonshop> ();
		OverButtonClick over = game.AddComponent<OverButtonClick> ();
		game.AddComponent<Shengyinshengy> ().obje = Music ();
		play.ScoreText = Label ("ScoreText");
		score.scoreText = Label ("scoreText");
		play.tilitext = goals.tilitext = Label ("tilitext");
		play.shopTiliText = goals.shopTiliText = Label ("shopTiliText");
		goals.guoguanmubiaotuzi = Label ("guoguanmubiaotuzi");
		goals.guoguanmubiaoZhizhu = Label ("guoguanmubiaoZhizhu");
		goals.guoguanmubiaoShe = Label ("guoguanmubiaoShe");
		goals.guoguanmubiaoBianfu = Label ("guoguanmubiaoBianfu");
		play.Guoguan = Make ("Guoguan");
		play.GuoguanText = Label ("GuoguanText", play.Guoguan);
		play.shejiButton = goals.shejiButton = shopPanl.shejiButton = Click ("sheji", shot.sheji);
		Click ("ShiyongTili", play.ShiyongTili);
		Click ("ShopPanlFang", shopPanl.ShopPanlFang);
		Click ("GoOut", marker.GoOut);
		play.ShopPanl = goals.ShopPanl = shopPanl.ShopPanl = Shop (shop);
		// These buttons hang under the shop panel, so they are hidden and unpressable along with
		// it.
		Click ("guanbishop", shopPanl.guanbishop, shop.shopPanl);
		Click ("Restart", over.Restart, shop.shopPanl);
		Click ("QuitGame", over.QuitGame, shop.shopPanl);
		Click ("renext", shopPanl.renext, shop.shopPanl);
		Click ("nexttwo", shopPanl.nexttwo, shop.shopPanl);

		GameObject spawn = Make ("spawners");
		if (n == 1) {
			// Goal copies play's labels, shop and shot button, so it must come after those are set
			// above.
			levelone one = Goal<levelone> (spawn, play);
			one.guoguanmubiaotuzi = goals.guoguanmubiaotuzi;
			Click ("GuoGuan", one.GuoGuan);
			spawn.AddComponent<producemo> ().moster1 = Rabbit<Path> ("monster1");
			spawn.AddComponent<producenoright> ().moster1 = Rabbit<Pathright> ("monster1right");
		} else if (n == 2) {
			leveltwo two = Goal<leveltwo> (spawn, play);
			two.guoguanmubiaoZhizhu = goals.guoguanmubiaoZhizhu;
			Click ("GuoGuan", two.GuoGuan);
			spawn.AddComponent<producezhizhu> ().zhizhu = Spider ();
		} else if (n == 3) {
			produceshe snakes = spawn.AddComponent<produceshe> ();
			snakes.zoushe = Snake<shemove> ();
			snakes.youshe = Snake<shemoveright> ();
		} else if (n == 4) {
			producebianfu bats = spawn.AddComponent<producebianfu> ();
			bats.zoubianfu = Bat<bianfurightmove> ();
			bats.youbianfu = Bat<bianfumove> ();
		} else if (n == 5) {
			peoducelevelfive bats = spawn.AddComponent<peoducelevelfive> ();
			bats.bianfuzou = Bat<bianfurightmove> ();
			bats.bianfuyou = Bat<bianfumove> ();
			// A single spider prefab is held by both the bat spawner and the spider spawner.
			bats.zhizhufive = spawn.AddComponent<producezhizhufive> ().zhizhu = Spider ();
			produceshefive snakes = spawn.AddComponent<produceshefive> ();
			snakes.zoushefive = Snake<shemove> ();
			snakes.youshefive = Snake<shemoveright> ();
		} else {
			producebianfuseven bats = spawn.AddComponent<producebianfuseven> ();
			bats.bianfuzou = Bat<bianfurightmove> ();
			bats.bianfuyou = Bat<bianfumove> ();
			producesheseven snakes = spawn.AddComponent<producesheseven> ();
			snakes.zoushefive = Snake<shemove> ();
			snakes.youshefive = Snake<shemoveright> ();
			spawn.AddComponent<producezhizuseven> ().zhizhu = Spider ();
			ProduceCiWei hedgehogs = spawn.AddComponent<ProduceCiWei> ();
			hedgehogs.zouCiWei = Hedgehog<Ciwei> ();
			hedgehogs.youCiWei = Hedgehog<CiWeiRight> ();
		}
	}

	// A creature's object: a box around it, a trigger but for the rabbits, and a body without gravity
	// where its script sets its velocity.
	static GameObject Creature (string name, float width, float height, bool trigger, bool body) {
		GameObject g = Make (name);
		Box (g, width, height, 1, trigger);
		// Where there is a body, useGravity is off. Without a body, Physics.Step does not move the
		// object at all.
		if (body) g.AddComponent<Rigidbody> ().useGravity = false;
		return g;
	}

	// Path or Pathright: hops along its path on iTween; its collider is no trigger, so the arrow
	// and the rabbit both get OnCollisionEnter.
	static GameObject Rabbit<T> (string tag) where T : MonoBehaviour, new() {
		GameObject g = Creature ("tuzi", 1.2f, 1.2f, false, false);
		g.tag = tag;
		// dynamic sets the fields by name at run time, so a type that lacks one of them throws
		// when the level is built, not when the code compiles.
		dynamic rabbit = g.AddComponent<T> ();
		// Instantiate clones array fields, so each copy gets its own ten points rather than
		// sharing these.
		rabbit.paths = new Vector3[10];
		rabbit.pathstemp = new Vector3[10];
		rabbit.mosdathdonghua1 = Effect<mosterdathannimator> ("mosdathdonghua1");
		rabbit.blood1 = Effect<bolloxiaoshi> ("blood1");
		rabbit.blood2 = Effect<bloodtwoxiaoshi> ("blood2");
		return Player.Prefab (g);
	}

	// levelone or leveltwo, wired to the HUD and shop that PlayOnePlay uses.
	static T Goal<T> (GameObject spawn, PlayOnePlay play) where T : MonoBehaviour, new() {
		dynamic level = spawn.AddComponent<T> ();
		level.tilitext = play.tilitext;
		level.shopTiliText = play.shopTiliText;
		level.ShopPanl = play.ShopPanl;
		level.shejiButton = play.shejiButton;
		return level;
	}

	static GameObject Spider () {
		GameObject g = Creature ("zhizhu", 1.5f, 1.5f, true, false);
		// Unlike the other bodies here, this one keeps useGravity at its default of true.
		// Physics.Step therefore pulls it down at 9.81 per second each second unless its script
		// changes that.
		g.AddComponent<Rigidbody> ();
		zhizhumove spider = g.AddComponent<zhizhumove> ();
		spider.dathsprite = new Sprite ();
		// This is a child object: Player.Prefab takes children out of the scene too, and
		// Instantiate copies it and points dathzhizu at the copy.
		spider.dathzhizu = Make ("zhizhusprite", g);
		spider.dathzhizu.AddComponent<SpriteRenderer> ().sprite = new Sprite ();
		spider.boold2 = Effect<ceshiiiii> ("boold2");
		return Player.Prefab (g);
	}

	static GameObject Snake<T> () where T : MonoBehaviour, new() {
		GameObject g = Creature ("she", 2, 1, true, true);
		dynamic snake = g.AddComponent<T> ();
		snake.sheone = Make ("sheone", g);
		snake.shetwo = Make ("shetwo", g);
		snake.dath = Effect<shexiaoshi> ("dath");
		return Player.Prefab (g);
	}

	static GameObject Bat<T> () where T : MonoBehaviour, new() {
		GameObject g = Creature ("bianfu", 1.5f, 1.5f, true, false);
		dynamic bat = g.AddComponent<T> ();
		bat.paths = new Vector3[10];
		bat.pathstemp = new Vector3[10];
		bat.bianfu = g;
		bat.dath = bat.blood2 = Effect<ceshiiiii> ("dath");
		return Player.Prefab (g);
	}

	static GameObject Hedgehog<T> () where T : MonoBehaviour, new() {
		GameObject g = Creature ("ciwei", 1.5f, 1, true, true);
		dynamic hedgehog = g.AddComponent<T> ();
		// The hedgehog's own object; Instantiate repoints this field at each copy.
		hedgehog.CiWeione = g;
		hedgehog.dath = Effect<ceshiiiii> ("dath");
		return Player.Prefab (g);
	}
}

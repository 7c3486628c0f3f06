// The build list, each scene built in code as its scene file would hold it: the objects the scripts
// use, named after their fields, with their components and tags. No art: a blank object stands for
// each model. Private [SerializeField] fields are set by reflection, as the engine's loader does.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("Main_Menu", MainMenu);
		Engine.AddScene("Selection", Selection);
		Engine.AddScene("Level1", Level1);
		Engine.AddScene("Snow1", Snow1);
	}

	static GameObject Make(string name, bool active = true, string tag = "Untagged", GameObject parent = null, Vector3 position = default)
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		go.transform.SetParent(parent?.transform);
		go.transform.position = position;
		return go;
	}

	/// <summary>
	/// Names count from 1, as in Truck1, and positions spread on x and z: the fourth gets (20, 0,
	/// 5).
	/// </summary>
	static GameObject[] Many(string name, int count, bool active = true, string tag = "Untagged", GameObject parent = null) =>
		Enumerable.Range(1, count).Select(i => Make(name + i, active, tag, parent, new Vector3(i * 5, 0, i % 3 * 5))).ToArray();

	static Text Label(string name, string text = "", GameObject parent = null, bool active = true)
	{
		var label = Make(name, active, parent: parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Image Bar(string name, GameObject parent)
	{
		var bar = Make(name, parent: parent).AddComponent<Image>();
		bar.fillAmount = 0;
		return bar;
	}

	/// <summary>
	/// Throws NullReferenceException when no private instance field has exactly that name, so the
	/// names keep the scripts' spelling.
	/// </summary>
	static void Serialized(object component, string field, object value) =>
		component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);

	static GameObject Body(GameObject go)
	{
		go.AddComponent<Collider>();
		go.AddComponent<Rigidbody>();
		return go;
	}

	static EnemyScript Enemy(GameObject go)
	{
		Body(go).AddComponent<NavMeshAgent>();
		var enemy = go.AddComponent<EnemyScript>();
		// MenuTests expects the first menu waypoint only after about two seconds, this newtarget
		// value.
		enemy.newtarget = 2;
		enemy.speed = 5;
		return enemy;
	}

	static void MainMenu()
	{
		var menu = Make("MenuManager").AddComponent<MenuManager>();
		menu.Inputs = Make("Inputs");
		menu.playername = Make("NameField", parent: menu.Inputs).AddComponent<InputField>();
		menu.seetingpanel = Make("SettingPanel", false);
		menu.seeting = menu.seetingpanel.AddComponent<Animator>();
		Serialized(menu, "Tottalcrown", Label("CrownText"));
		Serialized(menu, "aud", Make("Music").AddComponent<AudioSource>());
		menu.soundbtn = Make("SoundButton");
		menu.sondbtn = menu.soundbtn.AddComponent<Button>();
		// Element 0 is the sound-on sprite the button starts with; the sound test expects SoundOff
		// after one click.
		menu.sound = new[] { new Sprite { name = "SoundOn" }, new Sprite { name = "SoundOff" } };
		menu.soundbtn.AddComponent<Image>().sprite = menu.sound[0];
		menu.playbtn = Make("PlayButton");
		menu.selectionbtn = Make("SelectionButton");
		menu.Exitpanel = Make("ExitPanel", false);
		menu.startpanel = Make("StartPanel", false);
		menu.Loadingscene = Make("Loadingscene", false);
		menu.loading = Bar("LoadingBar", menu.Loadingscene);
		Serialized(menu, "loadtext", Label("LoadText", parent: menu.Loadingscene));
		Many("Destination", 4, tag: "Destination");
		foreach (var go in Many("MenuEnemy", 3)) Enemy(go);
	}

	static void Selection()
	{
		Make("DataHandler").AddComponent<DataHandler>();
		// The same eight trucks go to Buy, CarSelector and LevelLoad, so all three show and hide
		// the same objects.
		var trucks = Many("Truck", 8, false);
		var yes = Many("Owned", 8, false);
		// Seven prices for eight trucks: Price i belongs to Truck i + 1 and reads i * 50, so
		// Price2 is 100.
		var text = Enumerable.Range(1, 7).Select(i => Label("Price" + i, (i * 50).ToString(), active: false).gameObject).ToArray();
		var button = Many("BuyButton", 7, false);
		var buy = Make("Shop").AddComponent<Buy>();
		buy.yes1 = yes[0]; buy.yes2 = yes[1]; buy.yes3 = yes[2]; buy.yes4 = yes[3]; buy.yes5 = yes[4]; buy.yes6 = yes[5]; buy.yes7 = yes[6]; buy.yes8 = yes[7];
		buy.buytext1 = text[0]; buy.buytext2 = text[1]; buy.buytext3 = text[2]; buy.buytext4 = text[3]; buy.buytext5 = text[4]; buy.buytext6 = text[5]; buy.buytext7 = text[6];
		buy.Buybtn1 = button[0]; buy.Buybtn2 = button[1]; buy.Buybtn3 = button[2]; buy.Buybtn4 = button[3]; buy.Buybtn5 = button[4]; buy.Buybtn6 = button[5]; buy.Buybtn7 = button[6];
		buy.Spinner1 = trucks[0]; buy.Spinner2 = trucks[1]; buy.Spinner3 = trucks[2]; buy.Spinner4 = trucks[3]; buy.Spinner5 = trucks[4]; buy.Spinner6 = trucks[5]; buy.Spinner7 = trucks[6]; buy.Spinner8 = trucks[7];
		buy.Playbtn = Make("PlayButton", false);
		buy.Playbtn1 = Make("PlayButton1", false);
		buy.Bought = Make("Bought", false);
		buy.NotBought = Make("NotBought", false);
		buy.scoretext = Label("CrownText");
		var selector = Make("CarSelector").AddComponent<CarSelector>();
		selector.Smippner1 = trucks[0]; selector.Smippner2 = trucks[1]; selector.Smippner3 = trucks[2]; selector.Smippner4 = trucks[3];
		selector.Smippner5 = trucks[4]; selector.Smippner6 = trucks[5]; selector.Smippner7 = trucks[6]; selector.Smippner8 = trucks[7];
		Make("LevelLoad").AddComponent<LevelLoad>().spinner = trucks;
		Make("Ok").AddComponent<Ok>().Panel = buy.NotBought;
	}

	static void Level1()
	{
		var level = Make("LevelManager").AddComponent<LevelManager>();
		level.EnvSelect = Many("Arena", 8, false);
		level.playernametext = Enumerable.Range(1, 8).Select(i => Label("PlayerName" + i)).ToArray();
		level.point1 = Make("Waypoints1");
		level.point2 = Make("Waypoints2");
		// Each waypoint set has its own tag; the alternate arena test expects enemies to use
		// Destination1 from Waypoints2.
		Many("Destination", 4, tag: "Destination", parent: level.point1);
		Many("AltDestination", 4, tag: "Destination1", parent: level.point2);
		level.counterpanel = Make("CounterPanel");
		level.counter3 = Make("Counter3", parent: level.counterpanel);
		level.counter2 = Make("Counter2", false, parent: level.counterpanel);
		level.counter1 = Make("Counter1", false, parent: level.counterpanel);
		level.go = Make("Go", false, parent: level.counterpanel);
		Serialized(level, "Exitpanel", Make("ExitPanel", false));
		Serialized(level, "totallEnemy", Label("EnemyCount"));
		// Keep in step with the twelve enemies made below; EnemyCount reads 11 after one is
		// knocked off.
		Serialized(level, "Enemylenght", 12);
		Serialized(level, "Winner", Make("WinnerPanel", false));
		// DummyPlayer and DummyCamera hold the places the alternate arena moves the player and
		// camera to.
		level.Dumyyplayer = Make("DummyPlayer", position: new Vector3(0, 0, 60));
		Serialized(level, "Dummycamera", Make("DummyCamera", position: new Vector3(0, 20, 50)));
		level.Camera = Make("Main Camera", position: new Vector3(0, 20, -10));
		level.Loadingscene = Make("Loadingscene", false);
		level.Loading = Bar("LoadingBar", level.Loadingscene);
		Serialized(level, "loadtext", Label("LoadText", parent: level.Loadingscene));
		level.YOuwon = Make("Award", false);
		level.won = level.YOuwon.AddComponent<YOuwon>();

		var score = Make("ScoreManager").AddComponent<ScoreManager>();
		Serialized(score, "gameplaytextscore", Label("Score"));
		Serialized(score, "Scoretext", Label("ScoreText"));

		var player = Body(Make("Player", tag: "Player"));
		Make("Crown", false, parent: player);
		var script = player.AddComponent<Player>();
		script.youlose = Make("LosePanel", false, "Youlose");
		script.part = Make("HitEffect");
		var vehicle = Make("Vehicle").AddComponent<DataImplementation>();
		// Inactive children of the player, in shop order, so the arena shows only the chosen one.
		var trucks = Many("Truck", 8, false, parent: player);
		vehicle.Spinner1 = trucks[0]; vehicle.Spinner2 = trucks[1]; vehicle.Spinner3 = trucks[2]; vehicle.Spinner4 = trucks[3];
		vehicle.Spinner5 = trucks[4]; vehicle.Spinner6 = trucks[5]; vehicle.Spinner7 = trucks[6]; vehicle.Spinner8 = trucks[7];

		// After Go, enemies first head for this position, found by its Transform tag.
		Make("Center", tag: "Transform", position: new Vector3(0, 0, 10));
		foreach (var go in Many("Enemy", 12, tag: "Enemy1"))
		{
			// Enemy12 gives Marker12: Substring(5) drops the five letters of Enemy, so that prefix
			// must stay.
			Make("Marker" + go.name.Substring(5), tag: "Destroy1", parent: go);
			Enemy(go);
		}
		Make("Gameover", tag: "Gameover").AddComponent<Collider>();
		// 74 name labels, all of which the alternate arena test expects filled.
		Make("Names").AddComponent<RandomAssignname>().Enemyname = Enumerable.Range(1, 74).Select(i => Label("EnemyName" + i)).ToArray();
		Make("RotatingCrown").AddComponent<Rotation>();
	}

	static void Snow1()
	{
		var tint = Make("CarSelection").AddComponent<CarSelection>();
		tint.arry1 = new[] { new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 1, 0), new Color(1, 1, 0), new Color(1, 1, 1) };
		tint.truck = Make("Truck");
		tint.truck.AddComponent<Renderer>();
		tint.truck1 = Make("Truck1");
		tint.truck1.AddComponent<Renderer>();
	}
}

// The host's part: the build's scenes, made in code since no scene files are written here, each
// with every object and inspector value that its scripts read.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// A button on the screen and what a click, or a press and a release, calls.
public class Button : Component {
	/// <summary>
	/// Program.Run runs one of these per command; when the chosen one is null, as Brack's Click is,
	/// the command gets the usage text back instead.
	/// </summary>
	public Action Click, Press, Release;
}

/// <summary>
/// Register has to run before Engine.Load, which finds a scene by its index in Engine.Scenes.
/// </summary>
public static class Scenes {
	/// <summary>
	/// A car's index is its number everywhere: the saved MyCarIs, CarMaterials, the car models, and
	/// the garage's figure and key arrays all follow this order.
	/// </summary>
	static readonly string[] CarNames = { "Marote", "Corsa", "Shahen", "Getz", "Daewoo", "Ipeza", "Accent", "Cruze", "BMW" };
	// Assets shared by the Menu and the levels.
	static readonly Material[] CarMaterials = CarNames.Select (n => new Material { name = n }).ToArray ();
	static readonly Color[] Colours = {
		new Color (1, 1, 1), new Color (1, 0, 0), new Color (0, 1, 0), new Color (0, 0, 1), new Color (1, 1, 0), new Color (0, 0, 0),
		new Color (1, 0.5f, 0), new Color (0, 1, 1), new Color (1, 0, 1), new Color (0.5f, 0.5f, 0.5f), new Color (0.5f, 0, 1) };

	/// <summary>
	/// This is the build order: Intro, at index 0, is what Program loads first, and Level-1 to
	/// Level-4 get indices 3 to 6 and share one builder.
	/// </summary>
	public static void Register (){
		Engine.Scenes.Add (("Intro", Intro));
		Engine.Scenes.Add (("Loading", Loading));
		Engine.Scenes.Add (("Menu", Menu));
		for (int i = 1; i <= 4; i++) Engine.Scenes.Add (("Level-" + i, Level));
	}

	/// <summary>
	/// x, y and z count from the parent; an inactive object stays in Engine.Objects but is skipped
	/// by Find, Show and the collider checks.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0){
		GameObject o = new GameObject (name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3 (x, y, z);
		o.SetActive (active);
		return o;
	}
	static GameObject Model (string name, Material material, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0){
		GameObject o = Obj (name, parent, active, x, y, z);
		o.AddComponent<Renderer> ().material = material;
		return o;
	}
	static Text Label (string name, GameObject parent = null){ return Obj (name, parent).AddComponent<Text> (); }
	static Button Btn (string name, GameObject parent, Action click){
		Button button = Obj (name, parent).AddComponent<Button> ();
		button.Click = click;
		return button;
	}
	static ScrollTexture Backdrop (){ return Model ("Backdrop", new Material { name = "Backdrop" }, null, true, 0, 0, 20).AddComponent<ScrollTexture> (); }

	static void Intro (){
		ScrollTexture backdrop = Backdrop ();
		backdrop.intro = true;
		backdrop.TimeToFreez = 3;
		backdrop.MaroteCar = Model ("MaroteCar", CarMaterials[0], null, false);
		Material tyre = new Material { name = "Tyre", color = new Color (0, 0, 0) };
		// Three wheels sit at z -1.5, 0 and 1.5; as the car's children they hide and move with it.
		backdrop.wRotation = new float[] { -1.5f, 0, 1.5f }.Select (z => Model ("Wheel", tyre, backdrop.MaroteCar, true, 0, -0.5f, z).AddComponent<WellsRotation> ()).ToArray ();
		backdrop.ImgeName = Obj ("ImgeName", null, false);
		backdrop.ImgeName.AddComponent<Image> ().sprite = new Sprite { name = "Title" };
	}
	static void Loading (){
		LoadingScript loading = Obj ("Loading").AddComponent<LoadingScript> ();
		loading.imageScreen = loading.gameObject.AddComponent<Image> ();
		loading.LoadScreen = new[] { 1, 2, 3 }.Select (i => new Sprite { name = "LoadScreen" + i }).ToArray ();
		loading.LoadThisLevel = "Menu";
	}
	static void Menu (){
		Backdrop ();
		MenuList menu = Obj ("MenuList").AddComponent<MenuList> ();
		menu.Cars = CarNames.Select ((n, i) => Model (n, CarMaterials[i])).ToArray ();
		menu.MonyText = Label ("Money");
		Btn ("BackCar", null, menu.BackCar);
		Btn ("NextCar", null, menu.NextCar);
		Btn ("GarageButton", null, menu.GarageButton);
		for (int i = 1; i <= 4; i++) {
			// The name is copied each pass because the lambdas would otherwise share the loop's
			// one i, which is 5 by the time any button is clicked.
			string level = "Level-" + i;
			Btn (level, null, () => menu.PlayLevel (level));
		}
		// The garage starts inactive, so Program.Run refuses its buttons as not on the screen
		// until GarageButton turns it on.
		menu.Garage = Obj ("Garage", null, false);
		ColerAndPower garage = menu.Garage.AddComponent<ColerAndPower> ();
		Btn ("BackButton", menu.Garage, menu.BackButton);
		Btn ("UpgrateButton", menu.Garage, garage.UpgrateButton);
		Btn ("ColerButton", menu.Garage, garage.ColerButton);
		garage.UpgradeAndColoer = new[] { Obj ("Upgrade", menu.Garage), Obj ("Colours", menu.Garage) };
		garage.TopAndAccleAndBrack = new[] { "TopSpeed", "Acceleration", "BrakePower" }.Select (n => Obj (n, garage.UpgradeAndColoer[0]).AddComponent<Scrollbar> ()).ToArray ();
		garage.UpgratePrice = Label ("UpgratePrice", garage.UpgradeAndColoer[0]);
		Btn ("UpgrateMyCar", garage.UpgradeAndColoer[0], garage.UpgrateMyCar);
		// Binds each button by name to ColerAndPower's public methods Coer0 to Coer9; a missing
		// method makes CreateDelegate throw while the scene is built.
		for (int k = 0; k < 10; k++) Btn ("Coer" + k, garage.UpgradeAndColoer[1], (Action)Delegate.CreateDelegate (typeof (Action), garage, "Coer" + k));
		garage.CarMaterial = CarMaterials;
		garage.CarColer = Colours;
		// GmScript's level-0 figures, scaled so that a level-3 bar (a third more) stays within 1.
		garage.TopSpeedCars = new[] { 20, 22.5f, 24.5f, 25, 27.5f, 30, 32.5f, 33, 37 }.Select (v => v / 50).ToArray ();
		// The largest figures, 37/50 = 0.74, 10/15 ≈ 0.667 and 9/15 = 0.6, come to about 0.987,
		// 0.889 and 0.8 when a third higher.
		garage.accelerationCars = new[] { 5, 6, 6.5f, 7, 7.5f, 8, 8.5f, 8.5f, 10 }.Select (v => v / 15).ToArray ();
		garage.BrakePowerCars = new[] { 3, 4, 4.5f, 5, 5.5f, 6, 7, 7, 9 }.Select (v => v / 15).ToArray ();
		garage.ColerMemore = CarNames.Select (n => n + "Coler").ToArray ();
		garage.MemoreCarPowerUp = new[] { "marotePU", "CorsaPU", "ShahenPU", "GetzPU", "DaewooPU", "IpezaPU", "AccentPU", "CruzePU", "BMWPU" };
	}
	// Level-1 to Level-4.
	static void Level (){
		// Its 2 × 1 × 4 box matches the traffic's, so two boxes touch when their centres are under
		// 2 apart in x and under 4 in z; cars in lanes 3 apart never touch.
		GameObject player = Obj ("Player");
		player.tag = "Player";
		player.AddComponent<BoxCollider> ().size = new Vector3 (2, 1, 4);
		PlayerControl pc = player.AddComponent<PlayerControl> ();
		Model ("HeadLight", new Material { name = "Light", color = new Color (1, 1, 0.5f) }, player, true, 0, 0, 2.5f).AddComponent<HideLightCar> ();
		// The line trails the player by 15; its box spans the lanes and touches a 4-long car whose
		// centre is within (1 + 4) / 2 = 2.5 of it in z.
		GameObject line = Obj ("LimtedLine", player, true, 0, 0, -15);
		line.AddComponent<BoxCollider> ().size = new Vector3 (20, 5, 1);
		line.AddComponent<LimtedLine> ();

		GameObject gm = Obj ("GM");
		gm.AddComponent<GmScript> ().PlayerCar = CarNames.Select ((n, i) => Model (n, CarMaterials[i], player, false)).ToArray ();
		ScoreGams score = gm.AddComponent<ScoreGams> ();
		score.ScoreText = Label ("Score");
		score.TextMoney = Label ("Money", score.ScoreText.gameObject);

		GameControl gc = Obj ("GameControl").AddComponent<GameControl> ();
		pc.GC = gc;
		gc.ScoreText = score.ScoreText.gameObject;
		gc.FinshUI = Obj ("FinshUI", null, false);
		gc.FinelScore = Label ("FinelScore", gc.FinshUI);
		gc.MoneyText = Label ("MoneyText", gc.FinshUI);
		Btn ("BackButton", gc.FinshUI, gc.BackButton);
		Btn ("RestartButton", gc.FinshUI, gc.RestartButton);
		gc.PauseButton = Btn ("PauseButt", null, gc.PauseButt).gameObject;
		gc.PauseMenu = Obj ("PauseMenu");
		Btn ("Resume", gc.PauseMenu, gc.PauseButt);
		Btn ("MenuButton", gc.PauseMenu, gc.MenuButton);
		gc.BrackButtons = Obj ("BrackButtons");
		Button brake = Btn ("Brack", gc.BrackButtons, null);
		brake.Press = pc.BrackDown;
		brake.Release = pc.BrackUp;

		SpawnCars spawn = Obj ("SpawnCars").AddComponent<SpawnCars> ();
		spawn.SpawnPoint = new[] { new Vector3 (-3, 0, 0), new Vector3 (0, 0, 0), new Vector3 (3, 0, 0) };
		spawn.SpawnTime = 4;
		// Each car is tagged CarSystem, which PlayerControl's OnTriggerEnter checks, and then
		// Engine.Asset takes it out of the scene, so only Instantiate's copies are shown and
		// collide.
		spawn.Cars = new[] { ("Van", Colours[3]), ("Truck", Colours[6]) }.Select (t => {
			GameObject car = Model (t.Item1, new Material { name = t.Item1, color = t.Item2 });
			car.tag = "CarSystem";
			car.AddComponent<BoxCollider> ().size = new Vector3 (2, 1, 4);
			return Engine.Asset (car);
		}).ToArray ();

		// Three road sections; entering one moves a section to three lengths ahead of it.
		Material asphalt = new Material { name = "Road", color = Colours[9] };
		GameObject[] road = new[] { 0, 1, 2 }.Select (i => Model ("Road", asphalt, null, true, 0, -0.5f, 50 + 100 * i)).ToArray ();
		foreach (GameObject section in road) {
			// The player at z 0 touches the first section at once: |0 - 50| = 50 is under (4 +
			// 100) / 2 = 52, and 0.5 apart in y is under 1.
			section.AddComponent<BoxCollider> ().size = new Vector3 (20, 1, 100);
			MapMoving moving = section.AddComponent<MapMoving> ();
			moving.AnotherPlans = road;
			// The spawn point moves with its section: for the first section, at z 50, it lies at
			// world z 350.
			moving.SpawnPoint = Obj ("SpawnPoint", section, true, 0, 0, 300).transform;
		}
	}
}

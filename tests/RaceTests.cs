/*
 * Plays Level-1 through Program.Run and checks the race: the chosen car's upgraded figures,
 * speeding up, braking and steering, traffic spawning and removal, and the road moving ahead. It
 * also checks that a crash banks the money once, that pause stops the race, and that the headlight
 * is hidden in Level-3.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest {
	static Transform Player { get { return Find ("Player").transform; } }
	static PlayerControl Control { get { return Find ("Player").GetComponent<PlayerControl> (); } }
	/// <summary>
	/// Prefabs are out of Engine.Objects, so only live traffic copies are counted.
	/// </summary>
	static GameObject[] Traffic { get { return Engine.Objects.Where (o => o.tag == "CarSystem").ToArray (); } }
	// A traffic car this far ahead of the player, in the lane at x.
	static GameObject CarAhead (float x, float z){
		return Object.Instantiate (Get<SpawnCars> ("SpawnCars").Cars[0], new Vector3 (x, 0, Player.position.z + z), Quaternion.identity);
	}

	[Fact]
	public void TheChosenCarRacesWithItsUpgradeFigures (){
		PlayerPrefs.SetInt ("MyCarIs", 2);
		PlayerPrefs.SetInt ("ShahenPU", 2);
		Load ("Level-1");
		Assert.Equal (new[] { 29f, 6.5f, 8.5f }, new[] { PlayerControl.TopSpeedCar, PlayerControl.BrakePower, PlayerControl.acceleration });
		GameObject[] cars = Get<GmScript> ("GM").PlayerCar;
		Assert.Equal (new[] { cars[2] }, cars.Where (c => c.activeSelf));
	}

	[Fact]
	public void TheCarSpeedsUpToItsTopBrakesAndEarnsOnlyAboveTenAndAHalf (){
		Load ("Level-1");
		Run ("wait 2");
		// Marote, car 0 by default, gains 5 a second, so its speed is about 10 after 2 s and is
		// then held at its top speed of 20.
		Assert.Equal (10, Control.PlayerSpeed, 0.1);
		Assert.Equal ("0", Get<Text> ("Score").text);
		Run ("wait 3");
		Assert.Equal (20, Control.PlayerSpeed);
		Assert.True (ScoreGams.ScoreInt > 40);
		Assert.Equal (ScoreGams.ScoreInt / 6, ScoreGams.MyMoney, 0.01);
		Run ("press Brack", "wait 1");
		// Braking takes 3 a second off: 20 - 3 = 17.
		Assert.Equal (17, Control.PlayerSpeed, 0.1);
		Run ("release Brack", "steer 1", "wait 1");
		// Gaining 5 a second brings 17 back to the cap of 20; steering at 1 × 6 a second would
		// move 6 to the side, clamped to RoadSide 3.
		Assert.Equal (20, Control.PlayerSpeed, 0.1);
		Assert.Equal (3, Player.position.x);
	}

	[Fact]
	public void TrafficSpawnsAheadInTheLanesAndIsRemovedAtTheLine (){
		Load ("Level-1");
		Run ("wait 4.1");
		GameObject car = Assert.Single (Traffic);
		Assert.Contains (car.transform.position.x, new[] { -3f, 0f, 3f });
		Assert.InRange (car.transform.position.z - Player.position.z, 85, 90);
		GameObject passing = CarAhead (3, 10);
		Run ("wait 1");
		Assert.Contains (passing, Engine.Objects);
		Run ("wait 1");
		Assert.DoesNotContain (passing, Engine.Objects);
	}

	[Fact]
	public void EnteringTheRoadMovesASectionToItsSpawnPoint (){
		Load ("Level-1");
		Run ("wait 1");
		// The first section, at z 50, is touched from the start and moves to its spawn point at 50
		// + 300.
		Assert.Single (Engine.Objects, o => o.name == "Road" && o.transform.position.z == 350);
	}

	[Fact]
	public void ACrashShowsTheResultsSavesTheMoneyOnceAndStopsTheTraffic (){
		PlayerPrefs.SetInt ("MyMony", 100);
		Load ("Level-1");
		Run ("wait 3");
		// A car 3 ahead in the player's lane overlaps at once, since 3 is under 4.
		CarAhead (0, 3);
		Run ("wait 0.1");
		Assert.True (Find ("FinshUI").activeSelf);
		Assert.False (Find ("Score").activeSelf);
		Assert.Equal (0, Control.PlayerSpeed);
		string money = Get<Text> ("MoneyText").text;
		Assert.NotEqual ("0", money);
		Assert.Equal (Get<Text> ("Score").text, Get<Text> ("FinelScore").text);
		Assert.Equal (100 + int.Parse (money), PlayerPrefs.GetInt ("MyMony"));
		// This car touches too, but CarCrashing is already set, so the money is not banked a
		// second time.
		CarAhead (0, 0);
		Run ("wait 5");
		Assert.Equal (2, Traffic.Length);
		Assert.Equal (100 + int.Parse (money), PlayerPrefs.GetInt ("MyMony"));
		Run ("click RestartButton");
		Assert.Equal ("Level-1", Application.loadedLevelName);
		Assert.False (Find ("FinshUI").activeSelf);
		CarAhead (0, 0);
		// 0.1 s into the new run the speed is about 0.5, under the ten and a half needed to earn,
		// so the banked money is unchanged.
		Run ("wait 0.1", "click BackButton");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal ((100 + int.Parse (money)).ToString (), Get<Text> ("Money").text);
	}

	[Fact]
	public void PauseStopsTheRaceUntilResumedAndTheMenuButtonRestoresTime (){
		Load ("Level-1");
		Run ("wait 2", "click PauseButt");
		Assert.True (Find ("PauseMenu").activeSelf);
		// Engine.Frame calls Update only on enabled scripts, so the disabled PlayerControl moves
		// nothing.
		Assert.False (Control.enabled);
		float z = Player.position.z;
		Run ("wait 2");
		Assert.Equal (z, Player.position.z);
		Run ("click Resume", "wait 0.1");
		Assert.True (Player.position.z > z);
		Run ("click PauseButt", "click MenuButton");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheHeadlightIsHiddenInLevelThree (){
		Load ("Level-1");
		Assert.True (Find ("HeadLight").activeSelf);
		Load ("Level-3");
		Assert.False (Find ("HeadLight").activeSelf);
	}
}

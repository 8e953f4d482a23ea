/*
 * Runs the Menu scene through Program.Run's clicks and checks what MenuList and ColerAndPower save
 * in PlayerPrefs. It covers the chosen car, a colour that is painted only with the garage open,
 * and upgrades that cost more at each level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void ChoosingACarShowsOnlyItsModelAndSavesIt (){
		Load ("Menu");
		GameObject[] cars = Get<MenuList> ("MenuList").Cars;
		Run ("click BackCar");
		// With no saved car, index 0 wraps back to (0 + 9 - 1) % 9 = 8.
		Assert.Equal (8, PlayerPrefs.GetInt ("MyCarIs"));
		Assert.Equal (new[] { cars[8] }, cars.Where (c => c.activeSelf));
		Run ("click NextCar", "click NextCar");
		Assert.Equal (1, PlayerPrefs.GetInt ("MyCarIs"));
		Assert.Equal (new[] { cars[1] }, cars.Where (c => c.activeSelf));
	}

	[Fact]
	public void AColourIsPaintedAndSavedOnlyWhileTheGarageIsOpen (){
		Load ("Menu");
		ColerAndPower garage = Get<ColerAndPower> ("Garage");
		Material material = garage.CarMaterial[0];
		material.color = garage.CarColer[0];
		// Called directly while the garage is closed, it must neither save nor paint.
		garage.Coer3 ();
		Assert.Equal (0, PlayerPrefs.GetInt ("MaroteColer"));
		Assert.Equal (garage.CarColer[0], material.color);
		Run ("click GarageButton", "click ColerButton", "click Coer3");
		Assert.Equal (4, PlayerPrefs.GetInt ("MaroteColer"));
		Assert.Equal (garage.CarColer[4], material.color);
		material.color = garage.CarColer[0];
		// A colour set by hand is painted back from the saved one within a frame.
		Run ("wait 0.1");
		Assert.Equal (garage.CarColer[4], material.color);
	}

	[Fact]
	public void UpgradesArePaidForOneLevelAtATime (){
		PlayerPrefs.SetInt ("MyMony", 20000);
		PlayerPrefs.SetInt ("MyCarIs", 2);
		Load ("Menu");
		ColerAndPower garage = Get<ColerAndPower> ("Garage");
		Run ("click GarageButton");
		Assert.Equal ("5000", garage.UpgratePrice.text);
		Assert.Equal (garage.TopSpeedCars[2], garage.TopAndAccleAndBrack[0].size);
		Run ("click UpgrateMyCar");
		Assert.Equal (15000, PlayerPrefs.GetInt ("MyMony"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ShahenPU"));
		Assert.Equal ("10000", garage.UpgratePrice.text);
		Assert.Equal (garage.BrakePowerCars[2] * 1.1, garage.TopAndAccleAndBrack[2].size, 0.0001);
		// A second click straight away changes nothing; after the wait, 10000 more leaves 5000,
		// and then the 15000 price is more than is left.
		Run ("click UpgrateMyCar");
		Assert.Equal (1, PlayerPrefs.GetInt ("ShahenPU"));
		Run ("wait 3", "click UpgrateMyCar");
		Assert.Equal (5000, PlayerPrefs.GetInt ("MyMony"));
		Assert.Equal (2, PlayerPrefs.GetInt ("ShahenPU"));
		Assert.Equal ("15000", garage.UpgratePrice.text);
		Run ("wait 3", "click UpgrateMyCar");
		Assert.Equal (5000, PlayerPrefs.GetInt ("MyMony"));
		Assert.Equal (2, PlayerPrefs.GetInt ("ShahenPU"));
		Run ("click Level-1");
		Assert.Equal (29f, PlayerControl.TopSpeedCar);
	}
}

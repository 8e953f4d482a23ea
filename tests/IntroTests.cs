/*
 * Drives the Intro and Loading scenes with timed waits through Program.Run and checks what shows
 * when. It covers the scrolling backdrop, the car near 2 s, the title near 3 s, then a still
 * screen, and finally the loads of Loading and Menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroTests : GameTest {
	[Fact]
	public void IntroShowsTheCarThenFreezesUnderTheTitleThenLoads (){
		Load ("Intro");
		Material backdrop = Get<Renderer> ("Backdrop").material;
		Transform wheel = Find ("Wheel").transform;
		Run ("wait 1");
		Assert.True (backdrop.mainTextureOffset.y > 0);
		Assert.False (Find ("MaroteCar").activeSelf);
		Run ("wait 1.1");
		Assert.True (Find ("MaroteCar").activeSelf);
		Assert.True (wheel.eulerAngles.x > 0);
		Assert.False (Find ("ImgeName").activeSelf);
		Run ("wait 1");
		Assert.True (Find ("ImgeName").activeSelf);
		Vector2 offset = backdrop.mainTextureOffset;
		float turned = wheel.eulerAngles.x;
		Run ("wait 0.5");
		// Once the title is up, the backdrop and the wheels stand still.
		Assert.Equal (offset, backdrop.mainTextureOffset);
		Assert.Equal (turned, wheel.eulerAngles.x);
		Assert.Equal ("Intro", Application.loadedLevelName);
		Run ("wait 0.5");
		Assert.Equal ("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingShowsOneOfItsSpritesAndOpensTheMenuAfterThreeSeconds (){
		Load ("Loading");
		LoadingScript loading = Get<LoadingScript> ("Loading");
		Assert.Contains (Get<Image> ("Loading").sprite, loading.LoadScreen[..3]);
		Run ("wait 2.9");
		Assert.Equal ("Loading", Application.loadedLevelName);
		// A wait of 2.9 s and then 0.2 s puts the three seconds between the two checks.
		Run ("wait 0.2");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}

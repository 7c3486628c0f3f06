using UnityEngine;
using Xunit;

public class TintTests : GameTest
{
	[Fact]
	public void TintStepsThroughTheColoursOnBothTrucksAndPlaySavesIt()
	{
		Run("frames 1", "click MenuManager.play Selection", "frames 2", "click LevelLoad.LoadLevel 3", "frames 2");
		Assert.Equal("Snow1", Scene);
		var truck = Find("Truck").GetComponent<Renderer>().material;
		var truck1 = Find("Truck1").GetComponent<Renderer>().material;
		Assert.Equal(new Color(1, 0, 0), truck.color);
		Run("click CarSelection.OnCarChangeBtn -1");
		Assert.Equal(new Color(1, 1, 1), truck.color);
		Run("click CarSelection.OnCarChangeBtn 1");
		Assert.Equal(new Color(1, 0, 0), truck1.color);
		Run("click CarSelection.OnCarChangeBtn 1");
		Assert.Equal(new Color(0, 0, 1), truck.color);
		Assert.Equal(new Color(0, 0, 1), truck1.color);
		Run("click CarSelection.OnPlayBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("ColorNumber"));
		Run("frames 2");
		Assert.Equal("Snow1", Scene);
		Assert.Equal(new Color(1, 0, 0), Find("Truck").GetComponent<Renderer>().material.color);
	}
}

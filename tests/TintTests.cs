/*
 * Enters the snow level from the shop and steps the truck tint by plus and minus one, checking
 * that both truck objects share each colour and that play saves the index.
 */
using UnityEngine;
using Xunit;

public class TintTests : GameTest
{
	static readonly Color Red = new Color(1, 0, 0), Blue = new Color(0, 0, 1), Yellow = new Color(1, 1, 0), White = new Color(1, 1, 1);

	static void Step(int value, Color expected)
	{
		Run("click CarSelection.OnCarChangeBtn " + value);
		Assert.Equal(expected, Find("Truck").GetComponent<Renderer>().material.color);
		Assert.Equal(expected, Find("Truck1").GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void TintWalksTheWholeRingBothWaysOnBothTrucksAndPlaySavesIt()
	{
		Run("frames 1", "click MenuManager.play Selection", "frames 2", "click LevelLoad.LoadLevel 3", "frames 2");
		Assert.Equal("Snow1", Scene);
		Assert.Equal(Red, Find("Truck").GetComponent<Renderer>().material.color);
		Step(1, Blue);
		Step(-1, Red);
		// Stepping back from red wraps round to white and then yellow, so the colours form a ring.
		Step(-1, White);
		Step(-1, Yellow);
		Step(1, White);
		Step(1, Red);
		Step(-1, White);
		Run("click CarSelection.OnPlayBtn");
		// White is stored as colour number 4.
		Assert.Equal(4, PlayerPrefs.GetInt("ColorNumber"));
		Run("frames 2");
		Assert.Equal("Snow1", Scene);
		Assert.Equal(Red, Find("Truck").GetComponent<Renderer>().material.color);
	}
}

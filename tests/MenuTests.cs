/*
 * Drives the main menu through scripted frames, clicks, typed text and key presses, then checks
 * the shown objects, saved preferences, active scene and the captured log and console text. Each
 * test starts from a fresh game set up by the base class, so a frame is usually run first to let
 * the menu start before anything is clicked.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void RewardVideoIsFetchedThenShownAndTheTotalShowsItsFiveCrowns()
	{
		// The first press only fetches a video, so the balance must still be zero until the second
		// press and a frame have passed.
		Run("frames 1", "click MenuManager.play Rewardvideo");
		Assert.Equal(0, PlayerPrefs.GetInt("Highscore"));
		Run("click MenuManager.play Rewardvideo", "frames 1");
		Assert.Equal(5, PlayerPrefs.GetInt("Highscore"));
		// One video is worth five crowns, and the label keeps a leading space before the count.
		Assert.Equal(" 5", Find("CrownText").GetComponent<Text>().text);
		Assert.Contains("Rewarded ad shown", log.ToString());
		Assert.Contains("HeyzapAds.Start", log.ToString());
		Assert.Contains("Advertisement.Initialize", log.ToString());
	}

	[Fact]
	public void StartPanelShowsOncePerInstallAndOkHidesIt()
	{
		Run("frames 1");
		Assert.True(Shown("StartPanel"));
		Run("click MenuManager.play OK");
		Assert.False(Shown("StartPanel"));
		// Going to the shop and quitting back reloads the menu, which proves the panel is not
		// shown a second time.
		Run("click MenuManager.play Selection", "frames 2", "click LevelLoad.Quit", "frames 2");
		Assert.Equal("Main_Menu", Scene);
		Assert.False(Shown("StartPanel"));
	}

	[Fact]
	public void EmptyNameSavesPlayerAndTheTypedNameShowsOnTheArenaLabels()
	{
		Run("frames 1");
		// The first frame alone already stores the default name.
		Assert.Equal("Player", PlayerPrefs.GetString("Playername"));
		Run("type Ann", "click MenuManager.setname", "click MenuManager.play Play", "frames 2");
		for (int i = 1; i <= 8; i++)
			Assert.Equal("Ann", Find("PlayerName" + i).GetComponent<Text>().text);
	}

	[Fact]
	public void SettingsOpenThenCloseOnceTheClosingAnimationHasPlayed()
	{
		Run("frames 1", "click MenuManager.seetings");
		Assert.True(Shown("SettingPanel"));
		// The second press starts the closing animation; after 60 frames the animator is in its
		// off state but the panel is still active, and it is hidden within 7 more frames.
		Run("click MenuManager.seetings", "frames 60");
		Assert.Equal("Settingoff", Find("SettingPanel").GetComponent<Animator>().state);
		Assert.True(Shown("SettingPanel"));
		Run("frames 7");
		Assert.False(Shown("SettingPanel"));
	}

	[Fact]
	public void SoundButtonPausesAndResumesAudioAndSwapsItsSprite()
	{
		var image = Find("SoundButton").GetComponent<Image>();
		Run("frames 1", "click MenuManager.play Sound");
		Assert.True(AudioListener.pause);
		Assert.Equal("SoundOff", image.sprite.name);
		Run("click MenuManager.play Sound");
		Assert.False(AudioListener.pause);
		Assert.Equal("SoundOn", image.sprite.name);
	}

	[Fact]
	public void EscapeShowsTheExitPanelWithAnInterstitialNoHidesItYesQuits()
	{
		Run("frames 1", "key Escape", "frames 1");
		Assert.True(Shown("ExitPanel"));
		Assert.Contains("Interstitial ad shown", log.ToString());
		Run("click MenuManager.play NO");
		Assert.False(Shown("ExitPanel"));
		Assert.False(Engine.QuitRequested);
		Run("click MenuManager.play Yes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void PolicyOpensThePolicyAddress()
	{
		Run("frames 1", "click MenuManager.play Policy");
		Assert.Contains("OpenURL https://studio.example/privacy-policy.html", output.ToString());
	}

	[Fact]
	public void PlayHidesTheButtonsShowsAnInterstitialAndLoadsTheArena()
	{
		Run("frames 1", "click MenuManager.play Play");
		Assert.False(Shown("PlayButton") || Shown("SelectionButton") || Shown("SoundButton") || Shown("Inputs"));
		Assert.Contains("Interstitial ad shown", log.ToString());
		Run("frames 1");
		Assert.Equal("Level1", Scene);
	}

	[Fact]
	public void SelectionLoadsTheShop()
	{
		Run("frames 1", "click MenuManager.play Selection", "frames 1");
		Assert.Equal("Selection", Scene);
	}

	[Fact]
	public void MenuEnemiesHeadForAWaypointEveryNewtargetSeconds()
	{
		var agent = Find("MenuEnemy1").GetComponent<NavMeshAgent>();
		// Waiting 119 frames is too early for a destination; two more frames must set it to the
		// position of one tagged waypoint.
		Run("frames 119");
		Assert.Equal(default, agent.destination);
		Run("frames 2");
		var first = agent.destination;
		Assert.Contains(GameObject.FindGameObjectsWithTag("Destination"), w => w.transform.position.Equals(first));
	}
}

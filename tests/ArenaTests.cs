using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class ArenaTests : GameTest
{
	static void EnterArena(int seed = 1) => Run("frames 1", "seed " + seed, "click MenuManager.play Play", "frames 2");

	// Into the arena, past the countdown and until every enemy's collider is on.
	static void PlayRound()
	{
		EnterArena();
		Run("frames 419");
	}
	static Vector3 Force(string name) => Find(name).GetComponent<Rigidbody>().GetAccumulatedForce();
	/// <summary>
	/// Unit vector pointing from the first object toward the second; it is zero when both stand
	/// within 1e-5 of one spot.
	/// </summary>
	static Vector3 Away(string from, string to) => (Find(to).transform.position - Find(from).transform.position).normalized;
	static void AssertForce(Vector3 expected, string name)
	{
		// Only x and z are checked, each to one decimal place; y is ignored.
		Assert.Equal(expected.x, Force(name).x, 1);
		Assert.Equal(expected.z, Force(name).z, 1);
	}
	static NavMeshAgent Agent(string name) => Find(name).GetComponent<NavMeshAgent>();
	static string Text(string name) => Find(name).GetComponent<Text>().text;

	[Fact]
	public void AnAlternateArenaMovesPlayerAndCameraAndUsesItsOwnWaypoints()
	{
		// Seed 0 is the case that lands in Arena6 with the second waypoint set, the one tagged
		// Destination1.
		EnterArena(seed: 0);
		Assert.True(Shown("Arena6") && Shown("Waypoints2") && Shown("Truck1"));
		Assert.False(Shown("Waypoints1"));
		Assert.Equal(Find("DummyPlayer").transform.position, Find("Player").transform.position);
		Assert.Equal(Find("DummyCamera").transform.position, Find("Main Camera").transform.position);
		Assert.All(Find("Enemy1").GetComponent<EnemyScript>().enemy, w => Assert.Equal("Destination1", w.tag));
		Assert.All(Enumerable.Range(1, 74), i => Assert.NotEmpty(Text("EnemyName" + i)));
	}

	[Fact]
	public void TheCountdownHoldsTheEnemiesUntilGo()
	{
		EnterArena();
		Assert.True(Shown("Counter3"));
		Run("frames 45");
		// Frame counts add up from entering the arena: Counter2 by 45, Counter1 by 87, Go by 129,
		// gameplay on by 159, and the panel gone with gameplay off by 171.
		Assert.True(Shown("Counter2") && !Shown("Counter3"));
		Run("frames 42");
		Assert.True(Shown("Counter1"));
		Run("frames 42");
		Assert.True(Shown("Go"));
		Run("frames 30");
		Assert.True(LevelManager._instance.gameplay);
		Assert.Equal(default, Agent("Enemy1").destination);
		Run("frames 12");
		Assert.False(Shown("CounterPanel") || LevelManager._instance.gameplay);
	}

	[Fact]
	public void AfterGoEnemiesHeadForTheCenterThenForWaypointsAndArmTheirColliders()
	{
		EnterArena();
		var collider = Find("Enemy1").GetComponent<Collider>();
		Run("frames 285");
		// At 285 frames after entering, no destination is set. By 295 it is the Center. The
		// collider is still off at 395 and back on by 410.
		Assert.Equal(default, Agent("Enemy1").destination);
		Run("frames 10");
		Assert.Equal(Find("Center").transform.position, Agent("Enemy1").destination);
		Run("frames 100");
		Assert.False(collider.enabled);
		Run("frames 15");
		Assert.True(collider.enabled);
		Run("frames 20");
		var waypoint = Agent("Enemy1").destination;
		// Equals is used because this Vector3 defines no == operator.
		Assert.Contains(GameObject.FindGameObjectsWithTag("Destination"), w => w.transform.position.Equals(waypoint));
	}

	[Fact]
	public void AnEnemyThatHitsAnotherKnocksItAwayStopsItForFourSecondsEvenIfItFallsOffAndIsRecorded()
	{
		PlayRound();
		Run("collide Enemy1 Enemy2");
		// Expected push: 40000/60, about 666.7, along the line from Enemy1 to Enemy2.
		AssertForce(Away("Enemy1", "Enemy2") * (40000 / 60f), "Enemy2");
		Assert.False(Agent("Enemy2").enabled || Find("Enemy2").GetComponent<EnemyScript>().move);
		Assert.Equal("Enemy2", PlayerPrefs.GetString("Enemy"));
		// Falling off does not cut the stop short: the agent is still off 235 frames later and
		// back on by 245.
		Run("collide Enemy1 Gameover", "frames 235");
		Assert.False(Agent("Enemy2").enabled);
		Run("frames 10");
		Assert.True(Agent("Enemy2").enabled && Find("Enemy2").GetComponent<EnemyScript>().move);
	}

	[Fact]
	public void ThePlayersBumpAtEqualScoresRecordsTheEnemySpawnsTheEffectAndPushesBothApart()
	{
		PlayRound();
		Run("collide Player Enemy1");
		Assert.Equal("Enemy1", PlayerPrefs.GetString("Enemynamess"));
		Assert.NotNull(Find("HitEffect(Clone)"));
		// At equal scores both are pushed: the player by -3000/60 (-50) along the line toward
		// Enemy1, and the enemy by +50.
		AssertForce(Away("Player", "Enemy1") * (-3000 / 60f), "Player");
		AssertForce(Away("Player", "Enemy1") * (3000 / 60f), "Enemy1");
		Assert.False(Agent("Enemy1").enabled);
		Run("frames 125");
		Assert.True(Agent("Enemy1").enabled);
	}

	[Fact]
	public void ThePlayersBumpWithAHigherScoreShovesTheEnemyAndWithALowerOneBouncesThePlayer()
	{
		PlayRound();
		// Pushing Enemy1 off gives the player 1 point against Enemy2's 0, so the next bump moves
		// only Enemy2 and the player's force sum stays unchanged.
		Run("collide Player Enemy1", "collide Enemy1 Gameover");
		var player = Force("Player");
		Run("collide Player Enemy2");
		AssertForce(player, "Player");
		AssertForce(Away("Player", "Enemy2") * (10000 / 60f), "Enemy2");
		// Enemy3 is the last to touch Enemy4 and Enemy5 before they fall, so it reaches 2 points
		// and now out-scores the player: only the player is pushed back.
		Run("collide Enemy4 Enemy3", "collide Enemy4 Gameover", "collide Enemy5 Enemy3", "collide Enemy5 Gameover");
		Assert.Equal(2, ScoreManager.enemycores3);
		var enemy = Force("Enemy3");
		Run("collide Player Enemy3");
		AssertForce(player - Away("Player", "Enemy3") * (10000 / 60f), "Player");
		AssertForce(enemy, "Enemy3");
	}

	[Fact]
	public void AKnockedOffEnemyIsOutAndItsLastPusherScoresAndGrows()
	{
		PlayRound();
		// Enemy4 was the last to touch Enemy3, so Enemy4 takes the point. Enemy3's marker hides
		// and the count drops from 12 to 11.
		Run("collide Enemy3 Enemy4", "collide Enemy3 Gameover", "frames 1");
		Assert.False(Shown("Marker3"));
		Assert.Equal("11", Text("EnemyCount"));
		Assert.Equal(1, ScoreManager.enemycores4);
		Assert.Equal(0, ScoreManager.playerscores);
		Assert.Equal(3.5f, Find("Enemy4").transform.localScale.x);
	}

	[Fact]
	public void ThePlayersStandingPushScoresAndGrowsThePlayerAtOneAndAtTwo()
	{
		PlayRound();
		// Each standing push adds one point. The player's scale is 3 at one point and 3.5 at two.
		Run("collide Player Enemy1", "collide Enemy1 Gameover", "frames 1");
		Assert.Equal("1", Text("Score"));
		Assert.Equal(3f, Find("Player").transform.localScale.x);
		Run("collide Player Enemy2", "collide Enemy2 Gameover", "frames 1");
		Assert.Equal("2", Text("ScoreText"));
		Assert.Equal(3.5f, Find("Player").transform.localScale.x);
		Assert.Equal(0, ScoreManager.enemycores1 + ScoreManager.enemycores2);
	}

	[Fact]
	public void AnEnemyPushAfterThePlayersTakesThePointAway()
	{
		PlayRound();
		// Enemy2 touches Enemy1 after the player did, so the point goes to Enemy2, the last to
		// touch.
		Run("collide Player Enemy1", "collide Enemy1 Enemy2", "collide Enemy1 Gameover");
		Assert.Equal(0, ScoreManager.playerscores);
		Assert.Equal(1, ScoreManager.enemycores2);
	}

	static void KnockOffAll()
	{
		// Sends enemies 1 to 12 onto Gameover. The extra frame lets the level notice that the
		// arena is empty.
		for (int i = 1; i <= 12; i++) Run("collide Enemy" + i + " Gameover");
		Run("frames 1");
	}

	[Fact]
	public void WinningShowsTheCrownAndTheAwardAndTheMenuAddsItToTheTotal()
	{
		PlayRound();
		Run("collide Player Enemy1");
		KnockOffAll();
		Assert.True(Shown("WinnerPanel") && Shown("Crown"));
		// The award puts the round's crown into Totallscore. MainMenu clears the round statics at
		// once. By the second frame the menu shows the crown, Highscore holds it and Totallscore
		// is back to 0.
		Run("click LevelManager.youwonGame", "frames 1");
		Assert.True(Shown("Award"));
		Assert.Equal(1, PlayerPrefs.GetInt("Totallscore"));
		var bar = Find("LoadingBar").GetComponent<Image>();
		Run("click LevelManager.MainMenu");
		Assert.Equal(0, ScoreManager.playerscores);
		Assert.Equal(0, YOuwon.count);
		Run("frames 1");
		Assert.True(bar.fillAmount > 0);
		Assert.Equal("Main_Menu", Scene);
		Run("frames 1");
		Assert.Equal(" 1", Text("CrownText"));
		Assert.Equal(1, PlayerPrefs.GetInt("Highscore"));
		Assert.Equal(0, PlayerPrefs.GetInt("Totallscore"));
	}

	[Fact]
	public void TouchingGameoverShowsTheLosePanelAndNoWinFollows()
	{
		PlayRound();
		Run("collide Player Gameover");
		Assert.True(Shown("LosePanel"));
		KnockOffAll();
		Assert.False(Shown("WinnerPanel") || Shown("Crown"));
	}

	[Fact]
	public void EscapePausesUntilNoAndYesGoesBackToTheMenu()
	{
		EnterArena();
		// With timeScale at 0 the 60 frames add no game time, so Counter3 is still up.
		Run("key Escape", "frames 60");
		Assert.True(Shown("ExitPanel") && Shown("Counter3"));
		Assert.Equal(0, Time.timeScale);
		Run("click LevelManager.NO");
		Assert.False(Shown("ExitPanel"));
		Assert.Equal(1, Time.timeScale);
		Run("key Escape", "frames 1", "click LevelManager.Yes", "frames 1");
		Assert.Equal("Main_Menu", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RestartClearsTheScoresAndReloadsTheArena()
	{
		PlayRound();
		Run("collide Player Enemy1", "collide Enemy1 Gameover", "click LevelManager.Restart");
		Assert.Equal(0, ScoreManager.playerscores);
		Assert.Equal("", PlayerPrefs.GetString("Enemynamess"));
		Run("frames 2");
		Assert.Equal("Level1", Scene);
		Assert.True(Shown("Counter3") && Shown("Marker1"));
	}

	[Fact]
	public void RotationTurnsAboutZAt200DegreesASecond()
	{
		EnterArena();
		var rotation = Find("RotatingCrown").transform;
		float z = rotation.rotation.eulerAngles.z;
		Run("frames 60");
		// 60 frames of 1/60 s make one second, so z grows by 200, checked to one decimal place.
		Assert.Equal(200, rotation.rotation.eulerAngles.z - z, 1);
	}
}

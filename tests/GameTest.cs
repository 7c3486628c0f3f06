using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh, as a new process would, and drives it as the start does.
public abstract class GameTest
{
	protected readonly StringWriter log = new StringWriter();
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetError(log);
		Console.SetOut(output);
		Engine.Reset();
		foreach (var field in new[] { typeof(ScoreManager), typeof(YOuwon), typeof(DataHandler) }.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public)))
			field.SetValue(null, field.FieldType == typeof(int) ? 0 : null);
		LevelManager._instance = null;
		EnemyScript._instance = null;
		Player.scale = true;
		Program.Start();
	}

	protected static void Run(params string[] lines)
	{
		foreach (var line in lines) Program.Run(line);
	}

	protected static GameObject Find(string name) => Program.Find(name);
	protected static bool Shown(string name) => Find(name).activeInHierarchy;
	protected static string Scene => SceneManager.GetActiveScene().name;

	// Rewarded videos, two presses each: the first fetches one, the second shows it.
	protected static void EarnCrowns(int videos)
	{
		for (int i = 0; i < 2 * videos; i++) Run("click MenuManager.play Rewardvideo");
		Run("frames 1");
	}
}

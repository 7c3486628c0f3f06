// The start: does the engine's part. It registers the build list, loads Main_Menu, then reads the
// player's input from standard input, one command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Run(line);
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		Scenes.Register();
		Engine.Load("Main_Menu");
	}

	public static void Run(string line)
	{
		// A blank line gives one empty word, which the empty case ignores.
		var words = line.Trim().Split(' ');
		// Everything after the command word, inner spaces kept, for the text of "type".
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "frames":
				// Each frame is 1/60 s, so "frames 60" is one second of game time.
				for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame(1 / 60f);
				break;
			case "click":
				Click(words[1], words.Length > 2 ? words[2] : null);
				break;
			case "type":
				Engine.Objects.Select(o => o.GetComponent<InputField>()).First(f => f != null && f.gameObject.activeInHierarchy).text = rest;
				break;
			case "key":
				Engine.HoldKey(Enum.Parse<KeyCode>(words[1]));
				break;
			case "collide":
				Engine.Collide(Find(words[1]), Find(words[2]));
				break;
			case "seed":
				Random.InitState(int.Parse(words[1]));
				break;
			case "screen":
				Screen();
				break;
			case "":
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	public static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

	// What a button wired to Class.Method does: the call goes to the active component of that class.
	static void Click(string target, string argument)
	{
		var parts = target.Split('.');
		var component = Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(parts[0])).First(c => c != null);
		var method = component.GetType().GetMethod(parts[1]);
		var parameters = method.GetParameters();
		// Only the first parameter is filled: an int is parsed, anything else gets the raw
		// argument, null if none was given.
		object[] args = parameters.Length == 0 ? null
			: new[] { parameters[0].ParameterType == typeof(int) ? int.Parse(argument) : (object)argument };
		try
		{
			method.Invoke(component, args);
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			// Only exceptions thrown inside the clicked method are caught; a missing component or
			// method still ends the run.
			Console.Error.WriteLine(e.InnerException);
		}
	}

	static void Screen()
	{
		Console.WriteLine("== " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			string shown = o.name;
			if (o.GetComponent<Text>() is Text text) shown += " \"" + text.text + "\"";
			if (o.GetComponent<InputField>() is InputField field) shown += " [" + field.text + "]";
			if (o.GetComponent<Image>() is Image image)
				shown += image.sprite != null ? " sprite=" + image.sprite.name : " fill=" + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
			if (o.GetComponent<Animator>()?.state is string state) shown += " state=" + state;
			Console.WriteLine(shown);
		}
	}
}

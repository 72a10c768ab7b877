// The start: plays the engine's part for the GamePlay scene. It saves what the main menu would have
// saved, loads the scene, and then turns typed commands into the touches and contacts of a player.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float Frame = 0.02f;

	static void Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.WriteLine("usage: LEVEL [CAR]");
			return;
		}
		Start(int.Parse(args[0]), args.Length > 1 ? int.Parse(args[1]) : 0);
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
			{
				Console.WriteLine("Bad command: " + line);
			}
			Console.WriteLine(Screen());
		}
	}

	// Ends what an earlier start left, then starts the level as the main menu would.
	public static void Start(int level, int car)
	{
		foreach (Transform left in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
			UnityEngine.Object.Destroy(left.gameObject);
		Engine.RunFrame(0);
		PlayerPrefs.SetInt("LevelNo", level);
		PlayerPrefs.SetInt("CurrentLevel", level);
		PlayerPrefs.SetInt("Car", car);
		PlayerPrefs.SetInt("TotalLevels", GamePlayScene.Levels);
		GameObject ads = new GameObject("AdManager");
		ads.AddComponent<InitializeVungle>();
		ads.AddComponent<ShowVungle>();
		new GameObject("WatchVideoHandler").AddComponent<WatchVideoHandler>();
		Engine.RegisterScene("GamePlay", GamePlayScene.Build);
		Application.LoadLevel("GamePlay");
		Engine.RunFrame(Frame);
		Engine.RunFrame(Frame);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "wait":
				for (int frames = (int)Math.Round(float.Parse(words[1]) / Frame); frames > 0; frames--)
					Engine.RunFrame(Frame);
				break;
			case "click":
				Active(words[1])?.SendMessage(words[2], words.Length > 3 ? int.Parse(words[3]) : null);
				break;
			case "enter":
				Contact(words, "OnTriggerEnter");
				break;
			case "exit":
				Contact(words, "OnTriggerExit");
				break;
			case "hit":
				Contact(words, "OnCollisionEnter");
				break;
			case "part":
				Contact(words, "OnCollisionExit");
				break;
			case "show":
				GameObject shown = Named(words[1]);
				if (shown == null)
					Console.WriteLine("No object named " + words[1]);
				else
					Console.WriteLine(shown.name + ": " + (shown.activeInHierarchy ? "active" : "hidden") + ", position " + shown.transform.position + ", scale " + shown.transform.localScale + " " + shown.GetComponent<Animator>());
				break;
			default:
				Console.WriteLine("Unknown command: " + words[0]);
				break;
		}
	}

	// The active objects under the Canvas, with the text of each Text.
	public static string Screen()
	{
		Transform canvas = GameObject.Find("Canvas")?.transform;
		return "Screen: " + string.Join(", ", GamePlayScene.built.Where(o => o && o.activeInHierarchy && o.transform != canvas && o.transform.IsChildOf(canvas)).Select(o => o.GetComponent<Text>() == null ? o.name : o.name + " \"" + o.GetComponent<Text>().text + "\""));
	}

	// The live object of that name, an active one first, then a hidden one; null once it is gone.
	public static GameObject Named(string name)
	{
		return GameObject.Find(name) ?? GamePlayScene.built.FirstOrDefault(o => o && o.name == name);
	}

	static GameObject Active(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
			Console.WriteLine("No active object named " + name);
		return found;
	}

	// B touches A: both hear of it, each with the other's collider or collision.
	static void Contact(string[] words, string message)
	{
		GameObject a = Active(words[1]), b = Active(words[2]);
		if (a == null || b == null)
			return;
		if (a.GetComponent<Collider>()?.enabled != true || b.GetComponent<Collider>()?.enabled != true)
		{
			Console.WriteLine("No contact: " + words[1] + " or " + words[2] + " has no collider on");
			return;
		}
		bool trigger = message.StartsWith("OnTrigger");
		a.SendMessage(message, trigger ? b.GetComponent<Collider>() : new Collision(b), SendMessageOptions.DontRequireReceiver);
		b.SendMessage(message, trigger ? a.GetComponent<Collider>() : new Collision(a), SendMessageOptions.DontRequireReceiver);
	}
}

// The example: it plays Unity's part for the game's scripts, a stand-in for the engine's player and not
// game code. It builds each level's objects as its scene would, runs Awake, Start and Update, and turns
// the commands typed on standard input into button clicks, slider moves, time passing and trigger contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Player
{
	// the build order: Start is level 1
	public static string[] levels = { "primo", "Start", "Rules", "Rules2", "Cup" };
	public const float frame = 0.05f;
	public const string usage = "usage: load LEVEL | click NAME";
	public string level;
	public List<GameObject> objects = new List<GameObject>();

	public static void Main()
	{
		Player player = new Player();
		player.Load("Start");
		player.Print();
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			player.Run(line);
			if (!Application.quitting)
			{
				player.Print();
			}
		}
	}

	public Player()
	{
		Resolution display = new Resolution();
		display.width = 1280;
		display.height = 720;
		Screen.currentResolution = display;
		Time.deltaTime = frame;
	}

	public void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0] == "load" && Array.IndexOf(levels, words[1]) >= 0)
		{
			Load(words[1]);
		}
		else if (words.Length == 2 && words[0] == "click")
		{
			Send(words[1], null);
		}
		else
		{
			Console.WriteLine(usage);
		}
		LoadAsked();
	}

	public void Load(string name)
	{
		Application.levelToLoad = null;
		Application.loadedLevel = Array.IndexOf(levels, name);
		level = name;
		objects = new List<GameObject>();
		if (name == "Start")
		{
			StartManager menu = Add<StartManager>("startManager");
			menu.startImage = Add("startImage");
			menu.settingMenu = Add("settingMenu");
			menu.loadGame = Add("loadGame");
		}
		else if (name == "Rules" || name == "Rules2")
		{
			Add<RulesManager>("rulesManager");
		}
		else if (name == "Cup")
		{
			BuildCup();
		}
		Send("Awake", null);
		Send("Start", null);
	}

	void BuildCup()
	{
		GameObject board = Add("tabellone");
		sceltaTabellone left = board.AddComponent<sceltaTabellone>();
		sceltaTabelloneR right = board.AddComponent<sceltaTabelloneR>();
		for (int i = 0; i < 7; i++)
		{
			left.squadra[i] = Add("squadra" + i);
			right.squadra[i] = Add("squadraR" + i);
		}
		left.risult = Add<UILabel>("risult");
		left.pos5 = Add<UILabel>("pos5");
		left.pos6 = Add<UILabel>("pos6");
		left.pos7 = Add<UILabel>("pos7");
		right.pos5 = Add<UILabel>("pos5R");
		right.pos6 = Add<UILabel>("pos6R");
		right.pos7 = Add<UILabel>("pos7R");
		left.playButt = Add("playButt");
		left.drawButt = Add("drawButt");
		left.tabeCup = Add("tabeCup");
		left.tabeWin = Add("tabeWin");
		Add<RulesManager>("rulesManager");
	}

	GameObject Add(string name)
	{
		GameObject added = new GameObject(name);
		objects.Add(added);
		return added;
	}

	T Add<T>(string name) where T : Component, new()
	{
		return Add(name).AddComponent<T>();
	}

	public GameObject Find(string name)
	{
		foreach (GameObject found in objects)
		{
			if (found.name == name)
			{
				return found;
			}
		}
		return null;
	}

	// sends a message to the active objects, as a button press or a frame does
	void Send(string message, object value)
	{
		foreach (GameObject receiver in objects)
		{
			if (receiver.activeSelf || message == "Awake" || message == "Start")
			{
				receiver.SendMessage(message, value);
			}
		}
	}

	void LoadAsked()
	{
		if (Application.levelToLoad != null)
		{
			Load(Application.levelToLoad);
		}
	}

	public void Print()
	{
		Console.WriteLine("level " + level);
		Color white = new Color(1f, 1f, 1f, 1f);
		foreach (GameObject shown in objects)
		{
			UILabel label = shown.GetComponent<UILabel>();
			if (label != null)
			{
				Console.WriteLine("  label " + shown.name + " \"" + label.text + "\"" + (label.color.Equals(white) ? "" : " " + Format(new Vector3(label.color.r, label.color.g, label.color.b))));
			}
		}
		List<string> active = new List<string>();
		foreach (GameObject shown in objects)
		{
			Vector3 place = shown.transform.position;
			if (shown.activeSelf)
			{
				active.Add(shown.name + (place.Equals(new Vector3()) ? "" : " " + Format(place)));
			}
		}
		Console.WriteLine("  shown: " + string.Join(", ", active));
	}

	static string Format(Vector3 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}
}

// The example: it plays Unity's part for the game's scripts, a stand-in for the engine's player and not
// game code. It builds each level's objects as its scene would, runs Awake, Start and Update, and turns
// the commands typed on standard input into button clicks, slider moves, time passing and trigger contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Holds the loaded level's objects in one list, which Find, Send and Print all walk in the order
/// the objects were added.
/// </summary>
public class Player
{
	// the build order: Start is level 1
	public static string[] levels = { "primo", "Start", "Rules", "Rules2", "Cup" };
	/// <summary>
	/// Seconds per simulated frame, also set as Time.deltaTime: "wait 1" runs Math.Round(1 / 0.05)
	/// = 20 Update frames.
	/// </summary>
	public const float frame = 0.05f;
	public const string usage = "usage: load LEVEL | click NAME | slider angle|force V | wait SECONDS | enter pass|goal|extra 0|1|2";
	public string level;
	/// <summary>
	/// Creation order matters: Awake, Start and Update reach objects in this order, and Find
	/// returns the first object with a given name.
	/// </summary>
	public List<GameObject> objects = new List<GameObject>();

	/// <summary>
	/// Loops until standard input ends or a script calls Application.Quit, and prints the state
	/// after each command except the one that quit.
	/// </summary>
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

	/// <summary>
	/// Sets the static screen size and frame time before any level loads, so scripts read fixed
	/// values in Awake and Start.
	/// </summary>
	public Player()
	{
		Resolution display = new Resolution();
		display.width = 1280;
		display.height = 720;
		Screen.currentResolution = display;
		Time.deltaTime = frame;
	}

	/// <summary>
	/// Any command that does not match a form, or names an unknown level, slider or trigger, only
	/// prints the usage line; a level asked for during the command still loads at the end.
	/// </summary>
	public void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float value = 0f;
		// The last word is parsed with the invariant culture, so "0.5" reads as one half whatever
		// the machine's locale.
		bool number = words.Length > 1 && float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		if (words.Length == 2 && words[0] == "load" && Array.IndexOf(levels, words[1]) >= 0)
		{
			Load(words[1]);
		}
		else if (words.Length == 2 && words[0] == "click")
		{
			Send(words[1], null);
		}
		else if (words.Length == 3 && words[0] == "slider" && Slider(words[1]) != null && number)
		{
			Slider(words[1]).sliderValue = value;
			// Only the angle slider sends rotateDisc to the active objects; the force slider just
			// holds its new value.
			if (words[1] == "angle")
			{
				Send("rotateDisc", null);
			}
		}
		else if (words.Length == 2 && words[0] == "wait" && number)
		{
			// The frame count is rounded: wait 0.12 gives 2.4, so 2 frames, and wait 0.13 gives
			// 2.6, so 3 frames; zero or negative seconds give none.
			for (int i = 0; i < Math.Round(value / frame); i++)
			{
				Send("Update", null);
				// A level asked for during a frame loads before the next one, so the remaining
				// frames update the new level.
				LoadAsked();
			}
		}
		else if (words.Length == 3 && words[0] == "enter" && Trigger(words[1]) != null && (words[2] == "0" || words[2] == "1" || words[2] == "2"))
		{
			// An inactive trigger object ignores the contact, as a disabled collider would; the
			// third word picks Disc, Disc1 or Disc2.
			if (Trigger(words[1]).activeSelf)
			{
				Trigger(words[1]).SendMessage("OnTriggerEnter", Find(words[2] == "0" ? "Disc" : "Disc" + words[2]).collider);
			}
		}
		else
		{
			Console.WriteLine(usage);
		}
		LoadAsked();
	}

	// the sliders and the trigger objects of primo, by the names that the commands take
	UISlider Slider(string name)
	{
		// An unknown slider name searches for null, which matches no object, so Run falls through
		// to the usage line.
		GameObject slider = Find(name == "angle" ? "sliderPosAngleGo" : name == "force" ? "sliderPosZForceGo" : null);
		return slider == null ? null : slider.GetComponent<UISlider>();
	}

	GameObject Trigger(string name)
	{
		return Find(name == "pass" ? "controlloPass" : name == "extra" ? "extraHit" : name == "goal" ? "goal" : null);
	}

	public void Load(string name)
	{
		// Clearing the request first means a level asked for by a script is loaded once.
		Application.levelToLoad = null;
		Application.loadedLevel = Array.IndexOf(levels, name);
		level = name;
		objects = new List<GameObject>();
		// Any name other than Start, Rules, Rules2 or Cup builds the primo scene.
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
		else
		{
			BuildPrimo();
		}
		// Every object gets Awake before any object gets Start, inactive ones included.
		Send("Awake", null);
		Send("Start", null);
	}

	void BuildCup()
	{
		GameObject board = Add("tabellone");
		// Both scripts sit on the same object, so a message sent to the board reaches both.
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

	void BuildPrimo()
	{
		GameManager manager = Add<GameManager>("gameManager");
		manager.bottStart = Add("bottStart");
		manager.sliderPosAngle = Add<UISlider>("sliderPosAngleGo");
		// The angle slider starts at its middle before Awake and Start run.
		manager.sliderPosAngle.sliderValue = 0.5f;
		manager.sliderPosAngleGo = manager.sliderPosAngle.gameObject;
		manager.sliderPosZForce = Add<UISlider>("sliderPosZForceGo");
		manager.sliderPosZForceGo = manager.sliderPosZForce.gameObject;
		manager.bottonTiro = Add("bottonTiro");
		manager.bottonSwitch = Add("bottonSwitch");
		manager.bottonEnd = Add("bottonEnd");
		manager.bottonNewTurno = Add("bottonNewTurno");
		manager.goalSubito = Add("goalSubito");
		manager.mateOn = new Material();
		manager.mateOff = new Material();
		// the discs stand in a triangle, aimed at the goal (+z)
		GameObject[] discs = { Disc("Disc", 0f, 0f), Disc("Disc1", -1f, 2f), Disc("Disc2", 1f, 2f) };
		manager.Disc = discs[0];
		manager.Disc1 = discs[1];
		manager.Disc2 = discs[2];
		manager.controlloPass = Add("controlloPass");
		manager.numeroTiri = Add<UILabel>("numeroTiri");
		manager.mainCam = Camera("mainCam", discs[0]);
		manager.cam1 = Camera("cam1", discs[1]);
		manager.cam2 = Camera("cam2", discs[2]);
		manager.musicStandard = Add("musicStandard");
		manager.musicGoal = Add("musicGoal");
		manager.musicFatto = Add("musicFatto");
		// Inactive music objects get no Update or rotateDisc and stay out of the shown list until
		// a script activates them.
		manager.musicStandard.SetActive(false);
		manager.musicGoal.SetActive(false);
		manager.musicFatto.SetActive(false);
		manager.countTextOspiti = Add<UILabel>("countTextOspiti");
		manager.panelHelp = Add("panelHelp");
		for (int i = 0; i < 7; i++)
		{
			manager.dischiOspiti[i] = Add("dischiOspiti" + i);
		}
		// The pass trigger's script sits on controlloPass, which "enter pass" finds by that name.
		PassaMezzo pass = manager.controlloPass.AddComponent<PassaMezzo>();
		pass.gODisco0 = discs[0];
		pass.gODisco1 = discs[1];
		pass.gODisco2 = discs[2];
		Goal goal = Add<Goal>("goal");
		// The goal trigger stands 8 ahead of the first disc, and the extra trigger 5 ahead.
		goal.transform.position = new Vector3(0f, 0f, 8f);
		goal.gODisco0 = discs[0];
		goal.gODisco1 = discs[1];
		goal.gODisco2 = discs[2];
		goal.bottRestart = Add("bottRestart");
		goal.bottGoal = Add("bottGoal");
		goal.musicFattoG = manager.musicFatto;
		goal.countText = Add<UILabel>("countText");
		extraHit extra = Add<extraHit>("extraHit");
		extra.transform.position = new Vector3(0f, 0f, 5f);
		extra.gODisco0 = discs[0];
		extra.gODisco1 = discs[1];
		extra.gODisco2 = discs[2];
		extra.numeroTiri = manager.numeroTiri;
		Add<StatsPrefs>("statsPrefs");
	}

	/// <summary>
	/// The Collider lets "enter" pass the disc's collider to the trigger, and the Rigidbody takes
	/// the shot's impulses.
	/// </summary>
	GameObject Disc(string name, float x, float z)
	{
		GameObject disc = Add(name);
		disc.AddComponent<Collider>();
		disc.AddComponent<Rigidbody>();
		disc.AddComponent<Renderer>();
		disc.transform.position = new Vector3(x, 0f, z);
		// With y at -90, AddRelativeForce turns a force along local x into one along world +z,
		// toward the goal.
		disc.transform.localEulerAngles = new Vector3(0f, -90f, 0f);
		return disc;
	}

	// 1 above and 3 behind its disc, looking along it
	GameObject Camera(string name, GameObject disc)
	{
		MovimentoCamera camera = Add<MovimentoCamera>(name);
		camera.disco = disc;
		camera.transform.position = disc.transform.position + new Vector3(0f, 1f, -3f);
		return camera.gameObject;
	}

	/// <summary>
	/// Only objects made here are seen by Find, Send and Print.
	/// </summary>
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

	/// <summary>
	/// Lists labels first, with their text and their color unless it is white, then every active
	/// object with its position unless it is at the origin.
	/// </summary>
	public void Print()
	{
		Console.WriteLine("level " + level);
		Color white = new Color(1f, 1f, 1f, 1f);
		foreach (GameObject shown in objects)
		{
			UILabel label = shown.GetComponent<UILabel>();
			if (label != null)
			{
				// The comparison includes alpha, but only red, green and blue are printed.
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
		// Up to two decimals: 0.5 prints as 0.5 and 1.234 as 1.23.
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}
}

/*
 * Tests drive the game through a Player by text commands ("load", "click", "slider", "wait",
 * "enter"), then look up objects by name to check their active flags, transforms, labels and
 * materials, and check the PlayerPrefs keys that carry the draw, the level and the match between
 * levels. Every test starts from the Start level after a cup reset. Tests of the match reach the
 * level primo through Primo, then check turns with helpers that compare the three discs, their
 * cameras and the pass marker.
 */
using UnityEngine;
using Xunit;

// the game's state is static (PlayerPrefs, the scripts' statics): one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance of the class for each test, so each test gets its own Player,
	/// while statics and PlayerPrefs carry over from earlier tests.
	/// </summary>
	Player player = new Player();
	// the draw's three orders, and the heights of their four places
	static int[][] ordini = { new int[] { 0, 1, 2, 3 }, new int[] { 2, 1, 0, 3 }, new int[] { 3, 1, 0, 2 } };
	/// <summary>
	/// Place i holds team ordine[i] at height altezze[i]. For order 1 {2,1,0,3}, squadra2 is at 62,
	/// squadra1 at 15, squadra0 at -80 and squadra3 at -130, with x -260 on the left and 240 on the
	/// right.
	/// </summary>
	static float[] altezze = { 62f, 15f, -80f, -130f };

	/// <summary>
	/// Clicking cupReset zeroes the keys that CupResetClearsTheDrawAndTheMatch lists and leaves the
	/// level at Start, so no test sees an earlier test's draw, level or score.
	/// </summary>
	public GameTests()
	{
		player.Load("Start");
		player.Run("click cupReset");
	}

	/// <summary>
	/// Looks the name up in the level that is loaded now. An object fetched before a load is still
	/// the old object, which later tests use to detect reloads with Assert.Same and Assert.NotSame.
	/// </summary>
	GameObject Go(string name)
	{
		return player.Find(name);
	}

	[Fact]
	public void MenuScalesToTheDisplayAndLeadsToEachLevel()
	{
		Assert.Equal(new Vector3(1280f, 720f, 1f), Go("startImage").transform.localScale);
		Assert.Equal(new Vector3(1.6f, 1.2f, 1f), Go("settingMenu").transform.localScale);
		Assert.False(Go("loadGame").activeSelf);
		player.Run("click startRules");
		Assert.Equal("Rules", player.level);
		player.Run("load Start");
		player.Run("click startCup");
		Assert.Equal("Cup", player.level);
		player.Run("load Start");
		// The two menu objects are taken before the click, because the click moves the level to
		// primo and the assertions must read the Start objects.
		GameObject settingMenu = Go("settingMenu");
		GameObject loadGame = Go("loadGame");
		player.Run("click startGame");
		Assert.False(settingMenu.activeSelf);
		Assert.True(loadGame.activeSelf);
		Assert.Equal("primo", player.level);
		player.Run("load Start");
		player.Run("click uscita");
		// Quit only raises a static flag, so the test clears it and later tests don't start with
		// quitting set.
		Assert.True(Application.quitting);
		Application.quitting = false;
	}

	[Fact]
	public void CupResetClearsTheDrawAndTheMatch()
	{
		// Each key is set to 2 rather than left absent, because an absent key also reads 0 and
		// would not show the reset.
		string[] chiavi = { "prefsSortP1", "prefsSortPR2", "prefsplayerScore", "prefstiriFatti", "prefscpuScore", "prefsCheckSorte", "giaSorteggiato", "prefsLivello" };
		foreach (string chiave in chiavi)
		{
			PlayerPrefs.SetInt(chiave, 2);
		}
		player.Run("click cupReset");
		foreach (string chiave in chiavi)
		{
			Assert.Equal(0, PlayerPrefs.GetInt(chiave));
		}
		Assert.Equal("Start", player.level);
	}

	[Fact]
	public void RulesPagesLeadOn()
	{
		player.Run("load Rules");
		player.Run("click nextRule");
		Assert.Equal("Rules2", player.level);
		player.Run("click backRule");
		Assert.Equal("Rules", player.level);
		player.Run("click startMenu");
		Assert.Equal("Start", player.level);
		player.Run("load Rules2");
		player.Run("click startGame");
		Assert.Equal("primo", player.level);
	}

	[Fact]
	public void DrawPlacesBothHalvesAndIsKept()
	{
		player.Run("load Cup");
		Assert.False(Go("squadra0").activeSelf);
		Assert.False(Go("squadraR3").activeSelf);
		Assert.False(Go("playButt").activeSelf);
		Assert.True(Go("drawButt").activeSelf);
		// The draw's order is held in the static checkPart, so the test reads it to know which row
		// of ordini to expect. prefsCheckSorte must match it.
		player.Run("click sorteggio");
		Assert.True(Go("playButt").activeSelf);
		Assert.False(Go("drawButt").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("giaSorteggiato"));
		Assert.Equal(sceltaTabellone.checkPart, PlayerPrefs.GetInt("prefsCheckSorte"));
		// The second pass runs after the Cup level is loaded again, checking that the draw is
		// rebuilt from the prefs and not drawn afresh.
		for (int volta = 0; volta < 2; volta++)
		{
			int[] ordine = ordini[sceltaTabellone.checkPart];
			int[] ordineR = ordini[sceltaTabelloneR.checkPart];
			for (int i = 0; i < 4; i++)
			{
				Assert.Equal(ordine[i], PlayerPrefs.GetInt("prefsSortP" + i));
				Assert.Equal(ordineR[i], PlayerPrefs.GetInt("prefsSortPR" + i));
				Assert.True(Go("squadra" + i).activeSelf);
				Assert.Equal(new Vector3(-260f, altezze[i], 0f), Go("squadra" + ordine[i]).transform.localPosition);
				Assert.Equal(new Vector3(240f, altezze[i], 0f), Go("squadraR" + ordineR[i]).transform.localPosition);
			}
			player.Run("load Cup");
		}
	}

	[Fact]
	public void BracketFollowsTheLevel()
	{
		player.Run("load Cup");
		player.Run("click sorteggio");
		int part = sceltaTabellone.checkPart;
		// With prefsLivello 4, the expected winner label depends on the draw: pos5 when part is 2,
		// otherwise pos6. prefsCheckSorte becomes 5, 6 or 6 for parts 0, 1 and 2.
		PlayerPrefs.SetInt("prefsLivello", 4);
		player.Run("load Cup");
		UILabel vincente = Go(part == 2 ? "pos5" : "pos6").GetComponent<UILabel>();
		Assert.Equal("LASIL", vincente.text);
		Assert.Equal(Color.green, vincente.color);
		Assert.Equal("LASIL", Go("pos7").GetComponent<UILabel>().text);
		Assert.Equal(new int[] { 5, 6, 6 }[part], PlayerPrefs.GetInt("prefsCheckSorte"));
		Assert.Equal(new string[] { "MISTIC", "RASPY", "MARS" }[sceltaTabelloneR.checkPart], Go("pos7R").GetComponent<UILabel>().text);
		Assert.True(Go("playButt").activeSelf);

		// With prefsLivello 3, the teams are still shown but neither the play nor the draw button
		// is active.
		PlayerPrefs.SetInt("prefsLivello", 3);
		player.Run("load Cup");
		Assert.Equal(new string[] { "FARO", "HAWK", "BULK" }[part], Go("pos7").GetComponent<UILabel>().text);
		Assert.True(Go("squadra0").activeSelf);
		Assert.False(Go("playButt").activeSelf);
		Assert.False(Go("drawButt").activeSelf);

		// With prefsLivello 6, only the winner board is shown, and the right half's teams are
		// hidden.
		PlayerPrefs.SetInt("prefsLivello", 6);
		player.Run("load Cup");
		Assert.True(Go("tabeWin").activeSelf);
		Assert.False(Go("tabeCup").activeSelf);
		Assert.False(Go("playButt").activeSelf);
		Assert.False(Go("drawButt").activeSelf);
		Assert.False(Go("squadraR0").activeSelf);

		// a new session: the prefs keep the draw (order 1 left, order 2 right), the statics start anew
		PlayerPrefs.SetInt("prefsLivello", 2);
		for (int i = 0; i < 4; i++)
		{
			PlayerPrefs.SetInt("prefsSortP" + i, ordini[1][i]);
			PlayerPrefs.SetInt("prefsSortPR" + i, ordini[2][i]);
		}
		// Zeroing both statics makes the bracket depend only on the stored orders. Left order 1
		// puts HAWK at pos5 and stores 3 in prefsCheckSorte, and right order 2 puts RASPY at
		// pos5R.
		sceltaTabellone.checkPart = 0;
		sceltaTabelloneR.checkPart = 0;
		player.Run("load Cup");
		Assert.Equal("HAWK", Go("pos5").GetComponent<UILabel>().text);
		Assert.Equal(3, PlayerPrefs.GetInt("prefsCheckSorte"));
		Assert.Equal("RASPY", Go("pos5R").GetComponent<UILabel>().text);
	}

	// the match, level primo: the discs, their cameras, and the discs that are not shot
	static string[] dischi = { "Disc", "Disc1", "Disc2" };
	/// <summary>
	/// camere[i] is the camera of dischi[i], and AssertTurno pairs them by index.
	/// </summary>
	static string[] camere = { "mainCam", "cam1", "cam2" };
	static string[] comandi = { "sliderPosAngleGo", "sliderPosZForceGo", "bottonTiro", "bottonSwitch" };

	/// <summary>
	/// Clicking startGame hides the help panel and the start button and shows the controls, so
	/// every match test begins at the first shot.
	/// </summary>
	GameManager Primo()
	{
		player.Run("load primo");
		player.Run("click startGame");
		return Go("gameManager").GetComponent<GameManager>();
	}

	void AssertComandi(bool shown)
	{
		foreach (string comando in comandi)
		{
			Assert.Equal(shown, Go(comando).activeSelf);
		}
	}

	// controlloPass at the midpoint of the two discs other than the one given
	void AssertPassTraGliAltri(int disco)
	{
		// For disco 2, the other two are indices 0 and 1, Disc and Disc1. Only x and z are
		// checked, to four decimals, as in ControlloTiroTests.
		Vector3 a = Go(dischi[(disco + 1) % 3]).transform.position;
		Vector3 b = Go(dischi[(disco + 2) % 3]).transform.position;
		Vector3 pass = Go("controlloPass").transform.position;
		Assert.Equal((a.x + b.x) / 2f, pass.x, 4);
		Assert.Equal((a.z + b.z) / 2f, pass.z, 4);
	}

	/// <summary>
	/// Only the disc whose turn it is has its camera active and the mateOn material. Assert.Same
	/// compares the material references, not their contents.
	/// </summary>
	void AssertTurno(GameManager manager, int disco)
	{
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(i == disco, Go(camere[i]).activeSelf);
			Assert.Same(i == disco ? manager.mateOn : manager.mateOff, Go(dischi[i]).renderer.material);
		}
		AssertPassTraGliAltri(disco);
	}

	[Fact]
	public void MatchStartsWithTheHelpAndTheStoredFigures()
	{
		PlayerPrefs.SetInt("prefstiriFatti", 3);
		PlayerPrefs.SetInt("prefscpuScore", 2);
		PlayerPrefs.SetInt("prefsplayerScore", 1);
		player.Run("load primo");
		Assert.True(Go("panelHelp").activeSelf);
		Assert.Equal(new Vector3(1.6f, 1.5f, 1f), Go("panelHelp").transform.localScale);
		Assert.Equal("3", Go("numeroTiri").GetComponent<UILabel>().text);
		Assert.Equal("2", Go("countTextOspiti").GetComponent<UILabel>().text);
		Assert.Equal("1", Go("countText").GetComponent<UILabel>().text);
		Assert.True(Go("bottStart").activeSelf);
		AssertComandi(false);
		GameManager manager = Go("gameManager").GetComponent<GameManager>();
		Assert.True(Go("mainCam").activeSelf);
		Assert.False(Go("cam1").activeSelf);
		Assert.Same(manager.mateOn, Go("Disc").renderer.material);
		Assert.Same(manager.mateOff, Go("Disc2").renderer.material);
		player.Run("click startGame");
		Assert.False(Go("bottStart").activeSelf);
		Assert.False(Go("panelHelp").activeSelf);
		AssertComandi(true);
		Assert.True(Go("musicStandard").activeSelf);
	}

	[Theory]
	[InlineData(0, 0, "0000000")]
	[InlineData(1, 0, "1000000")]
	[InlineData(2, 0, "0110000")]
	[InlineData(4, 2, "1111000")]
	[InlineData(5, 2, "1111100")]
	[InlineData(6, 2, "1111110")]
	[InlineData(5, 4, "1111111")]
	public void OpponentsFollowTheDrawAndTheRound(int sorte, int livello, string mostrati)
	{
		// Each row gives the seven expected active flags of dischiOspiti0 to dischiOspiti6. For
		// example, sorte 2 with livello 0 shows only 1 and 2, and sorte 5 with livello 4 shows all
		// seven.
		PlayerPrefs.SetInt("prefsCheckSorte", sorte);
		PlayerPrefs.SetInt("prefsLivello", livello);
		player.Run("load primo");
		for (int i = 0; i < 7; i++)
		{
			Assert.Equal(mostrati[i] == '1', Go("dischiOspiti" + i).activeSelf);
		}
	}

	[Fact]
	public void ShotGoesAlongTheAimAndCountsOnce()
	{
		Primo();
		// A slider value of 0.75 gives a y angle of -45 degrees, and a force value of 0.5 gives
		// 1.425. The expected velocity is then 1.425·cos 45°, about 1.0076, on both x and z.
		player.Run("slider angle 0.75");
		Assert.Equal(-45f, Go("Disc").transform.localEulerAngles.y, 4);
		player.Run("slider force 0.5");
		player.Run("click tiro");
		// (2.1 - 0.75) * 0.5 + 0.75 along (cos a, 0, -sin a)
		Vector3 velocita = Go("Disc").rigidbody.velocity;
		Assert.Equal(1.425f * 0.70711f, velocita.x, 3);
		Assert.Equal(1.425f * 0.70711f, velocita.z, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("prefstiriFatti"));
		Assert.Equal("1", Go("numeroTiri").GetComponent<UILabel>().text);
		// After 0.1 seconds the controls are hidden, so the second click of tiro leaves the shot
		// count at 1.
		player.Run("wait 0.1");
		AssertComandi(false);
		player.Run("click tiro");
		Assert.Equal(1, PlayerPrefs.GetInt("prefstiriFatti"));
	}

	[Fact]
	public void PassHandsTheTurnRound()
	{
		GameManager manager = Primo();
		for (int disco = 0; disco < 3; disco++)
		{
			// Each turn shoots with slider 0.25 from the disc whose turn it is. The pass trigger
			// is entered with that disc's index, and 5 seconds later the turn goes to (disco+1)%3,
			// so the turns run 0 to 1 to 2 to 0.
			player.Run("slider angle 0.25");
			player.Run("click tiro");
			player.Run("wait 0.1");
			AssertPassTraGliAltri(disco);
			player.Run("enter pass " + disco);
			Assert.Equal(disco, PassaMezzo.check);
			player.Run("wait 5");
			AssertTurno(manager, (disco + 1) % 3);
			// On each new turn the angle slider is back at 0.5 and the force slider at 1.
			Assert.Equal(0.5f, Go("sliderPosAngleGo").GetComponent<UISlider>().sliderValue);
			Assert.Equal(1f, Go("sliderPosZForceGo").GetComponent<UISlider>().sliderValue);
			AssertComandi(true);
		}
	}

	[Fact]
	public void SwitchTakesTheOtherDiscThatMayShoot()
	{
		GameManager manager = Primo();
		player.Run("click tiro");
		player.Run("enter pass 0");
		player.Run("wait 5");
		// After disc 0 passes, the switch gives the turn to disc 2 and then to disc 1. In these
		// two clicks disc 0 isn't chosen.
		player.Run("click cambioD");
		AssertTurno(manager, 2);
		player.Run("click cambioD");
		AssertTurno(manager, 1);
	}

	[Fact]
	public void MissGivesTheCpuAGoalOrAnotherGo()
	{
		GameObject partita = Primo().gameObject;
		// With force 0 the shot misses, and the outcome isn't fixed. Either the CPU scores, in
		// which case the same gameManager stays and the goal label, panel and music show, or primo
		// is loaded again, in which case a new gameManager appears.
		player.Run("slider force 0");
		player.Run("click tiro");
		player.Run("wait 2");
		if (PlayerPrefs.GetInt("prefscpuScore") == 1)
		{
			Assert.Same(partita, Go("gameManager"));
			Assert.Equal("1", Go("countTextOspiti").GetComponent<UILabel>().text);
			Assert.True(Go("goalSubito").activeSelf);
			Assert.True(Go("musicGoal").activeSelf);
		}
		else
		{
			Assert.NotSame(partita, Go("gameManager"));
		}
		partita = Go("gameManager");
		player.Run("click prosegui");
		Assert.NotSame(partita, Go("gameManager"));
		Assert.Equal("primo", player.level);
	}

	[Fact]
	public void GoalCountsOnlyAfterAPass()
	{
		Primo();
		// A goal with no pass before it scores nothing and shows only the restart button. reStart
		// reloads the level, so Primo is called again.
		player.Run("click tiro");
		player.Run("enter goal 0");
		Assert.Equal(0, PlayerPrefs.GetInt("prefsplayerScore"));
		Assert.False(Go("bottGoal").activeSelf);
		Assert.True(Go("bottRestart").activeSelf);
		GameObject partita = Go("gameManager");
		player.Run("click reStart");
		Assert.NotSame(partita, Go("gameManager"));
		Primo();
		player.Run("click tiro");
		player.Run("enter pass 0");
		player.Run("enter goal 0");
		Assert.Equal(1, PlayerPrefs.GetInt("prefsplayerScore"));
		Assert.Equal("1", Go("countText").GetComponent<UILabel>().text);
		// After a goal that counts, the shot disc's velocity is back to zero.
		Assert.Equal(new Vector3(), Go("Disc").rigidbody.velocity);
		Assert.True(Go("bottGoal").activeSelf);
		Assert.True(Go("bottRestart").activeSelf);
		Assert.True(Go("musicFatto").activeSelf);
		// Clicking reset clears the player score and the shot count and returns to Start.
		player.Run("click reset");
		Assert.Equal(0, PlayerPrefs.GetInt("prefsplayerScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("prefstiriFatti"));
		Assert.Equal("Start", player.level);
	}

	[Theory]
	[InlineData("end", 0, 1)]
	[InlineData("end", 2, 3)]
	[InlineData("end", 4, 5)]
	[InlineData("newTurn", 0, 2)]
	[InlineData("newTurn", 2, 4)]
	[InlineData("newTurn", 4, 6)]
	public void MatchEndsAfterTwentyFiveShots(string fine, int livello, int prossimo)
	{
		// With 25 shots stored, the controls are hidden 0.1 seconds after the start. A player
		// score of 2 against 2 shows End, and a score of 3 against 2 shows a new turn.
		PlayerPrefs.SetInt("prefstiriFatti", 25);
		PlayerPrefs.SetInt("prefscpuScore", 2);
		PlayerPrefs.SetInt("prefsplayerScore", fine == "end" ? 2 : 3);
		PlayerPrefs.SetInt("prefsLivello", livello);
		Primo();
		player.Run("wait 0.1");
		AssertComandi(false);
		Assert.Equal(fine == "end", Go("bottonEnd").activeSelf);
		Assert.Equal(fine == "newTurn", Go("bottonNewTurno").activeSelf);
		player.Run("click " + fine);
		// End adds 1 to the level and a new turn adds 2; for example, a new turn from level 2
		// leads to 4. Both outcomes clear the shots and the CPU score and load Cup.
		Assert.Equal(prossimo, PlayerPrefs.GetInt("prefsLivello"));
		Assert.Equal(0, PlayerPrefs.GetInt("prefstiriFatti"));
		Assert.Equal(0, PlayerPrefs.GetInt("prefscpuScore"));
		Assert.Equal("Cup", player.level);
	}

	[Fact]
	public void ExtraShotGivesAShotBack()
	{
		Primo();
		player.Run("click tiro");
		// An extra-shot trigger after one shot takes the count back to 0 on both the key and the
		// label, and hides the extraHit object.
		player.Run("enter extra 2");
		Assert.Equal(0, PlayerPrefs.GetInt("prefstiriFatti"));
		Assert.Equal("0", Go("numeroTiri").GetComponent<UILabel>().text);
		Assert.False(Go("extraHit").activeSelf);
	}

	[Fact]
	public void CameraStandsBehindItsDisc()
	{
		Primo();
		// With the disc at -45 degrees, the expected camera position is -3·0.70711 on both x and
		// z, at height 1, facing 45 degrees about y, to three decimals.
		player.Run("slider angle 0.75");
		player.Run("wait 0.1");
		Transform camera = Go("mainCam").transform;
		Assert.Equal(-3f * 0.70711f, camera.position.x, 3);
		Assert.Equal(1f, camera.position.y, 3);
		Assert.Equal(-3f * 0.70711f, camera.position.z, 3);
		Assert.Equal(45f, camera.localEulerAngles.y, 3);
	}
}

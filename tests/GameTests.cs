using UnityEngine;
using Xunit;

// the game's state is static (PlayerPrefs, the scripts' statics): one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	Player player = new Player();
	// the draw's three orders, and the heights of their four places
	static int[][] ordini = { new int[] { 0, 1, 2, 3 }, new int[] { 2, 1, 0, 3 }, new int[] { 3, 1, 0, 2 } };
	static float[] altezze = { 62f, 15f, -80f, -130f };

	public GameTests()
	{
		player.Load("Start");
		player.Run("click cupReset");
	}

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
		GameObject settingMenu = Go("settingMenu");
		GameObject loadGame = Go("loadGame");
		player.Run("click startGame");
		Assert.False(settingMenu.activeSelf);
		Assert.True(loadGame.activeSelf);
		Assert.Equal("primo", player.level);
		player.Run("load Start");
		player.Run("click uscita");
		Assert.True(Application.quitting);
		Application.quitting = false;
	}

	[Fact]
	public void CupResetClearsTheDrawAndTheMatch()
	{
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
		player.Run("click sorteggio");
		Assert.True(Go("playButt").activeSelf);
		Assert.False(Go("drawButt").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("giaSorteggiato"));
		Assert.Equal(sceltaTabellone.checkPart, PlayerPrefs.GetInt("prefsCheckSorte"));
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
		PlayerPrefs.SetInt("prefsLivello", 4);
		player.Run("load Cup");
		UILabel vincente = Go(part == 2 ? "pos5" : "pos6").GetComponent<UILabel>();
		Assert.Equal("LASIL", vincente.text);
		Assert.Equal(Color.green, vincente.color);
		Assert.Equal("LASIL", Go("pos7").GetComponent<UILabel>().text);
		Assert.Equal(new int[] { 5, 6, 6 }[part], PlayerPrefs.GetInt("prefsCheckSorte"));
		Assert.Equal(new string[] { "MISTIC", "RASPY", "MARS" }[sceltaTabelloneR.checkPart], Go("pos7R").GetComponent<UILabel>().text);
		Assert.True(Go("playButt").activeSelf);

		PlayerPrefs.SetInt("prefsLivello", 3);
		player.Run("load Cup");
		Assert.Equal(new string[] { "FARO", "HAWK", "BULK" }[part], Go("pos7").GetComponent<UILabel>().text);
		Assert.True(Go("squadra0").activeSelf);
		Assert.False(Go("playButt").activeSelf);
		Assert.False(Go("drawButt").activeSelf);

		PlayerPrefs.SetInt("prefsLivello", 6);
		player.Run("load Cup");
		Assert.True(Go("tabeWin").activeSelf);
		Assert.False(Go("tabeCup").activeSelf);
		Assert.False(Go("playButt").activeSelf);
		Assert.False(Go("drawButt").activeSelf);
		Assert.False(Go("squadraR0").activeSelf);
	}
}

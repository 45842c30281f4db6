/*
 * Checks the menu and the screens reached from it in a freshly started game, covering start-up
 * services, language and sound choices, unlock rewards, reset, the store, the more-games panel,
 * the back key, pushes and pausing. Most tests tap by object path and read labels, sprites and
 * saved prefs. Some restart the game with Start to check what it restores. Others change static
 * state, such as the platform or the store type, before the tap that depends on it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartShowsMenuAndStartsServices()
	{
		Assert.True(Shown(Menu + "PlayBtn"));
		Assert.True(AdSdk.Started && AdSdk.SessionActive);
		Assert.Equal("9Games", GameThrive.Tags["store_type"]);
		Assert.Equal(GameManager.BUILD_NUMBER.ToString(), GameThrive.Tags["build_number"]);
		// The more-games list keeps the order of the loaded file.
		Assert.Equal(new[] {"gtfs", "gtbf", "df", "ss", "gtib"}, GameManager.Instance.MoreGamesList.ConvertAll(g => g.name));
	}

	[Fact]
	public void LanguageUpStepsForwardWrapsAndFollowsThrough()
	{
		// Up from English (index 0) goes to Spanish (1) and swaps both play button sprites to the
		// "_es" suffix.
		Tap(Menu + "LanguageControl/LanguageUpBtn");
		Assert.Equal("SPANISH", Text(Menu + "LanguageControl/SelectedLanguage"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLanguage"));
		Assert.Equal("PlayBtnUp_es", Find(Menu + "PlayBtn/Background").GetComponent<UISprite>().spriteName);
		Assert.Equal("PlayBtnDown_es", Find(Menu + "PlayBtn").GetComponent<UIImageButton>().pressedSprite);
		// Four more taps wrap back to English, so the control cycles five languages, indices 0 to
		// 4.
		for(int i = 0; i < 4; i++)
			Tap(Menu + "LanguageControl/LanguageUpBtn");
		Assert.Equal("ENGLISH", Text(Menu + "LanguageControl/SelectedLanguage"));
		Tap(Menu + "LanguageControl/LanguageUpBtn");
		OpenPack();
		// The chosen language carries into the play screen's level label.
		Assert.Equal("Nivel 1", Text(Play + "TopArea/CurrentLevel"));
	}

	[Fact]
	public void LanguageDownStepsBackWrappingToLast()
	{
		// Down from English wraps to the last index, 4 (Portuguese), and a second press reaches 3
		// (German).
		Tap(Menu + "LanguageControl/LanguageDownBtn");
		Assert.Equal("PORTUGUESE", Text(Menu + "LanguageControl/SelectedLanguage"));
		Assert.Equal(4, PlayerPrefs.GetInt("SelectedLanguage"));
		Tap(Menu + "LanguageControl/LanguageDownBtn");
		Assert.Equal("GERMAN", Text(Menu + "LanguageControl/SelectedLanguage"));
	}

	[Fact]
	public void EachLanguageNamesThePacksOwnPositionOnItsButtonAndPrompt()
	{
		// For each of the five languages, both unlock messages of every pack must contain that
		// pack's name, ignoring case.
		for(int i = 0; i < 5; i++)
		{
			PlayerPrefs.SetInt("SelectedLanguage", i);
			GameManager.Instance.UpdateMyLanguage();
			foreach(string[] pack in new[] {
				new[] {Language.CAPTION, Language.UNLOCK_CAPTION_PACK, Language.UNLOCK_ALL_CAPTION_PACK},
				new[] {Language.BOWLERS, Language.UNLOCK_BOWLER_PACK, Language.UNLOCK_ALL_BOWLERS_PACK},
				new[] {Language.BATSMEN, Language.UNLOCK_BATSMEN_PACK, Language.UNLOCK_ALL_BATSMEN_PACK}})
			{
				Assert.Contains(pack[0], pack[1], StringComparison.OrdinalIgnoreCase);
				Assert.Contains(pack[0], pack[2], StringComparison.OrdinalIgnoreCase);
			}
		}
	}

	[Fact]
	public void RateUsUnlocksMainUpToThirtyOnly()
	{
		// Rate us raises the unlock count to 30 and marks the game rated, but it never lowers a
		// count that is already higher, such as 45.
		Tap(Menu + "RateUsBtn");
		Assert.Equal(30, PlayerPrefs.GetInt("main_unlock_levels"));
		Assert.Equal(1, PlayerPrefs.GetInt("is_game_rated"));
		PlayerPrefs.SetInt("main_unlock_levels", 45);
		Tap(Menu + "RateUsBtn");
		Assert.Equal(45, PlayerPrefs.GetInt("main_unlock_levels"));
	}

	[Fact]
	public void StartSettlesMenuWithSavedLanguageAndSound()
	{
		// Language 3 and sound "off", saved before the restart, must come back as German sprites
		// and the mute icon.
		PlayerPrefs.SetInt("SelectedLanguage", 3);
		PlayerPrefs.SetString("sound", "off");
		Start(Scene.MoreGamesFileUrl);
		Assert.Equal("menu", Find("Background").GetComponent<UITexture>().mainTexture.name);
		Assert.Equal("GERMAN", Text(Menu + "LanguageControl/SelectedLanguage"));
		Assert.Equal("PlayBtnUp_de", Find(Menu + "PlayBtn/Background").GetComponent<UISprite>().spriteName);
		Assert.Equal("mute", Find(Menu + "MusicBtn/Background").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void StarBlinksEveryFiftyFrames()
	{
		UITexture star = Find("GTFS/GameMenuContent/Star").GetComponent<UITexture>();
		List<int> flips = new List<int>();
		float alpha = star.alpha;
		// The alpha is compared frame by frame across 150 frames: three changes 50 frames apart,
		// ending fully shown or fully hidden.
		for(int frame = 0; frame < 150; frame++)
		{
			Engine.Step();
			if(star.alpha != alpha)
				flips.Add(frame);
			alpha = star.alpha;
		}
		Assert.Equal(3, flips.Count);
		Assert.Equal(new[] {50, 50}, new[] {flips[1] - flips[0], flips[2] - flips[1]});
		Assert.Contains(alpha, new[] {0f, 1f});
	}

	[Fact]
	public void MusicMutesUnmutesAndHoldsAfterRestart()
	{
		// A temporary prefs file lets the sound setting survive the restart below.
		PlayerPrefs.FilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".prefs");
		Start(Scene.MoreGamesFileUrl);
		Tap(Menu + "MusicBtn");
		Assert.Equal("off", PlayerPrefs.GetString("sound"));
		// Sound off sets the listener volume to 0, and sound on sets it to 1.
		Assert.Equal(0f, AudioListener.volume);
		PlayerPrefs.FilePath = PlayerPrefs.FilePath;
		Start(Scene.MoreGamesFileUrl);
		Assert.Equal("mute", Find(Menu + "MusicBtn/Background").GetComponent<UISprite>().spriteName);
		Assert.Equal(0f, AudioListener.volume);
		Tap(Menu + "MusicBtn");
		Assert.Equal("on", PlayerPrefs.GetString("sound"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void ResetAsksThenClearsLevelsAndKeepsLockedPacksLocked()
	{
		PlayerPrefs.SetInt("main", 7);
		PlayerPrefs.SetInt("bowlers", 3);
		Tap(Menu + "GameResetBtn");
		Assert.Equal(Language.RESET_MSG, Text("GTFS/GameMenuContent/ConfirmationContent/MessageTxt"));
		// No leaves progress alone, while Yes zeroes started packs, keeps the batsmen pack at -1
		// (locked) and puts the main unlock count back at 25.
		Tap("GTFS/GameMenuContent/ConfirmationContent/NoBtn");
		Assert.Equal(7, PlayerPrefs.GetInt("main"));
		Tap(Menu + "GameResetBtn");
		Tap("GTFS/GameMenuContent/ConfirmationContent/YesBtn");
		Assert.Null(Find("GTFS/GameMenuContent/ConfirmationContent"));
		Assert.Equal(0, PlayerPrefs.GetInt("main"));
		Assert.Equal(0, PlayerPrefs.GetInt("bowlers"));
		Assert.Equal(-1, PlayerPrefs.GetInt("batsmen"));
		Assert.Equal(25, PlayerPrefs.GetInt("main_unlock_levels"));
	}

	[Fact]
	public void StoreOpensOverEachScreenAndCloses()
	{
		// The store opens over the menu, over the pack list from a locked pack, and over the play
		// screen from the hint balance, and closing it destroys it and restores what it hid.
		Tap(Menu + "StoreBtn");
		Assert.False(Shown(Menu + "PlayBtn"));
		Tap("GTFS/GameMenuContent/GameStoreContent/CloseBtn");
		Assert.Null(Find("GTFS/GameMenuContent/GameStoreContent"));
		Assert.True(Shown(Menu + "PlayBtn"));

		Tap(Menu + "PlayBtn");
		Tap("GTFS/GamePackContent/GoalKeeperPack");
		Engine.Wait(0.2f);
		Assert.True(Shown("GTFS/GamePackContent/GameStoreContent"));
		Assert.False(Shown("GTFS/GamePackContent/MainPack"));
		Tap("GTFS/GamePackContent/GameStoreContent/CloseBtn");
		Assert.True(Shown("GTFS/GamePackContent/MainPack"));
		Assert.Null(Find("GTFS/GamePlayContent"));

		Tap("GTFS/GamePackContent/MainPack");
		Engine.Wait(0.2f);
		Tap(Play + "TopArea/HintBalanceBtn");
		Assert.False(Shown(Play + "BottomArea"));
		Tap(Play + "GameStoreContent/CloseBtn");
		Assert.True(Shown(Play + "BottomArea"));
	}

	[Fact]
	public void MoreGamesTilesOpenLinksForPlatformAndStore()
	{
		const string panel = "GTFS/GameMenuContent/MoreGamesPrefab(Clone)/";
		Tap(Menu + "MoreGamesBtn");
		// Opening the panel stops the ad session, and closing it starts the session again.
		Assert.False(AdSdk.SessionActive);
		Assert.False(Shown(Menu + "PlayBtn"));
		Tap(panel + "MoreGames_GTFS");
		// Each tile's link depends on the platform and the store type at the moment of the tap.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Tap(panel + "MoreGames_DF");
		GameManager.STORE_TYPE = GameManager.STORE.Amazon;
		try
		{
			Tap(panel + "MoreGames_GTBF");
		}
		finally
		{
			// The store type is restored in finally so that a failing tap cannot leave the static
			// value changed for later tests.
			GameManager.STORE_TYPE = GameManager.STORE.Fortumo;
		}
		Assert.Equal(new[] {"https://example.com/and/gtfs", "https://example.com/ios/df", "https://example.com/amz/gtbf"}, Engine.OpenedUrls);
		Tap(panel + "MoreGames_GTIB");
		Assert.Equal("Stay tuned, Coming soon!", Text(panel + "ConfirmationContent/MessageTxt"));
		Tap(panel + "ConfirmationContent/YesBtn");
		Assert.Null(Find(panel + "ConfirmationContent"));
		Tap(panel + "CloseBtn");
		Assert.True(AdSdk.SessionActive);
		Assert.True(Shown(Menu + "PlayBtn"));
		Assert.Null(Find("GTFS/GameMenuContent/MoreGamesPrefab(Clone)"));
	}

	[Fact]
	public void MoreGamesWithNoListAsksToCheckConnection()
	{
		// An empty address loads no list, so a tile asks for a connection and opens nothing.
		Start("");
		Tap(Menu + "MoreGamesBtn");
		Tap("GTFS/GameMenuContent/MoreGamesPrefab(Clone)/MoreGames_GTFS");
		Assert.Equal("Please check your internet connection", Text("GTFS/GameMenuContent/MoreGamesPrefab(Clone)/ConfirmationContent/MessageTxt"));
		Assert.Empty(Engine.OpenedUrls);
	}

	[Fact]
	public void PacksOpenMainAtLevelOneAndBackReturnsToMenu()
	{
		Application.platform = RuntimePlatform.IPhonePlayer;
		Tap(Menu + "PlayBtn");
		Engine.Step();
		Tap("GTFS/GamePackContent/BackBtn");
		Assert.True(Shown(Menu + "PlayBtn"));
		OpenPack();
		Assert.Equal("main", GameManager.Instance.selectedCategory);
		Assert.Equal("Level 1", Text(Play + "TopArea/CurrentLevel"));
		// Level 1 of the main pack shows the image named "0" and 14 letter tiles.
		Assert.Equal("0", Find(Play + "MiddleArea/GuessImg").GetComponent<UITexture>().mainTexture.name);
		Assert.Equal(14, Find(Play + "BottomArea").transform.childCount);
	}

	[Fact]
	public void BackKeyWalksBackThenAsksToExit()
	{
		OpenPack();
		// Escape walks back from play to the packs and then to the menu, two frames each; at the
		// menu a third press asks to exit, where No keeps the game running and Yes quits.
		Engine.PressKey(KeyCode.Escape);
		Engine.Step(2);
		Assert.True(Shown("GTFS/GamePackContent/MainPack"));
		Engine.PressKey(KeyCode.Escape);
		Engine.Step(2);
		Assert.True(Shown(Menu + "PlayBtn"));
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(Language.EXIT_PROMPT, Text("GTFS/ConfirmationContent/MessageTxt"));
		Tap("GTFS/ConfirmationContent/NoBtn");
		Assert.False(Engine.HasQuit);
		Assert.Null(Find("GTFS/ConfirmationContent"));
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
		Tap("GTFS/ConfirmationContent/YesBtn");
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void PushOfNewerBuildSavesUpdateLinkOnly()
	{
		// Pushes with no data, no link, a non-numeric build or an older build store nothing; only
		// a newer build that comes with a link saves both the link and the target build.
		GameThrive.Deliver("Plain", null, true);
		GameThrive.Deliver("No link", new Dictionary<string, object> {{"build_number", "5"}}, true);
		GameThrive.Deliver("Bad build", new Dictionary<string, object> {{"build_number", "five"}, {"link", "https://example.com/bad"}}, true);
		GameThrive.Deliver("Old", new Dictionary<string, object> {{"build_number", "0"}, {"link", "https://example.com/old"}}, true);
		Assert.False(PlayerPrefs.HasKey("update_link"));
		GameThrive.Deliver("New", new Dictionary<string, object> {{"build_number", "5"}, {"link", "https://example.com/new"}}, true);
		Assert.Equal("https://example.com/new", PlayerPrefs.GetString("update_link"));
		Assert.Equal(5, PlayerPrefs.GetInt("target_build"));
	}

	[Fact]
	public void PauseStopsAdSessionAndResumeStartsIt()
	{
		// Pausing stops the ad session and resuming starts it again.
		Engine.Pause(true);
		Assert.False(AdSdk.SessionActive);
		Engine.Pause(false);
		Assert.True(AdSdk.SessionActive);
	}
}

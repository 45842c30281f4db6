/*
 * Drives the play screen of a freshly started game by taps and frame steps, checking how a level
 * is solved, failed, skipped or helped and what that saves. Each test opens the main pack with
 * OpenPack and spells answers read from the pack's data file with Spell, so the paths built from
 * Play and GameOver must match the scene's object names. Several tests jump ahead by setting the
 * saved "main" level and calling AddGamePlayContent. They then step two frames so the rebuilt
 * screen exists before its tiles are looked up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
	/// <summary>
	/// Path of the spawned game-over panel under the play screen; Find on it returning null shows
	/// that no panel was spawned.
	/// </summary>
	const string GameOver = Play + "GameOverPrefab(Clone)/";

	/// <summary>
	/// Returns the letter label of the slot at position index, counted among the children of the
	/// named answer line in hierarchy order.
	/// </summary>
	static UILabel Slot(string line, int index) { return Find(Play + "MiddleArea/AnswerArea/" + line).transform.GetChild(index).FindChild("AnsChar").GetComponent<UILabel>(); }

	[Fact]
	public void RightTilesSolveLevelAndSaveIt()
	{
		OpenPack();
		// Answer(0) is the first entry of the main pack's data, which is the level shown as "Level
		// 1".
		Spell(Answer(0));
		Assert.Equal("Virat Kohli", Text(GameOver + "FullNameLabel"));
		Assert.Equal("Level 1", Text(GameOver + "LevelLabel"));
		Assert.Equal(Language.GUESSED_IT_RIGHT, Text(GameOver + "GuessedItRightLabel"));
		Assert.Contains(Text(GameOver + "CongLabel"), Language.CONG_ARRAY);
		// "main" holds the number of solved levels, which is also the zero-based index of the
		// level in play: solving level 1 stores 1.
		Assert.Equal(1, PlayerPrefs.GetInt("main"));
	}

	[Fact]
	public void SecondCompletionWhilePanelIsUpChangesNothing()
	{
		OpenPack();
		Spell(Answer(0));
		// Sending the completion message again while the panel is up must not advance the saved
		// level a second time.
		Find("GTFS/GamePlayContent").SendMessage("AddGameOverContent");
		Assert.Equal(1, PlayerPrefs.GetInt("main"));
		Tap(GameOver + "ContinueBtn");
		Assert.Equal("Level 2", Text(Play + "TopArea/CurrentLevel"));

		// With 40 levels unlocked and "main" at 39, level 40 comes up; spelling it fast, with no
		// wait per letter, must still complete it.
		PlayerPrefs.SetInt("main_unlock_levels", 40);
		PlayerPrefs.SetInt("main", 39);
		GameManager.Instance.AddGamePlayContent();
		Engine.Step(2);
		Spell(Answer(39), true);
		Assert.Equal("Level 40", Text(GameOver + "LevelLabel"));
	}

	[Fact]
	public void WrongFillTurnsRedAndTappedSlotGivesTileBack()
	{
		OpenPack();
		char[] letters = Answer(0).ToCharArray();
		Array.Reverse(letters);
		// The answer's own letters in reverse order fill the slots, so the full fill is wrong: the
		// first slot turns red and no game-over panel appears.
		Spell(new string(letters));
		Assert.Equal(Color.red, Slot("FirstLineCont", 0).color);
		Assert.Null(Find(Play + "GameOverPrefab(Clone)"));
		string filled = Find(Play + "MiddleArea/AnswerArea/FirstLineCont").transform.GetChild(0).name;
		Tap(Play + "MiddleArea/AnswerArea/FirstLineCont/" + filled);
		Assert.Equal("", Slot("FirstLineCont", 0).text);
		Assert.True(Shown(Play + "BottomArea/OptBlock_" + filled.Substring("AnsBlock_".Length)));
		// Freeing one slot takes the red colour off the slots that remain.
		Assert.NotEqual(Color.red, Slot("FirstLineCont", 1).color);
	}

	[Fact]
	public void PowerUpsCostHintsAndOpenStoreWhenShort()
	{
		OpenPack();
		// Skipping leaves the balance at 80 and saves one solved level, the same as a solve would.
		Tap(Play + "MiddleArea/SkipLevelBtn");
		Assert.Equal("Level 2", Text(Play + "TopArea/CurrentLevel"));
		Assert.Equal(80, PlayerPrefs.GetInt("hint_balance"));
		Assert.Equal(1, PlayerPrefs.GetInt("main"));
		Engine.Step();

		// The bomb costs 10 (80 to 70) and leaves 12 tiles active, and every letter of the answer
		// must still be among them.
		Tap(Play + "MiddleArea/BombBtn");
		Assert.Equal("70", Text(Play + "TopArea/HintBalanceBtn/HintValLabel"));
		List<char> answer = new List<char>(Answer(1));
		Transform bottom = Find(Play + "BottomArea").transform;
		List<string> kept = new List<string>();
		for(int i = 0; i < bottom.childCount; i++)
		{
			if(bottom.GetChild(i).gameObject.activeSelf)
				kept.Add(bottom.GetChild(i).FindChild("OptChar").GetComponent<UILabel>().text);
		}
		Assert.Equal(12, kept.Count);
		foreach(char letter in answer)
			Assert.True(kept.Remove(letter.ToString()), "bombed a right " + letter);

		Tap(Play + "MiddleArea/RevealBtn");
		// Reveal costs 5 (70 to 65) and fills exactly one slot of the first line, with the
		// answer's letter at that same index.
		Assert.Equal(65, PlayerPrefs.GetInt("hint_balance"));
		int revealed = 0;
		for(int i = 0; i < answer.Count; i++)
		{
			string text = Slot("FirstLineCont", i).text;
			if(text != "")
			{
				Assert.Equal(answer[i].ToString(), text);
				revealed++;
			}
		}
		Assert.Equal(1, revealed);

		// A balance of 4 is below the reveal price of 5, so the tap opens the store instead of
		// revealing.
		GameManager.Instance._hintBalance = 4;
		Tap(Play + "MiddleArea/RevealBtn");
		Assert.True(Shown(Play + "GameStoreContent"));
	}

	[Fact]
	public void ContinueOpensNextLevelWithVideoOrMoreGamesAtNinth()
	{
		OpenPack();
		Spell(Answer(0));
		Tap(GameOver + "ContinueBtn");
		Assert.Equal("Level 2", Text(Play + "TopArea/CurrentLevel"));
		// Continuing after level 1 plays no video; after the ninth level (index 8) it plays one
		// and moves on to level 10.
		Assert.Equal(0, AdColony.VideosShown);

		PlayerPrefs.SetInt("main", 8);
		GameManager.Instance.AddGamePlayContent();
		Engine.Step(2);
		Spell(Answer(8));
		Tap(GameOver + "ContinueBtn");
		Assert.Equal(1, AdColony.VideosShown);
		Assert.Equal("Level 10", Text(Play + "TopArea/CurrentLevel"));

		PlayerPrefs.SetInt("main", 17);
		// With videos unavailable, continuing after level 18 opens a more-games panel that hides
		// the bottom area until it is closed, and only then is level 19 shown.
		AdColony.VideosAvailable = false;
		GameManager.Instance.AddGamePlayContent();
		Engine.Step(2);
		Spell(Answer(17));
		Tap(GameOver + "ContinueBtn");
		Assert.False(Shown(Play + "BottomArea"));
		Tap(Play + "MoreGameContent/CloseBtn");
		Assert.Equal("Level 19", Text(Play + "TopArea/CurrentLevel"));
		Assert.True(Shown(Play + "BottomArea"));
	}

	[Fact]
	public void MainUnlocksByPromptRatingShareAndVideo()
	{
		// With "main" at 25 and the default 25 unlocked levels, opening the pack shows the
		// unlock-all prompt while the label stays at Level 25.
		PlayerPrefs.SetInt("main", 25);
		OpenPack();
		Assert.Equal(Language.UNLOCK_ALL_MAIN_PACK, Text(Play + "ConfirmationContent/MessageTxt"));
		Assert.Equal("Level 25", Text(Play + "TopArea/CurrentLevel"));

		PlayerPrefs.SetInt("is_game_rated", 1);
		PlayerPrefs.SetInt("main_unlock_levels", 30);
		PlayerPrefs.SetInt("main", 30);
		GameManager.Instance.AddGamePlayContent();
		Engine.Step(2);
		// Declining the first prompt leads to the share prompt, and accepting it opens a page
		// holding the escaped title and raises the unlock count from 30 to 35.
		Tap(Play + "ConfirmationContent/NoBtn");
		Assert.Equal(Language.FB_SHARE, Text(Play + "ConfirmationContent/MessageTxt"));
		Tap(Play + "ConfirmationContent/YesBtn");
		Assert.Contains(Uri.EscapeDataString(Language.GAME_TITLE), Engine.OpenedUrls[0]);
		Assert.Equal(35, PlayerPrefs.GetInt("main_unlock_levels"));
		Assert.Equal("Level 31", Text(Play + "TopArea/CurrentLevel"));

		PlayerPrefs.SetInt("main", 35);
		GameManager.Instance.AddGamePlayContent();
		Engine.Step(2);
		// At the new limit of 35, accepting plays one incentivised ad and raises the count by 10,
		// to 45.
		Tap(Play + "ConfirmationContent/YesBtn");
		Assert.Equal(1, HZIncentivizedAd.Shown);
		Assert.Equal(45, PlayerPrefs.GetInt("main_unlock_levels"));
		Assert.Equal("Level 36", Text(Play + "TopArea/CurrentLevel"));
	}

	[Fact]
	public void AllGuessedLeadsBackToPacks()
	{
		// With all 40 levels solved, the pack opens on the all-guessed prompt, and Yes goes back
		// to the pack list after one frame.
		PlayerPrefs.SetInt("main", 40);
		OpenPack();
		Assert.Equal(Language.GUESSED_ALL, Text(Play + "ConfirmationContent/MessageTxt"));
		Tap(Play + "ConfirmationContent/YesBtn");
		Engine.Step();
		Assert.True(Shown("GTFS/GamePackContent/MainPack"));
	}

	[Fact]
	public void ShareButtonsOpenPagesWithLanguageText()
	{
		OpenPack();
		Tap(Play + "TopArea/FbBtn");
		Tap(Play + "TopArea/TwitterBtn");
		// OpenedUrls records pages in tap order, and each one carries the escaped post text
		// followed by the current level.
		Assert.StartsWith("https://www.facebook.com/", Engine.OpenedUrls[0]);
		Assert.StartsWith("https://twitter.com/", Engine.OpenedUrls[1]);
		Assert.All(Engine.OpenedUrls, url => Assert.Contains(Uri.EscapeDataString(Language.FB_POST + " Level 1"), url));
	}

	[Fact]
	public void BannersOpenLinksOrPopups()
	{
		OpenPack();
		Spell(Answer(0));
		// Banner 3 opens the more-games link, while banner 4 shows a coming-soon popup that Yes
		// removes.
		Tap(GameOver + "Banners/Banner3");
		Assert.Equal(new[] {"https://example.com/and/gtfs"}, Engine.OpenedUrls);
		Tap(GameOver + "Banners/Banner4");
		Assert.Equal("Stay tuned, Coming soon!", Text(GameOver + "ConfirmationContent/MessageTxt"));
		Tap(GameOver + "ConfirmationContent/YesBtn");
		Assert.Null(Find(GameOver + "ConfirmationContent"));

		// Restarting with an empty more-games address leaves no list; the level saved by the first
		// solve is kept, so the second answer is spelled, and a banner then asks for a connection.
		Start("");
		OpenPack();
		Spell(Answer(1));
		Tap(GameOver + "Banners/Banner1");
		Assert.Equal("Please check your internet connection", Text(GameOver + "ConfirmationContent/MessageTxt"));
	}

	[Fact]
	public void IdleHintAnimatesRevealUntilTap()
	{
		OpenPack();
		TweenScale hint = Find(Play + "MiddleArea/RevealBtn").GetComponent<TweenScale>();
		// The reveal button's scale tween stays off through 29 idle seconds, is on by 31 seconds,
		// and stops at the first tile tap.
		Engine.Wait(29f);
		Assert.False(hint.enabled);
		Engine.Wait(2f);
		Assert.True(hint.enabled);
		Tap(Tile(Answer(0).Substring(0, 1)));
		Assert.False(hint.enabled);
	}
}

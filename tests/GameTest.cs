/*
 * Gives every test a freshly started game and helpers that drive it by object path: Tap presses
 * and steps a frame, Find, Shown and Text read the scene, and OpenPack, Answer, Tile and Spell
 * play a level from the pack's data file. xUnit builds a new instance for each test, so the
 * constructor's restart runs before every one. Parallel runs are turned off because the engine and
 * the saved prefs are shared.
 */
using System;
using System.IO;
using SimpleJSON;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example's scene afresh, with no saved progress, and plays it by taps and frames.</summary>
public abstract class GameTest
{
	protected const string Menu = "GTFS/GameMenuContent/Buttons/";
	protected const string Play = "GTFS/GamePlayContent/";

	protected GameTest()
	{
		PlayerPrefs.FilePath = null;
		Start(Scene.MoreGamesFileUrl);
	}

	protected static void Start(string moreGamesUrl)
	{
		Program.Start(moreGamesUrl);
	}

	protected static void Tap(string path)
	{
		// Fails with the path when nothing active answers the tap, then steps one frame so the
		// handler's effects show.
		Assert.True(Engine.Tap(path), "no active " + path);
		Engine.Step();
	}

	protected static GameObject Find(string path) { return Engine.Find(path); }

	protected static bool Shown(string path) { return Find(path) != null && Find(path).activeInHierarchy; }

	protected static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }

	protected static LocalizedStruct Language { get { return GameManager.Instance._myLanguage; } }

	protected static void OpenPack(string pack = "MainPack")
	{
		Tap(Menu + "PlayBtn");
		Tap("GTFS/GamePackContent/" + pack);
		// The short wait lets the play screen finish opening before tiles are looked up.
		Engine.Wait(0.2f);
	}

	protected static string Answer(int level, string pack = "main")
	{
		// The level is a zero-based index into the JSON array in Resources/<pack>/data.json beside
		// the test binaries, and its "name" field is the answer.
		return JSON.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", pack, "data.json")))[level]["name"];
	}

	/// <summary>The active tile holding the letter.</summary>
	protected static string Tile(string letter)
	{
		Transform bottom = Find(Play + "BottomArea").transform;
		for(int i = 0; i < bottom.childCount; i++)
		{
			Transform tile = bottom.GetChild(i);
			if(tile.gameObject.activeSelf && tile.FindChild("OptChar").GetComponent<UILabel>().text == letter)
				return Play + "BottomArea/" + tile.name;
		}
		return null;
	}

	/// <summary>Taps the letters in turn, each left to land unless fast.</summary>
	protected static void Spell(string letters, bool fast = false)
	{
		foreach(char letter in letters)
		{
			Tap(Tile(letter.ToString()));
			if(!fast)
				Engine.Wait(0.3f);
		}
		// The final wait lets the last letter land before callers assert, even in fast mode.
		Engine.Wait(0.3f);
	}
}

/*
 * Runs the game as a console loop. It loads the scene with the local more games file and steps two
 * frames so the menu is up. It then reads one command per line, echoes it and hands its words to
 * Run, which acts on the engine and then runs one frame. The loop stops at the end of input, on
 * quit, or once the game has called Application.Quit; a failing command prints its exception and
 * the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game: loads the scene, then runs a frame after each typed command. PlayerPrefs are kept
/// in game.prefs in the working folder.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Set before Start, so the saved values are read before GameManager's Awake checks for a
		// first run, and every later change is written back to this file.
		PlayerPrefs.FilePath = Path.GetFullPath("game.prefs");
		Start(Scene.MoreGamesFileUrl);
		string line;
		while(!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 0)
				continue;
			try
			{
				if(!Run(words))
					break;
			}
			catch(Exception e)
			{
				Console.WriteLine("error: " + e);
			}
		}
	}

	/// <summary>Loads the scene and runs until the menu has started: the first frame starts GameManager, which adds the menu; the second starts the menu.</summary>
	public static void Start(string moreGamesUrl)
	{
		Scene.Load(moreGamesUrl);
		Engine.Step(2);
	}

	static bool Run(string[] words)
	{
		switch(words[0])
		{
			case "click":
				if(words.Length < 2 || !Engine.Tap(words[1]))
					Console.WriteLine("no active object at " + (words.Length < 2 ? "(no path)" : words[1]));
				break;
			case "key":
				KeyCode key;
				if(words.Length < 2 || !Enum.TryParse(words[1], out key))
					Console.WriteLine("unknown key");
				else
					Engine.PressKey(key);
				break;
			case "wait":
				// Seconds become frames of 0.02 s, rounded up: wait 0.05 gives Ceiling(2.499) = 3
				// frames, plus the one frame every handled command runs afterwards; a missing
				// number throws and is printed.
				Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "pause":
			case "resume":
				Engine.Pause(words[0] == "pause");
				break;
			case "push":
				Dictionary<string, object> data = new Dictionary<string, object>();
				List<string> message = new List<string>();
				for(int i = 1; i < words.Length; i++)
				{
					// A word with '=' after its first character is a data pair, e.g. push hi
					// level=3 gives the message "hi" and level "3"; a repeated key keeps its last
					// value.
					int equals = words[i].IndexOf('=');
					if(equals > 0)
						data[words[i].Substring(0, equals)] = words[i].Substring(equals + 1);
					else
						message.Add(words[i]);
				}
				GameThrive.Deliver(string.Join(" ", message), data, true);
				break;
			case "show":
				foreach(GameObject root in Engine.Roots)
					Show(root, root.name);
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("commands: click PATH, key Escape, wait SECONDS, pause, resume, push MESSAGE KEY=VALUE ..., show, quit");
				// Unknown commands print the help and run no frame.
				return true;
		}
		Engine.Step();
		return true;
	}

	static void Show(GameObject go, string path)
	{
		if(!go.activeSelf)
			return;
		UILabel label = go.GetComponent<UILabel>();
		UISprite sprite = go.GetComponent<UISprite>();
		UITexture texture = go.GetComponent<UITexture>();
		string shown = label != null ? " \"" + label.text + "\"" : sprite != null && sprite.spriteName != null ? " sprite " + sprite.spriteName : texture != null && texture.mainTexture != null ? " texture " + texture.mainTexture.name : "";
		Console.WriteLine(path + shown);
		for(int i = 0; i < go.transform.childCount; i++)
			Show(go.transform.GetChild(i).gameObject, path + "/" + go.transform.GetChild(i).name);
	}
}

/*
 * Builds the whole scene in code on each load. It makes the sprite atlas first, then the screen
 * templates (popup, store, more games, menu, packs, letter tiles, game over, gameplay), each a
 * tree of named objects carrying the scripts that handle them, and then the GTFS root that holds
 * those templates. Templates are made with new GameObject and stay outside the scene. Only the
 * background, GTFS, Demo and PushNotifications objects enter it through Engine.Load, in that
 * order, which is also the order of their Awake calls; screens appear later as clones of the
 * templates.
 */
using System;
using UnityEngine;

/// <summary>
/// The engine's part that Unity's scene and prefabs play: builds them in code, with the names and
/// scripts the game's code looks up, and loads the scene. The example and the tests share it.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Shared by AddSprite and Sprite, so both must run after Load has created it.
	/// </summary>
	static UIAtlas atlas;

	/// <summary>Empties the engine and loads the scene; PlayerPrefs are left as they are.</summary>
	public static void Load(string moreGamesUrl)
	{
		// Clears roots, timers, coroutines and the services' records, so a second load starts
		// again at frame 0.
		Engine.Reset();
		atlas = new GameObject("Atlas").AddComponent<UIAtlas>();
		// Each code gets an up and a down play button sprite, e.g. PlayBtnUp_fr at 180 by 80 and
		// PlayBtnDown_fr at 176 by 78.
		foreach(string code in new[] {"en", "es", "fr", "de", "pt"})
		{
			AddSprite("PlayBtnUp_"+code, 180, 80);
			AddSprite("PlayBtnDown_"+code, 176, 78);
		}
		AddSprite("music", 60, 60);
		AddSprite("mute", 60, 60);

		// One popup template, cloned both by the more games panel and by GameManager.AddPopup.
		GameObject popup = Node("ConfirmationPopup", null, typeof(NotificationPopupCtrl));
		Label("MessageTxt", popup, "");
		Button("YesBtn", popup, typeof(NotificationPopupCtrl), "Yes");
		Button("NoBtn", popup, typeof(NotificationPopupCtrl), "No");

		GameObject store = Node("GameStorePrefab", null, typeof(GameStoreScreenCtrl));
		Label("Title", store, "STORE");
		Button("CloseBtn", store, typeof(GameBtnHandler), "X");

		GameObject moreGames = Node("MoreGamesPrefab", null, typeof(MoreGamesController));
		// A field that points at another template keeps pointing at that template in clones,
		// because CopyFields only remaps references inside the copied tree; each opening therefore
		// clones afresh.
		moreGames.GetComponent<MoreGamesController>().GameConfirmationPrefab = popup;
		foreach(string tile in new[] {"MoreGames_GTFS", "MoreGames_GTBF", "MoreGames_DF", "MoreGames_SS", "MoreGames_GTIB", "CloseBtn"})
			Button(tile, moreGames, typeof(MoreGamesOptSelection), tile);
		// Hidden in the template, so every clone starts with this tile hidden; Find still reaches
		// it.
		moreGames.transform.Find("MoreGames_SS").gameObject.SetActive(false);

		GameObject menu = Node("GameMenuPrefab", null, typeof(GameMenuScreenCtrl));
		menu.GetComponent<GameMenuScreenCtrl>().GameStorePrefab = store;
		menu.GetComponent<GameMenuScreenCtrl>().MoreGamesPrefab = moreGames;
		Node("Star", menu, typeof(UITexture), typeof(StarAnimationCtrl));
		GameObject buttons = Node("Buttons", menu);
		// PlayBtn and MusicBtn show a Background sprite child instead of the Label that Button
		// adds.
		GameObject play = Node("PlayBtn", buttons, typeof(UIImageButton), typeof(BoxCollider), typeof(MenuBtnHandler));
		Sprite("Background", play, "PlayBtnUp_en");
		GameObject language = Node("LanguageControl", buttons, typeof(LanguageController));
		Button("LanguageUpBtn", language, typeof(MenuBtnHandler), ">");
		Button("LanguageDownBtn", language, typeof(MenuBtnHandler), "<");
		Label("SelectedLanguage", language, "ENGLISH");
		GameObject music = Node("MusicBtn", buttons, typeof(UIImageButton), typeof(BoxCollider), typeof(MenuBtnHandler));
		Sprite("Background", music, "music");
		foreach(string name in new[] {"RateUsBtn", "GameResetBtn", "StoreBtn", "MoreGamesBtn"})
			Button(name, buttons, typeof(MenuBtnHandler), name);

		GameObject packs = Node("GamePackPrefab", null, typeof(GamePackScreenCtrl));
		packs.GetComponent<GamePackScreenCtrl>().GameStorePrefab = store;
		foreach(string name in new[] {"MainPack", "GoalKeeperPack", "MidFielderPack", "StrikerPack", "BackBtn"})
			Button(name, packs, typeof(PackSelectionHandler), name);
		packs.transform.Find("BackBtn").gameObject.SetActive(false);

		// The tile tweens keep their default starting values (position zero, scale one, alpha
		// one): the move lasts 0.2 s, and the tile ends at half size and alpha 0.
		GameObject option = Node("OptionContainerPrefab", null, typeof(UISprite), typeof(TweenPosition), typeof(TweenScale), typeof(TweenAlpha), typeof(BoxCollider), typeof(GameBtnHandler));
		option.GetComponent<TweenPosition>().duration = 0.2f;
		option.GetComponent<TweenScale>().to = new Vector3(0.5f, 0.5f, 1f);
		option.GetComponent<TweenAlpha>().to = 0f;
		Label("OptChar", option, "");
		GameObject answer = Node("AnswerContainerPrefab", null, typeof(UISprite), typeof(BoxCollider), typeof(GameBtnHandler));
		// A z of -1 sets answer slots in front; the AnsChar shake moves between x -5 and 5 at that
		// same z.
		answer.transform.localPosition = new Vector3(0f, 0f, -1f);
		TweenPosition shake = Label("AnsChar", answer, "").gameObject.AddComponent<TweenPosition>();
		shake.from = new Vector3(-5f, 0f, -1f);
		shake.to = new Vector3(5f, 0f, -1f);
		shake.duration = 0.2f;

		GameObject gameOver = Node("GameOverPrefab", null, typeof(GameOverController));
		foreach(string name in new[] {"FullNameLabel", "LevelLabel", "CongLabel", "GuessedItRightLabel"})
			Label(name, gameOver, "");
		Button("ContinueBtn", gameOver, typeof(GameBtnHandler), "Continue");
		GameObject banners = Node("Banners", gameOver);
		// Banner1 to Banner4, each with a texture named 1 to 4, which the show command prints.
		for(int i = 1; i <= 4; i++)
			Node("Banner"+i, banners, typeof(UITexture), typeof(BoxCollider), typeof(OnBannerSelection)).GetComponent<UITexture>().mainTexture = new Texture { name = i.ToString() };

		GameObject gamePlay = Node("GamePlayPrefab", null, typeof(GamePlayController));
		GamePlayController controller = gamePlay.GetComponent<GamePlayController>();
		controller.OptionContainerPrefab = option;
		controller.AnswerContainerPrefab = answer;
		controller.GameOverPrefab = gameOver;
		controller.GameStorePrefab = store;
		controller.MoreGamesPrefab = moreGames;
		GameObject top = Node("TopArea", gamePlay);
		Label("CurrentLevel", top, "");
		// HintValLabel sits under HintBalanceBtn beside the button's own Label.
		Label("HintValLabel", Button("HintBalanceBtn", top, typeof(GameBtnHandler), "Hints"), "");
		// BackBtn starts hidden in the gameplay template.
		Button("BackBtn", top, typeof(GameBtnHandler), "Back").SetActive(false);
		Button("TwitterBtn", top, typeof(GameBtnHandler), "Twitter");
		Button("FbBtn", top, typeof(GameBtnHandler), "Facebook");
		GameObject middle = Node("MiddleArea", gamePlay);
		Node("GuessImg", middle, typeof(UITexture));
		GameObject answerArea = Node("AnswerArea", middle);
		// The two answer rows sit 60 units apart, at y 40 and -20.
		Node("FirstLineCont", answerArea).transform.localPosition = new Vector3(0f, 40f, 0f);
		Node("SecondLineCont", answerArea).transform.localPosition = new Vector3(0f, -20f, 0f);
		Button("RevealBtn", middle, typeof(GameBtnHandler), "Reveal").AddComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1f);
		// Off in the template, and CopyFields carries the enabled state, so every clone's 1.2 grow
		// tween stays off until something switches it on.
		middle.transform.Find("RevealBtn").GetComponent<TweenScale>().enabled = false;
		Button("SkipLevelBtn", middle, typeof(GameBtnHandler), "Skip");
		Button("BombBtn", middle, typeof(GameBtnHandler), "Bomb");
		Node("BottomArea", gamePlay).transform.localPosition = new Vector3(0f, -200f, 0f);

		// GTFS holds the screen templates and the popup; its GameManager reads MoreGamesUrl in
		// Start, not in Awake.
		GameObject gtfs = Node("GTFS", null, typeof(GameManager));
		GameManager manager = gtfs.GetComponent<GameManager>();
		manager.GameMenuPrefab = menu;
		manager.GamePackPrefab = packs;
		manager.GamePlayPrefab = gamePlay;
		manager.GameConfirmationPrefab = popup;
		manager.MoreGamesUrl = moreGamesUrl;

		// This tag is how GameMenuScreenCtrl finds the background with FindGameObjectWithTag.
		GameObject background = Node("Background", null, typeof(UITexture), typeof(UpdateGameBg));
		background.tag = "BgGameObj";
		Engine.Load(background);
		Engine.Load(gtfs);
		// GameManager's Awake has already run when these two are loaded, so GameManager.Instance
		// is set before their Awake.
		Engine.Load(Node("Demo", null, typeof(Demo)));
		Engine.Load(Node("PushNotifications", null, typeof(PushNotificationController)));
	}

	/// <summary>The more games list file that stands in for the server, beside the program.</summary>
	public static string MoreGamesFileUrl
	{
		// A file URI to moregames.json beside the program; WWW reads file URIs from disk, and a
		// missing file gives an error, so the more games list stays empty.
		get { return new Uri(System.IO.Path.Combine(AppContext.BaseDirectory, "moregames.json")).AbsoluteUri; }
	}

	/// <summary>
	/// Scripts are added in the order given; with no parent, or a parent outside the scene, the
	/// node is not in the scene, so its scripts get no Awake yet.
	/// </summary>
	static GameObject Node(string name, GameObject parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if(parent != null)
			go.transform.parent = parent.transform;
		foreach(Type type in components)
			go.AddComponent(type);
		return go;
	}

	static UILabel Label(string name, GameObject parent, string text)
	{
		UILabel label = Node(name, parent, typeof(UILabel)).GetComponent<UILabel>();
		label.text = text;
		return label;
	}

	static void Sprite(string name, GameObject parent, string spriteName)
	{
		UISprite sprite = Node(name, parent, typeof(UISprite)).GetComponent<UISprite>();
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
	}

	/// <summary>
	/// A tappable object: the handling script, a BoxCollider, and a child Label holding the text.
	/// </summary>
	static GameObject Button(string name, GameObject parent, Type script, string text)
	{
		GameObject button = Node(name, parent, script, typeof(BoxCollider));
		Label("Label", button, text);
		return button;
	}

	/// <summary>
	/// Only the outer rectangle is set, at 0,0 with the given size.
	/// </summary>
	static void AddSprite(string name, float width, float height)
	{
		atlas.spriteList.Add(new UIAtlas.Sprite { name = name, outer = new Rect(0f, 0f, width, height) });
	}
}

/*
 * Runs one level of a picture-guessing word game. A category's level list is read from a JSON
 * resource, and each level shows an image, a grid of 14 letter tiles and a row of blank answer
 * blocks that the player fills by tapping tiles. A tapped tile flies a copy of itself to the first
 * empty block, and AnimCompleted checks the finished word against the level's letters. Answer
 * blocks and option tiles are linked only through GameObject names, and power-ups spend a hint
 * balance kept in GameManager and PlayerPrefs. Progress and the count of unlocked levels are
 * stored per category in PlayerPrefs, and overlay panels are tracked in fields so FixedUpdate
 * idles while the game-over, store or confirmation panel is open.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System.Security.Cryptography;
using System.Timers;

public class GamePlayController : MonoBehaviour
{
	/// <summary>
	/// Pool for the random filler letters that pad the option grid up to 14 tiles.
	/// </summary>
	List<string> _alphabet = new List<string> { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
	public GameObject OptionContainerPrefab;
	public GameObject AnswerContainerPrefab;
	public GameObject GameOverPrefab;

	/// <summary>
	/// One entry per level, in JSON order; a level's index here is also the name of its image
	/// resource and the value saved as progress.
	/// </summary>
	List<LevelData> _levelsData = new List<LevelData>();
	/// <summary>
	/// Answer blocks in reading order: first-line letters, then second-line letters with spaces
	/// skipped. A block named exactly "AnsBlock_" is blank, while "AnsBlock_&lt;n&gt;" means option
	/// tile OptBlock_&lt;n&gt; filled it. Index i here is compared with character i of the level's
	/// optName.
	/// </summary>
	List<GameObject> _answerBlock = new List<GameObject>();
	
	GameObject bottomArea, firstLineArea, secondLineArea, guessImg, currentLevel, hintValLabel;
	
	int _currentLevel = 0;
	GameObject _gameOverContent;
	public GameObject GameStorePrefab;
	GameObject _gameStoreContent;
	GameObject _confirmationPopup;
	/// <summary>
	/// Remembers which confirmation popup is up so RemoveConfirmationPopup can act on the answer;
	/// the values used are "watch_video", "fb_share", "guessed_all" or empty.
	/// </summary>
	string _promptType = string.Empty;
	/// <summary>
	/// True when a player action opened the store; when false, closing the store goes on to
	/// ShowRateUsPrompt.
	/// </summary>
	bool _storeOpenedByPlayer = false;
	/// <summary>
	/// Seconds of play since the last tap or level load; after 30 the reveal button starts its
	/// scale tween.
	/// </summary>
	float _autoShakeHintButtonTimer = 0;
	
	public GameObject MoreGamesPrefab;
	GameObject _moreGameContent;

	/// <summary>
	/// The child lookups must finish before ParseLevelData runs, because it ends in
	/// UpdateGamePlayUi, which writes into these objects.
	/// </summary>
	void Start()
	{	
		GameObject.FindGameObjectWithTag("BgGameObj").GetComponent<UpdateGameBg>().UpdateBg("game");
		GA.API.Design.NewEvent("User Playing Game");
		
		//Get GameObject of Prefab object
		bottomArea = transform.FindChild("BottomArea").gameObject;
		firstLineArea = transform.FindChild("MiddleArea/AnswerArea/FirstLineCont").gameObject;
		secondLineArea = transform.FindChild("MiddleArea/AnswerArea/SecondLineCont").gameObject;
		guessImg = transform.FindChild("MiddleArea/GuessImg").gameObject;
		currentLevel = transform.Find("TopArea/CurrentLevel").gameObject;
		hintValLabel = transform.Find("TopArea/HintBalanceBtn/HintValLabel").gameObject;
		
		//Get parse data from JSON format
		ParseLevelData();
		
		// The back button is only switched on here for iPhone; on other platforms it keeps the
		// active state the scene gives it.
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			transform.FindChild("TopArea/BackBtn").gameObject.SetActive(true);
		}
	}
	
	void FixedUpdate()
	{
		if(_gameOverContent != null || _gameStoreContent != null || _confirmationPopup != null)
		{
			// Avoid any execution if another panel is present upon gameplay UI
			return;
		}
		// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the sum is elapsed
		// seconds. The count pauses while a panel is open but is not reset.
		_autoShakeHintButtonTimer = _autoShakeHintButtonTimer + 1 * Time.deltaTime;
		
		// Checking enabled first means the tween is switched on once and left running until
		// RemoveAutoHintAnimation turns it off.
		if(_autoShakeHintButtonTimer > 30 && transform.FindChild("MiddleArea/RevealBtn").GetComponent<TweenScale>().enabled == false)
		{
			transform.FindChild("MiddleArea/RevealBtn").GetComponent<TweenScale>().enabled = true;
		}
	}
	
	/// <summary>
	/// Stops the reveal button pulse, restores its normal scale and restarts the 30-second count;
	/// UpdateGamePlayUi and the tap handlers call it.
	/// </summary>
	void RemoveAutoHintAnimation()
	{
		transform.FindChild("MiddleArea/RevealBtn").GetComponent<TweenScale>().enabled = false;
		transform.FindChild("MiddleArea/RevealBtn").localScale = new Vector3(1, 1, 1);
		_autoShakeHintButtonTimer = 0;
	}
	
	void ParseLevelData()
	{
		Debug.Log("ParseLevelData " + GameManager.Instance.selectedCategory);
		// Reads "<category>/data" as a JSON array; each element supplies name (the letters to
		// fill, optName), full_name (layout text with spaces, ansName) and complete_name (passed
		// to the game-over panel).
		TextAsset _textAsset = (TextAsset)Resources.Load(GameManager.Instance.selectedCategory+"/data", typeof(TextAsset));
		var N = JSON.Parse(_textAsset.text);
		for(int i = 0; i < N.Count; i++)
		{
			LevelData levelData = new LevelData();
			levelData.optName = N[i]["name"];
			levelData.ansName = N[i]["full_name"];
			levelData.fullName = N[i]["complete_name"];
			_levelsData.Add(levelData);
		}
		
		// Saved progress is the index of the next level to play, keyed by the category name;
		// PlayerPrefs.GetInt returns 0 when the key is missing.
		_currentLevel = PlayerPrefs.GetInt(GameManager.Instance.selectedCategory);
		
		
		// Example: with 50 levels and a saved 50, the level is clamped to 49 and the guessed-all
		// popup is shown over it.
		if(_currentLevel >= _levelsData.Count)
		{
			_currentLevel = _levelsData.Count - 1;
			_promptType = "guessed_all";
			AddConfirmationPopup(GameManager.Instance._myLanguage.GUESSED_ALL, GameManager.Instance._myLanguage.OK);
		}
		else if(_currentLevel >= PlayerPrefs.GetInt(GameManager.Instance.selectedCategory+"_unlock_levels") )
		{
			// Example: with an unlock limit of 20 and a saved 20, the unlock prompt opens and
			// level 19, the last unlocked one, is loaded.
			CheckUnlockedLevels();
			_currentLevel = PlayerPrefs.GetInt(GameManager.Instance.selectedCategory+"_unlock_levels") - 1;
		}
		
		
		GA.API.Design.NewEvent("Selected " + GameManager.Instance.selectedCategory + " pack");
		UpdateGamePlayUi();
	}
	
	/// <summary>
	/// Rebuilds the screen for _currentLevel: image, level label and hint balance, then clears the
	/// old tiles and lays out new ones. Every level change and reload goes through here.
	/// </summary>
	void UpdateGamePlayUi()
	{
		// Paired with the activityStart call in AddGameOverContent.
		AdSdk.activityStop();
		if(guessImg.activeSelf == false)
			guessImg.SetActive(true);
		
		// The image is the resource "<category>/<index>", e.g. "main/4" for index 4, while the
		// label shows the index plus one.
		guessImg.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load(GameManager.Instance.selectedCategory+"/"+_currentLevel, typeof(Texture));
		currentLevel.GetComponent<UILabel>().text = GameManager.Instance._myLanguage.LEVEL+" "+(_currentLevel + 1);
		hintValLabel.GetComponent<UILabel>().text = GameManager.Instance._hintBalance.ToString();
		
		// Old blocks must be cleared before UpdateBottomArea and UpdateAnswerArea append to
		// _answerBlock and the containers.
		RemovePreviousLevelData();
		RemoveAutoHintAnimation();
		
		UpdateBottomArea();
		UpdateAnswerArea();
	}
	
	void UpdateAnswerArea()
	{
		string completeName = _levelsData[_currentLevel].ansName;
		string firstLineName = string.Empty;
		string secondLineName = string.Empty;
		
		// Example: "ABCDEFGHIJKL" has no space and 12 letters, so it becomes "ABCDEFGHIJ" and
		// "KL". With a space, the first word goes on line one and all the rest, further spaces
		// included, on line two.
		if(completeName.IndexOf(" ") < 0)
		{
			//No Space Found
			if(completeName.Length > 10)
			{
				//We need to break name
				firstLineName = completeName.Substring(0, 10);
				secondLineName = completeName.Substring(10);
			}
			else
			{
				//can be placed here itself...
				firstLineName = completeName;
			}
			
		}
		else
		{
			//Space Found in between..
			firstLineName = completeName.Substring(0, completeName.IndexOf(" "));
			secondLineName = completeName.Substring(completeName.IndexOf(" ")+1);
		}
		
		float xPos = 0;
		float yPos = 0;
		int spaceFactor = 5;
		
		
		for(int i = 0; i < firstLineName.Length; i++)
		{
			GameObject clone = NGUITools.AddChild(firstLineArea, AnswerContainerPrefab);
			clone.transform.localPosition = new Vector3(xPos, yPos, AnswerContainerPrefab.transform.localPosition.z);
			clone.name = "AnsBlock_";
			
			// Each block is 50 wide with a 5 gap, so blocks sit 55 apart starting at 0.
			xPos += 50 + spaceFactor;
			
			_answerBlock.Add(clone);
		}
		
		// Centring: for 6 letters the row is 6*50+5*5 = 325 wide, half 162.5, and the container
		// moves to -137.5. Blocks at 0 to 275 then span -137.5 to 137.5, symmetric about the
		// centre; the +25 is half a block.
		float totalWidth = (firstLineName.Length*50) + ((firstLineName.Length-1)*spaceFactor);
		float halfWidth = totalWidth / 2;
		
		firstLineArea.transform.localPosition = new Vector3(((-1*halfWidth) + 25), firstLineArea.transform.localPosition.y, firstLineArea.transform.localPosition.z);
		
		
		//Loop for second line name.
		xPos = 0;
		yPos = 0;
		for(int j = 0; j < secondLineName.Length; j++)
		{
			// A space advances the position by one slot but creates no block, so it has no entry
			// in _answerBlock.
			if(secondLineName.Substring(j, 1) == " ")
			{
				//space added
				xPos += 50 + spaceFactor;
				continue;
			}
			else
			{
				GameObject clone = NGUITools.AddChild(secondLineArea, AnswerContainerPrefab);
				clone.transform.localPosition = new Vector3(xPos, yPos, AnswerContainerPrefab.transform.localPosition.z);
				clone.name = "AnsBlock_";
			
				xPos += 50 + spaceFactor;
			
				_answerBlock.Add(clone);
			}
		}
		
		// Spaces count in this width because they took a slot above. With an empty second line the
		// width is -5 and the container moves to 27.5, which changes nothing visible since it
		// holds no blocks.
		totalWidth = (secondLineName.Length*50) + ((secondLineName.Length-1)*spaceFactor);
		halfWidth = totalWidth / 2;
		
		secondLineArea.transform.localPosition = new Vector3(((-1*halfWidth) + 25), secondLineArea.transform.localPosition.y, secondLineArea.transform.localPosition.z);
	}
	
	/// <summary>
	/// Builds the 14-tile option grid from the level's optName letters plus random padding,
	/// shuffled so the answer letters are mixed in.
	/// </summary>
	void UpdateBottomArea()
	{
		List<string> optChars = new List<string>();
		for(int i = 0; i < _levelsData[_currentLevel].optName.Length; i++)
		{
			optChars.Add(_levelsData[_currentLevel].optName.Substring(i, 1));
		}
		
		// Example: "DHONI" gives 5 letters, so 9 random letters from _alphabet are added to reach
		// 14.
		if(optChars.Count < 14)
		{
			for(int i = optChars.Count; i < 14; i++)
			{
				//generate random character and add into list
				int rInt = NGUITools.RandomRange(0, _alphabet.Count-1);
				optChars.Add(_alphabet[rInt]);
			}
		}
		
		ShuffleStringList(optChars);
		
		//Now create a UI
		float xPos = 277.5f;
		float yPos = 147.5f;
		
		float spaceFactor = 5;
		xPos = xPos - spaceFactor;
		
		for(int i = 0; i < 14; i++)
		{
			GameObject clone = NGUITools.AddChild(bottomArea, OptionContainerPrefab);
			clone.transform.localPosition = new Vector3(-1 * xPos, yPos, OptionContainerPrefab.transform.localPosition.z);
			// The tile index in the name is read back by answer blocks, the flying copy and
			// OnAnswerBlockSelection.
			clone.name = "OptBlock_"+i;
			clone.transform.FindChild("OptChar").GetComponent<UILabel>().text = optChars[i];
			xPos = xPos - 85 - spaceFactor;
			// After the seventh tile (i == 6) the second row starts again at the left, 95 lower,
			// at y = 52.5.
			if(i == 6)
			{
				//next line always start with 2nd block
				xPos = 277.5f - spaceFactor;
				yPos = yPos - 85 - 10;
			}
		}
	}
	
	/// <summary>
	/// Children are removed from the last index down. The answer list is emptied at once, while
	/// Unity destroys the objects themselves at the end of the frame.
	/// </summary>
	void RemovePreviousLevelData()
	{
		_answerBlock.Clear();
		if (bottomArea.transform.GetChildCount() > 0)
		{
	       for (int i = bottomArea.transform.GetChildCount() - 1; i >= 0; i--)
		   {
				GameObject.Destroy(bottomArea.transform.GetChild(i).gameObject);
		   }
	   	}
		
		if (firstLineArea.transform.GetChildCount() > 0)
		{
	       for (int i = firstLineArea.transform.GetChildCount() - 1; i >= 0; i--)
		   {
				GameObject.Destroy(firstLineArea.transform.GetChild(i).gameObject);
		   }
	   	}
		
		if (secondLineArea.transform.GetChildCount() > 0)
		{
	       for (int i = secondLineArea.transform.GetChildCount() - 1; i >= 0; i--)
		   {
				GameObject.Destroy(secondLineArea.transform.GetChild(i).gameObject);
		   }
	   	}
	}
	
	/// <summary>
	/// Skip costs 20 hints; with fewer, the store opens and the level stays.
	/// </summary>
	void OnLevelSkip()
	{
		if(GameManager.Instance._hintBalance < 20)
		{
			GA.API.Design.NewEvent("Skip Level failed: insufficient balance");
			//Show alert to buy hint balance
			Debug.Log("Not sufficient hint balance for use this powerups..");
			_storeOpenedByPlayer = true;
			AddGameStoreContent();
			return;
		}
		// The advanced index is saved before the lock check. Example: with an unlock limit of 35
		// at level 34, 35 is saved, the unlock prompt opens, level 34 reloads, and no hints are
		// taken since the charge sits in the else branch.
		_currentLevel = _currentLevel + 1;
		
		if(_currentLevel < _levelsData.Count)
		{
			PlayerPrefs.SetInt(GameManager.Instance.selectedCategory, _currentLevel);
			
			if(_currentLevel >= PlayerPrefs.GetInt(GameManager.Instance.selectedCategory+"_unlock_levels") )
			{
				CheckUnlockedLevels();
				_currentLevel = PlayerPrefs.GetInt(GameManager.Instance.selectedCategory+"_unlock_levels") - 1;
			}
			else
			{
				GameManager.Instance._hintBalance -= 20;
				PlayerPrefs.SetInt("hint_balance", GameManager.Instance._hintBalance);
			}
			
			UpdateGamePlayUi();
		}
		else
		{
			// Skipping past the last level keeps the last one loaded and shows the guessed-all
			// popup, with no charge.
			_currentLevel = _levelsData.Count - 1;
			_promptType = "guessed_all";
			AddConfirmationPopup(GameManager.Instance._myLanguage.GUESSED_ALL, GameManager.Instance._myLanguage.OK);
		}
	}
	
	/// <summary>
	/// Bomb costs 10 hints and hides up to two visible tiles whose letters the answer does not
	/// need.
	/// </summary>
	void OnBomb()
	{
		if(GameManager.Instance._hintBalance < 10)
		{
			GA.API.Design.NewEvent("Bomb powerup failed: insufficient balance");
			//Show alert to buy hint balance
			Debug.Log("Not sufficient hint balance for use this powerups..");
			_storeOpenedByPlayer = true;
			AddGameStoreContent();
			return;
		}
		
		List<GameObject> wrongBlckList = new List<GameObject>();
		
		// ansStr is a working copy of the answer letters; each tile that matches removes one copy,
		// so duplicates are counted. Example: for "ANNA" and tiles A, N, N, A, N, the fifth tile
		// finds no N left and is marked wrong.
		string ansStr = _levelsData[_currentLevel].optName;
		for(int i = 0; i < bottomArea.transform.GetChildCount(); i++)
		{
			string optChar = bottomArea.transform.GetChild(i).FindChild("OptChar").GetComponent<UILabel>().text;
			bool wrongOption = true;
			
			for (int m = ansStr.Length - 1; m >= 0; m --) 
			{ 
				if (optChar == ansStr.Substring(m, 1)) 
				{ 
					ansStr = ansStr.Remove(m, 1); 
					wrongOption = false;
					break; 
				} 
			}
			
			// Matching happens before the active check, so hidden tiles still use up their letter;
			// only visible wrong tiles become candidates.
			if(wrongOption == true && bottomArea.transform.GetChild(i).gameObject.activeSelf == true)
			{
				wrongBlckList.Add(bottomArea.transform.GetChild(i).gameObject);
			}
		}
		
		// When every visible tile is needed, nothing is hidden and no hints are taken.
		if(wrongBlckList.Count == 0)
		{
			Debug.Log("There is no wrong ans for remove");
		}
		else if(wrongBlckList.Count == 1)
		{
			wrongBlckList[0].gameObject.SetActive(false);
			GameManager.Instance._hintBalance -= 10;
			PlayerPrefs.SetInt("hint_balance", GameManager.Instance._hintBalance);
			hintValLabel.GetComponent<UILabel>().text = GameManager.Instance._hintBalance.ToString();
		}
		else if(wrongBlckList.Count > 1)
		{
			//Mix the list and disable first twos..
			ShuffleGameObjList(wrongBlckList);
			
			// One wrong tile or two costs the same 10 hints; the shuffle decides at random which
			// two are hidden.
			wrongBlckList[0].gameObject.SetActive(false);
			wrongBlckList[1].gameObject.SetActive(false);
			GameManager.Instance._hintBalance -= 10;
			PlayerPrefs.SetInt("hint_balance", GameManager.Instance._hintBalance);
			hintValLabel.GetComponent<UILabel>().text = GameManager.Instance._hintBalance.ToString();
		}
	}
	
	/// <summary>
	/// Reveal costs 5 hints and places the correct letter in one random blank answer block, without
	/// the fly animation.
	/// </summary>
	void OnReveal(){
		if(GameManager.Instance._hintBalance < 5)
		{
			GA.API.Design.NewEvent("Reveal powerup failed: insufficient balance");
			//Show alert to buy hint balance
			Debug.Log("Not sufficient hint balance for use this powerups..");
			_storeOpenedByPlayer = true;
			AddGameStoreContent();
			return;
		}
		
		List<int> blankAnsBox = new List<int>();
		
		//Check Answer fill or not.. If not then add blank block in list
		for(int i = 0; i < _answerBlock.Count; i++)
		{
			// Blank blocks are recognised by their name alone.
			if(_answerBlock[i].name == "AnsBlock_")
			{
				blankAnsBox.Add(i);
			}
		}
		
		// A full answer row returns before any hints are taken.
		if(blankAnsBox.Count == 0)
		{
			Debug.Log("There is no space in answer block");
			return;
		}
		
		// The charge is taken here, before the search for a matching tile below.
		GameManager.Instance._hintBalance -= 5;
		PlayerPrefs.SetInt("hint_balance", GameManager.Instance._hintBalance);
		hintValLabel.GetComponent<UILabel>().text = GameManager.Instance._hintBalance.ToString();
			
		// blankAnsBox[randBlckNo] is an answer index, and the letter needed there is the character
		// of optName at that same index.
		int randBlckNo = NGUITools.RandomRange(0, blankAnsBox.Count-1);
		
		for(int i = 0; i < bottomArea.transform.GetChildCount(); i++)
		{
			string optChar = bottomArea.transform.GetChild(i).FindChild("OptChar").GetComponent<UILabel>().text;
			
			if(optChar == _levelsData[_currentLevel].optName.Substring(blankAnsBox[randBlckNo] , 1))
			{
				// A matching tile that is hidden is already in use elsewhere; the loop moves on to
				// the next tile with that letter.
				if(bottomArea.transform.GetChild(i).gameObject.activeSelf == false)
				{
					//Already fill at wrong place... Remove that..
					Debug.Log("Already fill at wrong place.. First remove that..");
				}
				else
				{
					//Take Out ans blank block and fill new block..
					_answerBlock[blankAnsBox[randBlckNo]].name = "AnsBlock_"+bottomArea.transform.GetChild(i).name.Substring(bottomArea.transform.GetChild(i).name.IndexOf("_")+1);
					// The block is renamed after the tile's index so that tapping it later can
					// restore that tile, and the letter shows at once since no flying copy is
					// made.
					_answerBlock[blankAnsBox[randBlckNo]].transform.FindChild("AnsChar").GetComponent<UILabel>().text = bottomArea.transform.GetChild(i).FindChild("OptChar").GetComponent<UILabel>().text;
					bottomArea.transform.GetChild(i).gameObject.SetActive(false);
					
					// Only when this was the last blank is the whole word checked, the same way
					// AnimCompleted does it.
					if(blankAnsBox.Count == 1)
					{
						string compOpName = string.Empty;
						for(int j = 0; j < _answerBlock.Count; j++)
						{
							compOpName += _answerBlock[j].transform.FindChild("AnsChar").GetComponent<UILabel>().text;
						}
						
						if(compOpName == _levelsData[_currentLevel].optName)
						{
							Debug.Log("Level completed successfully");
							AddGameOverContent();
						}
						else
						{
							Debug.Log("Guess name wrong try again");
							UpdateAnsBlockColor();
						}
					}
					// Returning after the first usable tile keeps the reveal to one letter.
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// ansName is the tapped block's name; the text after the underscore is the index of the tile
	/// that filled it, so OptBlock_&lt;n&gt; is shown again. Any red error state is cleared first.
	/// </summary>
	public void OnAnswerBlockSelection(string ansName)
	{
		RemoveAutoHintAnimation();
		
		UpdateAnsBlockColor("white");
		
		bottomArea.transform.FindChild("OptBlock_"+ansName.Substring(ansName.IndexOf("_")+1)).gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Called when a flying tile's scale tween ends. Its name "OptBlock_&lt;n&gt;&amp;&lt;j&gt;"
	/// carries the target answer index j after the "&amp;", and that block's letter stays hidden
	/// until now.
	/// </summary>
	public void AnimCompleted(UITweener tween)
	{
		Debug.Log(tween.gameObject.name);
		int ansIndex = 0;
		
		ansIndex = int.Parse(tween.gameObject.name.Substring(tween.gameObject.name.IndexOf("&")+1));
		
		_answerBlock[ansIndex].transform.FindChild("AnsChar").GetComponent<UILabel>().gameObject.SetActive(true);
		
		int ansFillCount = 0;
		for(int i = 0; i < _answerBlock.Count; i++)
		{
			if(_answerBlock[i].name != "AnsBlock_")
			{
				ansFillCount++;
			}
		}
		
		// The name becomes "AnsBlock_<n>" as soon as a tile is picked, even before its tween
		// finishes. So this count is full at each landing after the last tap; once the answer has
		// completed the level, later landings check nothing.
		if(ansFillCount == _answerBlock.Count && _gameOverContent == null)
		{
			string compOpName = string.Empty;
			for(int j = 0; j < _answerBlock.Count; j++)
			{
				compOpName += _answerBlock[j].transform.FindChild("AnsChar").GetComponent<UILabel>().text;
			}
			
			if(compOpName == _levelsData[_currentLevel].optName)
			{
				Debug.Log("Level completed successfully");
				AddGameOverContent();
			}
			else
			{
				Debug.Log("Guess name wrong try again");
				UpdateAnsBlockColor();
			}
		}
		
		// The flying copy exists only for the animation and is destroyed once it lands.
		GameObject.Destroy(tween.gameObject);
	}
	
	/// <summary>
	/// optName is the tapped tile's name, "OptBlock_&lt;n&gt;". The letter goes into the first
	/// answer block whose label is empty; if none is empty the tap does nothing.
	/// </summary>
	public void OnOptionBlockSelection(string optName)
	{
		//Check with empty block if found any.. sets the same
		RemoveAutoHintAnimation();
		for(int i = 0; i < _answerBlock.Count; i++)
		{
			if(_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().text == string.Empty)
			{
				// The block gets its name and letter at once while the label stays hidden until
				// AnimCompleted, so a quick second tap already skips this block.
				_answerBlock[i].name = "AnsBlock_"+optName.Substring(optName.IndexOf("_")+1);
				_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().text = bottomArea.transform.FindChild(optName+"/OptChar").GetComponent<UILabel>().text;
				_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().gameObject.SetActive(false);
				
				bottomArea.transform.FindChild(optName).gameObject.SetActive(false);
				
				// The flying copy is a new tile under this controller, named "OptBlock_<n>&<i>" so
				// AnimCompleted can find the target block.
				GameObject child = NGUITools.AddChild(this.gameObject, OptionContainerPrefab);
				child.name = optName+"&"+i;
				child.transform.FindChild("OptChar").GetComponent<UILabel>().text = bottomArea.transform.FindChild(optName+"/OptChar").GetComponent<UILabel>().text;
				// Both ends are taken in world space at z = -1. Setting the world position and
				// then reading localPosition gives the start in this object's local space,
				// matching the end point converted by InverseTransformPoint.
				Vector3 fromPos = new Vector3(bottomArea.transform.FindChild(optName).transform.position.x, bottomArea.transform.FindChild(optName).transform.position.y, -1);
				Vector3 toPos = new Vector3(_answerBlock[i].transform.position.x, _answerBlock[i].transform.position.y, -1);
				
				child.transform.position = fromPos;
				child.GetComponent<TweenPosition>().from = child.transform.localPosition;
				child.GetComponent<TweenPosition>().to = transform.InverseTransformPoint(toPos);
				child.GetComponent<TweenPosition>().enabled = true;
				
				child.GetComponent<TweenScale>().delay = 0.1f;
				child.GetComponent<TweenScale>().duration = 0.11f;
				child.GetComponent<TweenScale>().enabled = true;
				
				child.GetComponent<TweenAlpha>().delay = 0.08f;
				child.GetComponent<TweenAlpha>().duration = 0.11f;
				child.GetComponent<TweenAlpha>().enabled = true;
				
				// The scale tween's finish, after its 0.1 delay and 0.11 duration, is what
				// triggers AnimCompleted.
				child.GetComponent<TweenScale>().onFinished = AnimCompleted;
				
				return;
			}
		}
		
	}
	
	/// <summary>
	/// With "red", the default, every answer label turns red and shakes, the device vibrates and
	/// the shake stops after 0.2 seconds. Any other value sets the labels to RGB 255,206,0 and
	/// stops any shake.
	/// </summary>
	void UpdateAnsBlockColor(string colorName = "red")
	{
		for(int i = 0; i < _answerBlock.Count; i++)
		{
			if(colorName == "red")
			{
				_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().color = Color.red;
				_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().GetComponent<TweenPosition>().enabled = true;
			}
			else
			{
				_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().color = new Color32(255, 206, 0, 255);
				if(_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().GetComponent<TweenPosition>().enabled == true)
				{
					_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().GetComponent<TweenPosition>().enabled = false;
					// The shake tween moves the label, so its position is reset to (0,0,-1).
					_answerBlock[i].transform.FindChild("AnsChar").transform.localPosition = new Vector3(0f, 0f, -1);	
				}
			}
			
		}
		
		if(colorName == "red")
		{
			// Invoke finds RemoveShakeAnim by its string name, so a rename there must be mirrored
			// here.
			Invoke("RemoveShakeAnim",0.2f);
			Handheld.Vibrate();
		}
	}
	
	/// <summary>
	/// Ends the shake started by UpdateAnsBlockColor("red") and puts each moved label back at
	/// (0,0,-1).
	/// </summary>
	void RemoveShakeAnim()
	{	
		for(int i = 0; i < _answerBlock.Count; i++)
		{
			if(_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().GetComponent<TweenPosition>().enabled == true)
			{
				_answerBlock[i].transform.FindChild("AnsChar").GetComponent<UILabel>().GetComponent<TweenPosition>().enabled = false;
				_answerBlock[i].transform.FindChild("AnsChar").transform.localPosition = new Vector3(0f, 0f, -1);	
			}
		}
	}
	
	/// <summary>
	/// Routes a tapped button by its GameObject name. Any name not listed falls to the default case
	/// and starts a share with the current level.
	/// </summary>
	public void OnGamePlayOtpSelection(string selectedOpt)
	{
		Debug.Log("Selected option name is " + selectedOpt);
		RemoveAutoHintAnimation();
		switch(selectedOpt)
		{
			case "SkipLevelBtn":
				GA.API.Design.NewEvent("Skip Level powerup selected");
				OnLevelSkip();
				break;
			case "BombBtn":
				GA.API.Design.NewEvent("Bomb powerup selected");
				OnBomb();
				break;
			case "RevealBtn":
				GA.API.Design.NewEvent("Reveal powerup selected");
				OnReveal();
				break;
			case "BackBtn":
				GA.API.Design.NewEvent("Back button selected");
				GameManager.Instance.handleBackKeyPress();
				break;
			case "HintBalanceBtn":
				GA.API.Design.NewEvent("Hint button selected");
				_storeOpenedByPlayer = true;
				AddGameStoreContent();
				break;
            case "TwitterBtn":
                GA.API.Design.NewEvent("Twitter button selection");
                GameManager.Instance.TwitterShare(_currentLevel);
                break;
			default:
				GA.API.Design.NewEvent("Fb Share button selected");
				GameManager.Instance.FbShare(_currentLevel);
				break;
		}
	}
	
	
	
	
	/// <summary>
	/// In-place Fisher-Yates shuffle using a cryptographic random source. Each pass draws one byte
	/// and rejects values at or above n*(255/n) so the modulo is unbiased: for n = 14 the limit is
	/// 252, so bytes 0 to 251 map to each index exactly 18 times. Since one byte is drawn, lists
	/// must hold at most 255 items.
	/// </summary>
	void ShuffleStringList(IList<string> list) 
	{ 
		RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider(); 
		int n = list.Count; 
		while (n > 1) 
		{ 
		    byte[] box = new byte[1]; 
		    do provider.GetBytes(box); 
		    while (!(box[0] < n * (Byte.MaxValue / n))); 
		    int k = (box[0] % n); 
		    n--; 
		    string value = list[k]; 
		    list[k] = list[n]; 
		    list[n] = value; 
		} 
	} 
	
	
	/// <summary>
	/// Same shuffle as ShuffleStringList, for GameObjects; it picks which wrong tiles the bomb
	/// hides.
	/// </summary>
	void ShuffleGameObjList(IList<GameObject> list) 
	{ 
		RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider(); 
		int n = list.Count; 
		while (n > 1) 
		{ 
		    byte[] box = new byte[1]; 
		    do provider.GetBytes(box); 
		    while (!(box[0] < n * (Byte.MaxValue / n))); 
		    int k = (box[0] % n); 
		    n--; 
		    GameObject value = list[k]; 
		    list[k] = list[n]; 
		    list[n] = value; 
		} 
	}
	
	
	/// <summary>
	/// Records the solved level, advances progress and shows the game-over panel; the next level is
	/// not loaded until RemoveGameOverContent.
	/// </summary>
	void AddGameOverContent()
	{
		// A second completion call while the panel is up changes nothing.
		if(_gameOverContent != null)
			return;
		
		AdSdk.activityStart();
		GA.API.Design.NewEvent("Level completed " + _currentLevel);
		GA.API.Design.NewEvent(GameManager.Instance.selectedCategory +":"+ _currentLevel);
		
		// After the increment, _currentLevel is the next level. It is saved only while in range,
		// so solving the last level leaves the saved value unchanged and _currentLevel equal to
		// the level count.
		_currentLevel = _currentLevel + 1;
		if(_currentLevel < _levelsData.Count)
		{
			PlayerPrefs.SetInt(GameManager.Instance.selectedCategory, _currentLevel);
		}
		
		if(_gameOverContent == null)
		{
			_gameOverContent = NGUITools.AddChild(this.gameObject, GameOverPrefab);
			_gameOverContent.transform.localPosition = new Vector3(0, 0, -2);
			// _currentLevel - 1 is the level just solved.
			_gameOverContent.GetComponent<GameOverController>().UpdateWithLevelInfo(_levelsData[_currentLevel-1].fullName, _currentLevel - 1);
		}
	}
	
	/// <summary>
	/// Closes the game-over panel and picks what follows: the guessed-all popup, an unlock prompt,
	/// the next level, or, on a level index divisible by 9 such as 9, 18 or 27, a video ad or the
	/// more-games panel first.
	/// </summary>
	public void RemoveGameOverContent()
	{
		if(_gameOverContent != null)
		{
			// The panel is only removed while it still has a parent.
			if(_gameOverContent.transform.parent != null)
			{
				GameObject.Destroy(_gameOverContent);
				_gameOverContent = null;
				
				AdSdk.activityStop();
				
				// _currentLevel was already advanced in AddGameOverContent, so reaching the level
				// count means the last level was just solved.
				if(_currentLevel >= _levelsData.Count)
				{
					_currentLevel = _levelsData.Count - 1;
					_promptType = "guessed_all";
					AddConfirmationPopup(GameManager.Instance._myLanguage.GUESSED_ALL, GameManager.Instance._myLanguage.OK);
					UpdateGamePlayUi();
				}
				else if(_currentLevel >= PlayerPrefs.GetInt(GameManager.Instance.selectedCategory+"_unlock_levels") )
				{
					CheckUnlockedLevels();
					_currentLevel = PlayerPrefs.GetInt(GameManager.Instance.selectedCategory+"_unlock_levels") - 1;
					UpdateGamePlayUi();
				}
				else
				{
					//Condition to not show an ad once 4 players have purchased everything
					if(PlayerPrefs.GetInt(GameManager.Instance.selectedCategory + "_unlock_levels") >= _levelsData.Count)
					{
						UpdateGamePlayUi();
						GA.API.Design.NewEvent("Not Showing Ad's, Levels already Purchased");
						return;
					}
					
					// _currentLevel is at least 1 here because it was just advanced, so index 0
					// never reaches the ad check.
					if(_currentLevel % 9 == 0)
					{
						Debug.Log("Checking the ad availability");

						// When a video plays, the next level loads in OnVideoFinished rather than
						// here, which is why the callbacks are set before the ad is shown.
						if (AdColony.IsVideoAvailable("YOUR_ADCOLONY_ZONE_ID"))
						{
						    AdColony.OnVideoStarted = OnVideoStarted;
						    AdColony.OnVideoFinished = OnVideoFinished;
							Debug.Log("Play AdColony Video");
						   AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
						}
						else
						{
							// Without a video, the level loads behind the more-games panel, which
							// then hides it.
							UpdateGamePlayUi();
							AddMoreGameContent();
							Debug.Log("Video not available");
							GA.API.Design.NewEvent("AdColony Interstitial not Available");
						}
					}
					else
					{
						UpdateGamePlayUi();
					}
				}
			}
		}
	}

	void OnVideoStarted() {
		Debug.Log("Video started playing");
		GA.API.Design.NewEvent("Showing AdColony Interstitial");
	}

	/// <summary>
	/// Loads the next level whether or not the ad was actually shown.
	/// </summary>
	void OnVideoFinished(bool adShown) {        
		Debug.Log("Video finished playing");
		UpdateGamePlayUi();
		GA.API.Design.NewEvent("AdColony Interstitial Finished");
	}

	/// <summary>
	/// Shows the more-games panel and deactivates every other direct child; the panel's name is how
	/// the loop skips it.
	/// </summary>
	void AddMoreGameContent()
	{
		AdSdk.activityStop();
		if(_moreGameContent != null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		
		_moreGameContent = NGUITools.AddChild(this.gameObject, MoreGamesPrefab);
		_moreGameContent.name = "MoreGameContent";
		_moreGameContent.transform.localPosition = new Vector3(0, 0, -1);
		
		for ( int i = 0; i < transform.childCount; i ++ ) 
		{ 
			if(transform.GetChild(i).name == "MoreGameContent")
				continue;
			
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// DestroyImmediate takes the panel out of the child list at once, so the loop below only turns
	/// the other children back on. Every direct child is set active, whatever its state before.
	/// </summary>
	public void RemoveMoreGameContent()
	{
		if(_moreGameContent == null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		
		GameObject.DestroyImmediate(_moreGameContent);
		_moreGameContent = null;
		
		for ( int i = 0; i < transform.childCount; i ++ )
		{
			transform.GetChild(i).gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Same pattern as the more-games panel; a call while the store is already open is ignored.
	/// </summary>
	public void AddGameStoreContent()
	{
		if(_gameStoreContent != null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		
		_gameStoreContent = NGUITools.AddChild(this.gameObject, GameStorePrefab);
		_gameStoreContent.name = "GameStoreContent";
		_gameStoreContent.transform.localPosition = new Vector3(0, 0, -1);
		
		GA.API.Design.NewEvent("Store opened from game play screen");
		
		for ( int i = 0; i < transform.childCount; i ++ ) 
		{ 
			if(transform.GetChild(i).name == "GameStoreContent")
				continue;
			
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Closes the store and sets every direct child active again.
	/// </summary>
	public void RemoveGameStoreContent()
	{
		if(_gameStoreContent == null)
		{
			Debug.Log("Something need to check in flow..");
			return;
		}
		
		GameObject.DestroyImmediate(_gameStoreContent);
		_gameStoreContent = null;
		
		for ( int i = 0; i < transform.childCount; i ++ )
		{
			transform.GetChild(i).gameObject.SetActive(true);
		}
		
		//Will need to show rate us prompting over here when player press x from store
		if(_storeOpenedByPlayer == false)
		{
			ShowRateUsPrompt();
		}
		
		// Reset so the next opening must set the flag again: power-up and hint-balance taps set it
		// to true, the popup's yes path sets it to false.
		_storeOpenedByPlayer = false;
	}
	
	/// <summary>
	/// Only one popup exists at a time; a call while one is open shows nothing new.
	/// </summary>
	void AddConfirmationPopup(string txt = "", string yesBtnTxt = "", string noBtnTxt = "")
	{
		if(_confirmationPopup != null)
			return;
		
		Debug.Log("GameManager.Instance.selectedCategory => " + GameManager.Instance.selectedCategory);
		
		_confirmationPopup = NGUITools.AddChild(this.gameObject, GameManager.Instance.GameConfirmationPrefab);
		_confirmationPopup.name = "ConfirmationContent";
		_confirmationPopup.GetComponent<NotificationPopupCtrl>().UpdateNotificationPopup(txt, yesBtnTxt, noBtnTxt);
		_confirmationPopup.transform.localPosition = new Vector3(0, 0, -2);
	}
	
	/// <summary>
	/// "YesBtn" counts as yes and any other value as no; in both cases the popup is destroyed
	/// before the follow-up runs.
	/// </summary>
	public void RemoveConfirmationPopup(string actionName)
	{
		Debug.Log("RemoveConfirmationPopup");
		Debug.Log("this._promptType " + _promptType + ", Action " + actionName);
		
		if(_confirmationPopup == null)
			return;
		
		if(actionName == "YesBtn")
		{
			GameObject.Destroy(_confirmationPopup);
			_confirmationPopup = null;
			
			// If no incentivized ad is available, the popup simply closes.
			if(_promptType.Equals("watch_video") )
			{
				_promptType = string.Empty;
				
				if(HZIncentivizedAd.isAvailable())
				{
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
					Handheld.StartActivityIndicator();
					HZIncentivizedAd.show();
					Debug.Log("Ads served function called");
				}
			}
			else if(_promptType == "fb_share")
			{
				_promptType = string.Empty;
				GameManager.Instance.FbProductShare();
				// The unlock in OnFBTwitterShareSuccess runs right after the share call.
				OnFBTwitterShareSuccess();
			}
			else if(_promptType == "guessed_all")
			{
				Debug.Log("adding pack selection from prompt");
				GameManager.Instance.AddGamePackContent();
				_promptType = string.Empty;
			}
			else
			{
				// Prompts that set no type, such as the pack-unlock prompts from
				// CheckUnlockedLevels, open the store here. The flag is false, so closing the
				// store leads on to ShowRateUsPrompt.
				Debug.Log("adding store from prompt");
				_storeOpenedByPlayer = false;
				AddGameStoreContent();
			}
		}
		else
		{
			GameObject.Destroy(_confirmationPopup);
			_confirmationPopup = null;
			
			//Fb Sharing cancel option is clicked
			if(_promptType == "fb_share")
			{
				_promptType = string.Empty;
				GameManager.Instance.AddGameMenuContent();
			}
			else
			{
				ShowRateUsPrompt();
			}
		}
	}
	
	/// <summary>
	/// Decides what follows a closed store or a declined popup. Outside the one excluded store type
	/// and in "main", an unrated game with exactly 25 main levels unlocked only logs, and a rated
	/// one with exactly 30 asks for a share; every other case opens the game menu.
	/// </summary>
	void ShowRateUsPrompt()
	{
		if(GameManager.STORE_TYPE != GameManager.STORE.Pixtel && GameManager.Instance.selectedCategory == "main" && PlayerPrefs.GetInt("is_game_rated") == 0 && PlayerPrefs.GetInt("main_unlock_levels") == 25)
		{
			//show rate us prompt..
			Debug.Log("Here we will show a rate us prompt");
		}
		else if(GameManager.STORE_TYPE != GameManager.STORE.Pixtel && GameManager.Instance.selectedCategory == "main" && PlayerPrefs.GetInt("is_game_rated") == 1 && PlayerPrefs.GetInt("main_unlock_levels") == 30)
		{	
			//Show FB share popup
			_promptType = "fb_share";
			AddConfirmationPopup(GameManager.Instance._myLanguage.FB_SHARE, GameManager.Instance._myLanguage.YES, GameManager.Instance._myLanguage.NO);
		}
		else
		{
			Debug.Log("not a main category");
			GameManager.Instance.AddGameMenuContent();
		}
	}
	
	/// <summary>
	/// Sets the main unlock count to 35 outright, not by adding, then reloads the category's saved
	/// level.
	/// </summary>
	void OnFBTwitterShareSuccess()
	{
		PlayerPrefs.SetInt("main_unlock_levels", 35);
		_currentLevel = PlayerPrefs.GetInt(GameManager.Instance.selectedCategory);
		GA.API.Design.NewEvent("UNLOCK_LEVEL_BY_FB_SHARE", PlayerPrefs.GetInt("main_unlock_levels"));
		
		UpdateGamePlayUi();
	}
	
	/// <summary>
	/// Adds 10 to the main unlock count and reloads the saved level; the key is
	/// "main_unlock_levels" whatever category is selected.
	/// </summary>
	public void OnAdIncentive()
	{
		//Player will get more 10 levels to solve
		PlayerPrefs.SetInt("main_unlock_levels", PlayerPrefs.GetInt("main_unlock_levels") + 10);
		_currentLevel = PlayerPrefs.GetInt(GameManager.Instance.selectedCategory);
		GA.API.Design.NewEvent("UNLOCK_LEVEL_BY_VIDEO_AD", PlayerPrefs.GetInt("main_unlock_levels"));
		
		UpdateGamePlayUi();
	}
	
	/// <summary>
	/// Picks the unlock prompt for the current category. In "main" from level index 35 on, outside
	/// the excluded store type, it offers a video; categories not listed get no popup, yet callers
	/// still move to the last unlocked level.
	/// </summary>
	void CheckUnlockedLevels()
	{
		if(GameManager.Instance.selectedCategory == "main" && _currentLevel >= 35 && GameManager.STORE_TYPE != GameManager.STORE.Pixtel)
		{
			_promptType = "watch_video";
			AddConfirmationPopup("Watch this video and unlock 10 more levels!", GameManager.Instance._myLanguage.YES, GameManager.Instance._myLanguage.NO);
		}
		else if(GameManager.Instance.selectedCategory == "main")
		{
			AddConfirmationPopup(GameManager.Instance._myLanguage.UNLOCK_ALL_MAIN_PACK, GameManager.Instance._myLanguage.YES, GameManager.Instance._myLanguage.NO);
		}
		else if(GameManager.Instance.selectedCategory == "batsmen")
		{
			AddConfirmationPopup(GameManager.Instance._myLanguage.UNLOCK_ALL_BATSMEN_PACK, GameManager.Instance._myLanguage.YES, GameManager.Instance._myLanguage.NO);
		}
		else if(GameManager.Instance.selectedCategory == "bowlers")
		{
			AddConfirmationPopup(GameManager.Instance._myLanguage.UNLOCK_ALL_BOWLERS_PACK, GameManager.Instance._myLanguage.YES, GameManager.Instance._myLanguage.NO);
		}
		else if(GameManager.Instance.selectedCategory == "captain")
		{
			AddConfirmationPopup(GameManager.Instance._myLanguage.UNLOCK_ALL_CAPTION_PACK, GameManager.Instance._myLanguage.YES, GameManager.Instance._myLanguage.NO);
		}
	}
}

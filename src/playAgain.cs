/*
 * Shows the game-over dialog. Awake builds the GUI styles, lays out every element relative to a
 * centred dialog sized from the screen, and loads the stored best score. Start shows ads through
 * an object found by name and converts the button rectangles into touch coordinates. Update
 * enlarges a button's drawn rectangle while the first touch is over it. OnGUI draws the panel, the
 * scores and both buttons, and each button reloads scene 0 with a different GameGUI.touch value.
 */
using UnityEngine;

public enum GameState {
	playing,
	gameover
}

public class playAgain : MonoBehaviour {

	/// <summary>
	/// Layout rectangles in GUI coordinates, with the origin at top-left, all filled in by Awake.
	/// </summary>
	public Position manuPos = new Position ();
	public Position replayPos = new Position ();
	public Position dialogPos = new Position ();
	public Position scorePos = new Position();
	public Position bestPos = new Position();
	public Position gameOverPos = new Position();
	public Position bestScoreNumPos = new Position();

	public Font bubble;
	private GUIStyle scoreStyle;
	private GUIStyle coinStyle;
	public Texture2D coinImage;
	public GUIStyle bestScoreStyle;
	public GUIStyle bestCoinStyle;
	/// <summary>
	/// Read once in Awake; this class never writes it.
	/// </summary>
	private float bestScore;
	
	public Texture2D playagainButton;
	public Texture2D ManuButton;
	public Texture2D dialogTexture;
	public Texture2D gameOverTexture;
	public GUISkin mySkin;

	public GUIStyle replayButtonstyle;
	public GUIStyle manuButtonstyle;
	public GUIStyle gameOverStyle;
	public GUIStyle dialogStyle;
	public GUIStyle bestscoreNumStyle;

	/// <summary>
	/// The draw rectangles are rebuilt every Update; the touch rectangles use bottom-left screen
	/// coordinates and are set once in Start.
	/// </summary>
	private Rect manuRect,restartRect,touchManuRect,touchRestartRect;
	public GameObject ads;//广告预设

	// Use this for initialization
	void Awake () 
	{
		Screen.sleepTimeout = SleepTimeout.SystemSetting;


		bestScoreStyle = new GUIStyle ();
		scoreStyle = new GUIStyle ();
		bestscoreNumStyle = new GUIStyle ();

		bestCoinStyle.font = bubble;
		bestScoreStyle.font = bubble;
		scoreStyle.font = bubble;

		scoreStyle.normal.textColor = Color.white;
		// Font sizes scale with screen width, so a 1080-wide screen gives score text 216 and best
		// text 108.
		scoreStyle.fontSize = Screen.width/5;
		scoreStyle.alignment = TextAnchor.MiddleCenter;

		bestScoreStyle.normal.textColor = Color.yellow;
		bestScoreStyle.fontSize = Screen.width/10;
		bestScoreStyle.alignment = TextAnchor.LowerCenter;

		bestscoreNumStyle.font = bubble;
		bestscoreNumStyle.normal.textColor = Color.white;
		bestscoreNumStyle.fontSize = Screen.width/10;
		bestscoreNumStyle.alignment = TextAnchor.UpperCenter;


		replayButtonstyle = new GUIStyle ();
		replayButtonstyle.normal.background = playagainButton;//play again texture

		manuButtonstyle = new GUIStyle ();
		manuButtonstyle.normal.background = ManuButton;//menu button

		gameOverStyle = new GUIStyle ();
		gameOverStyle.normal.background = gameOverTexture;//gameover texture

		dialogStyle = new GUIStyle ();
		dialogStyle.normal.background = dialogTexture;//dialog panel texture


		// The dialog is five sixths of the width and two thirds of the height, centred; on
		// 1080x1920 that is 900x1280 at (90, 320).
		dialogPos.width = Screen.width - Screen.width/6;
		dialogPos.height = Screen.height - Screen.height/3;
		dialogPos.x = (Screen.width / 2) - (dialogPos.width / 2);
		dialogPos.y = (Screen.height / 2) - (dialogPos.height / 2);
		
		// The banner sits at the dialog's top, three quarters of its width and a third of its
		// height.
		gameOverPos.width = dialogPos.width - dialogPos.width/4;
		gameOverPos.height = dialogPos.height/3;
		gameOverPos.x = dialogPos.x + dialogPos.width/2 - gameOverPos.width/2;
		gameOverPos.y = dialogPos.y;
		
		scorePos.width = dialogPos.width - dialogPos.width/5;
		scorePos.height = gameOverPos.height/2;
		scorePos.x = dialogPos.x + dialogPos.width/2 - scorePos.width/2;
		scorePos.y = gameOverPos.y + gameOverPos.height;
		
		bestPos.width = scorePos.width;
		bestPos.height = scorePos.height;
		bestPos.x = dialogPos.x + dialogPos.width/2 - bestPos.width/2;
		// Leaves a gap of a quarter score-row height below the score.
		bestPos.y = scorePos.y + scorePos.height + scorePos.height/4;
		
		bestScoreNumPos.width = scorePos.width;
		bestScoreNumPos.height = scorePos.height;
		bestScoreNumPos.x = dialogPos.x + dialogPos.width/2 - bestPos.width/2;
		// The number overlaps the bottom third of the best label's row.
		bestScoreNumPos.y = bestPos.y + bestPos.height - bestPos.height/3;
		
		manuPos.width = dialogPos.width/3;
		manuPos.height = manuPos.width/2;
		// Menu goes 10 pixels in from the left edge and replay 10 from the right; both share one
		// row, lifted a seventh of their height above the bottom.
		manuPos.x = dialogPos.x + 10;
		manuPos.y = dialogPos.y + dialogPos.height - manuPos.height - manuPos.height/7;
		
		replayPos.width = dialogPos.width/3;
		replayPos.height = replayPos.width/2;
		replayPos.x = dialogPos.x + dialogPos.width - replayPos.width - 10;
		replayPos.y = manuPos.y;

		
		// Defaults to 0 when nothing has been saved.
		bestScore = PlayerPrefs.GetInt ("BestScorePlatforms", 0);

	}


	void Start()
	{

		// Needs an object named "ads(Clone)" with BaiduUnionAds already in the scene, or the
		// chained call throws.
		ads = GameObject.Find("ads(Clone)").GetComponent<BaiduUnionAds>().gameObject;
		ads.BroadcastMessage("OnShowBannerButtonClick",0.1f);
		ads.BroadcastMessage("OnSpotButtonClick",0.2f);

		// GUI y grows downward but touch y grows upward, so y becomes height minus y minus button
		// height; for example 1920 - 1000 - 150 = 770.
		touchManuRect = new Rect (manuPos.x , Screen.height - manuPos.y - manuPos.height, manuPos.width, manuPos.height);
		touchRestartRect = new Rect (replayPos.x, Screen.height - replayPos.y - replayPos.height, replayPos.width, replayPos.height);

		if (GameGUI.effects) {
			audio.mute = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Only the first touch counts; with no touch both buttons keep their normal size.
		if (Input.touchCount > 0) {
			if (touchManuRect.Contains(Input.GetTouch(0).position)) {
				// A pressed button grows 10 pixels on each side as feedback.
				manuRect = new Rect (manuPos.x - 10, manuPos.y - 10, manuPos.width + 20, manuPos.height + 20);
			} else {
				manuRect = new Rect(manuPos.x,  manuPos.y, manuPos.width, manuPos.height);
			}
			
			if (touchRestartRect.Contains(Input.GetTouch(0).position)) {
				restartRect = new Rect(replayPos.x - 10, replayPos.y - 10, replayPos.width + 20, replayPos.height + 20);
			} else {
				restartRect = new Rect(replayPos.x, replayPos.y, replayPos.width, replayPos.height);
			}
		} else {
			manuRect = new Rect(manuPos.x,  manuPos.y, manuPos.width, manuPos.height);
			restartRect = new Rect(replayPos.x, replayPos.y, replayPos.width, replayPos.height);
		}
	}

	void OnGUI(){


		GUI.skin = mySkin;

		GUI.Box (new Rect (dialogPos.x, dialogPos.y, dialogPos.width, dialogPos.height), string.Empty, dialogStyle);
		GUI.Box (new Rect (gameOverPos.x, gameOverPos.y, gameOverPos.width, gameOverPos.height), string.Empty, gameOverStyle);

		// Score rows use buttons only as labels; their click results are ignored.
		GUI.Button (new Rect (scorePos.x, scorePos.y, scorePos.width, scorePos.height), "" + GameGUI.score, scoreStyle);
		GUI.Button (new Rect (bestPos.x, bestPos.y, bestPos.width, bestPos.height), "最佳音乐", bestScoreStyle);
		GUI.Button (new Rect (bestScoreNumPos.x, bestScoreNumPos.y, bestScoreNumPos.width, bestScoreNumPos.height), "" + bestScore, bestscoreNumStyle);


		// Both buttons reload scene 0; the static GameGUI.touch persists across the load and tells
		// the two apart.
		if (GUI.Button (restartRect, string.Empty, replayButtonstyle)) {
			Application.LoadLevel(0);
			GameGUI.touch = true;
		}
		if (GUI.Button (manuRect, string.Empty, manuButtonstyle)){
			Application.LoadLevel (0);
			GameGUI.touch = false;
		}
	}

}

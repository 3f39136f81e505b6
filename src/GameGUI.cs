/*
 * Runs the game's immediate-mode UI in two modes picked by the static touch flag: a main menu with
 * play, music and effects toggles and a quit confirmation, and an in-play HUD with the score, a
 * pause button and a pause panel. Awake lays out every element from the screen size. Start turns
 * those boxes into touch-space rects. Update rebuilds the draw rects each frame, enlarging
 * whichever button lies under the first touch, and OnGUI draws everything and acts on clicks.
 * Score, pause, sound and mode state are statics, so they keep their values across scene loads
 * unless Awake resets them. Pausing stops Time.timeScale and AudioListener together, and several
 * actions message an ads object.
 */
using System;
using UnityEngine;

public class GameGUI : MonoBehaviour
{
	/// <summary>
	/// Set to the live instance in Awake so other scripts can reach it; a later instance overwrites
	/// it.
	/// </summary>
	public static GameGUI SP;

	/// <summary>
	/// Shared current score; Awake resets it to zero on each scene load, and CheckHighscore
	/// compares it with the stored best.
	/// </summary>
	public static int score;

	public Texture2D coinImage;

	public Font bubble;

	/// <summary>
	/// Snapshot of the best score read from PlayerPrefs in Awake; CheckHighscore compares against
	/// this value.
	/// </summary>
	private int bestScore;

	private int storedCoins;

	public Texture2D dialogTexture;

	public Texture2D pauseTexture;

	public Texture2D ReplayTexture;

	public Texture2D ManuTexture;

	public Texture2D resumeTexture;

	public Texture2D pauseLabelTexture;

	public GUIElement button;

	/// <summary>
	/// Awake assigns the backgrounds of styles 1 to 3: menu, resume and restart, in that order.
	/// </summary>
	public GUIStyle mybuttonStyle1;

	public GUIStyle mybuttonStyle2;

	public GUIStyle mybuttonStyle3;

	public GUIStyle dialogstyle;

	public GUIStyle pauseLabelStyle;

	/// <summary>
	/// True while the pause panel is shown; flipped by the pause button and by GameControl.Quit,
	/// and reset to false by Awake.
	/// </summary>
	public static bool pause;

	private string mainScore;

	public GUISkin mySkin;

	private GUIStyle scoreStyle;

	private GUIStyle coinStyle;

	private GUIStyle pauseStyle;

	public bool playTouch;

	public bool touchended;

	public Texture2D play;

	public Texture2D music;

	public Texture2D silent;

	public Texture2D status;

	public Texture2D effectsOn;

	public Texture2D effectsOff;

	public Texture2D moreApps;

	public Texture2D share;

	public Texture2D rate;

	public Texture2D yesTexture;

	public Texture2D noTexture;

	public Texture2D yesEffectTexture;

	public Texture2D noEffectTexture;

	public Texture2D quitTexture;

	public Texture2D GameTitle;

	public GUISkin myskin;

	/// <summary>
	/// Rects the buttons are actually drawn in; Update rebuilds them every frame, growing one when
	/// the first touch is over it.
	/// </summary>
	private Rect playRect;

	private Rect shareRect;

	private Rect moreAppsRect;

	private Rect rateRect;

	/// <summary>
	/// Copies of the button boxes in touch coordinates, built in Start for hit tests against
	/// Input.GetTouch.
	/// </summary>
	private Rect touchPlayRect;

	private Rect touchShareRect;

	private Rect touchMoreAppsRect;

	private Rect touchRateRect;

	private Rect resumeRect;

	private Rect restartRect;

	private Rect manuRect;

	private Rect touchResumeRect;

	private Rect touchRestartRect;

	private Rect touchManuRect;

	private Rect yesRect;

	private Rect noRect;

	private Rect touchYesRect;

	private Rect touchNoRect;

	/// <summary>
	/// Whether the quit confirmation is open on the menu; Escape toggles it, and while it is set
	/// the play button is hidden.
	/// </summary>
	public bool quitStatus;

	/// <summary>
	/// Sound toggles set from the menu buttons; Awake does not reset either one.
	/// </summary>
	public static bool mute;

	public static bool effects;

	/// <summary>
	/// Selects the mode: false shows the main menu, true the in-play HUD. Awake does not reset it,
	/// so this static keeps its value across Application.LoadLevel, which is how restart lands
	/// straight in play.
	/// </summary>
	public static bool touch;

	public GUIStyle shareButtonStyle;

	public GUIStyle quitStyle;

	public GUIStyle rateButtonStyle;

	public GUIStyle moreFunButtonStyle;

	public GUIStyle Playstyle;

	public GUIStyle musicButtonstyle;

	public GUIStyle effectsOnButtonstyle;

	public GUIStyle silentButtonstyle;

	public GUIStyle effectsOffButtonstyle;

	public GUIStyle backgroundShadeStyle;

	public GUIStyle gameTilteStyle;

	public GUIStyle yesButtonStyle;

	public GUIStyle noButtonStyle;

	/// <summary>
	/// Layout boxes in GUI coordinates (origin top-left, y down), filled in Awake from the screen
	/// size.
	/// </summary>
	public Position morefunPos = new Position();

	public Position sharePos = new Position();

	public Position ratePos = new Position();

	public Position playPos = new Position();

	public Position musicPos = new Position();

	public Position effectsPos = new Position();

	public Position quitPos = new Position();

	public Position yesPos = new Position();

	public Position noPos = new Position();

	public Position resumePos = new Position();

	public Position restartPos = new Position();

	public Position manuPos = new Position();

	public Position dialogPos = new Position();

	public Position labelPos = new Position();

	public Position gameTitlePos = new Position();

	private static AndroidJavaObject jObject;

	public GameObject ads;

	/// <summary>
	/// Start reads the positions computed here to build the touch rects, so all layout must be
	/// finished in Awake, which runs first.
	/// </summary>
	private void Awake()
	{
		print("start Game GUI");
		GameGUI.SP = this;
		GameGUI.score = 0;
		GameGUI.pause = false;
		this.scoreStyle = new GUIStyle();
		this.pauseStyle = new GUIStyle();
		this.scoreStyle.font = this.bubble;
		// Font size scales with screen width: a screen 720 px wide gives size 80.
		this.scoreStyle.fontSize = Screen.width / 9;
		this.scoreStyle.normal.textColor = Color.yellow;
		this.scoreStyle.alignment = TextAnchor.LowerLeft;
		this.coinStyle = new GUIStyle();
		this.coinStyle.font = this.bubble;
		this.coinStyle.fontSize = 40;
		this.coinStyle.normal.textColor = Color.yellow;
		this.pauseStyle.font = this.bubble;
		this.pauseStyle.fontSize = 20;
		this.pauseStyle.normal.textColor = Color.cyan;
		// Missing keys read as 0, so a first run starts with best score and coins at zero.
		this.bestScore = PlayerPrefs.GetInt("BestScorePlatforms", 0);
		this.storedCoins = PlayerPrefs.GetInt("StoredCoins", 0);
		this.mybuttonStyle1.normal.background = this.ManuTexture;
		this.mybuttonStyle2.normal.background = this.resumeTexture;
		this.mybuttonStyle3.normal.background = this.ReplayTexture;
		this.dialogstyle.normal.background = this.dialogTexture;
		this.pauseLabelStyle.normal.background = this.pauseLabelTexture;
		this.dialogPos.width = Screen.width;
		this.dialogPos.height = Screen.height;
		this.dialogPos.x = 0;
		this.dialogPos.y = 0;
		// The pause label is a third of the screen wide and half that tall, centred horizontally
		// at a sixth of the height.
		this.labelPos.width = this.dialogPos.width / 3;
		this.labelPos.height = this.labelPos.width / 2;
		this.labelPos.x = (this.dialogPos.width - this.labelPos.width) / 2;
		this.labelPos.y = Screen.height / 6;
		this.manuPos.width = this.dialogPos.width / 3;
		this.manuPos.height = this.manuPos.width / 2;
		this.manuPos.x = this.labelPos.x;
		// Menu, resume and restart are stacked vertically with a half-button gap after the label.
		// For example, on a 720-wide screen the label is 240x120 at y=H/6. Each button is 240x120,
		// and successive buttons start 240 px apart.
		this.manuPos.y = this.labelPos.y + this.labelPos.height + this.manuPos.height / 2;
		this.resumePos.width = this.dialogPos.width / 3;
		this.resumePos.height = this.resumePos.width / 2;
		this.resumePos.x = this.manuPos.x;
		this.resumePos.y = this.manuPos.y + this.manuPos.height * 2;
		this.restartPos.width = this.dialogPos.width / 3;
		this.restartPos.height = this.restartPos.width / 2;
		this.restartPos.x = this.manuPos.x;
		this.restartPos.y = this.resumePos.y + this.resumePos.height * 2;
		this.status = this.music;
		this.shareButtonStyle = new GUIStyle();
		this.shareButtonStyle.normal.background = this.share;
		this.rateButtonStyle = new GUIStyle();
		this.rateButtonStyle.normal.background = this.rate;
		this.moreFunButtonStyle = new GUIStyle();
		this.moreFunButtonStyle.normal.background = this.moreApps;
		this.Playstyle = new GUIStyle();
		this.Playstyle.normal.background = this.play;
		this.musicButtonstyle = new GUIStyle();
		this.musicButtonstyle.normal.background = this.music;
		this.effectsOnButtonstyle = new GUIStyle();
		this.effectsOnButtonstyle.normal.background = this.effectsOn;
		this.silentButtonstyle = new GUIStyle();
		this.silentButtonstyle.normal.background = this.silent;
		this.effectsOffButtonstyle = new GUIStyle();
		this.effectsOffButtonstyle.normal.background = this.effectsOff;
		this.quitStyle = new GUIStyle();
		this.quitStyle.normal.background = this.quitTexture;
		this.yesButtonStyle = new GUIStyle();
		this.yesButtonStyle.normal.background = this.yesTexture;
		this.noButtonStyle = new GUIStyle();
		this.noButtonStyle.normal.background = this.noTexture;
		this.gameTilteStyle = new GUIStyle();
		this.gameTilteStyle.normal.background = this.GameTitle;
		// Rate, share and more-apps form a centred column stacked upward from the bottom, each a
		// quarter of the width with a half-height gap. For W=720, H=1280: height 90, rate y=1145,
		// share y=1010, more-apps y=875.
		this.ratePos.width = Screen.width / 4;
		this.ratePos.height = this.ratePos.width / 2;
		this.ratePos.x = Screen.width / 2 - this.ratePos.width / 2;
		this.ratePos.y = Screen.height - this.ratePos.height - this.ratePos.height / 2;
		this.sharePos.width = Screen.width / 4;
		this.sharePos.height = this.sharePos.width / 2;
		this.sharePos.x = this.ratePos.x;
		this.sharePos.y = this.ratePos.y - this.sharePos.height - this.sharePos.height / 2;
		this.morefunPos.width = Screen.width / 4;
		this.morefunPos.height = this.morefunPos.width / 2;
		this.morefunPos.x = Screen.width / 2 - this.morefunPos.width / 2;
		this.morefunPos.y = this.sharePos.y - this.sharePos.height - this.sharePos.height / 2;
		// Music and effects are square icons a sixth of the width, placed a quarter-icon in from
		// the right and left edges at H/8; W=720 gives 120 px icons at x=570 and x=30.
		this.musicPos.width = Screen.width / 6;
		this.musicPos.height = this.musicPos.width;
		this.musicPos.x = Screen.width - this.musicPos.width - this.musicPos.width / 4;
		this.musicPos.y = Screen.height / 8;
		this.effectsPos.width = Screen.width / 6;
		this.effectsPos.height = this.effectsPos.width;
		this.effectsPos.x = this.effectsPos.width / 4;
		this.effectsPos.y = this.musicPos.y;
		this.playPos.width = Screen.width / 3;
		this.playPos.height = this.playPos.width / 2;
		this.playPos.x = Screen.width / 2 - this.playPos.width / 2;
		this.playPos.y = Screen.height / 2;
		// The quit dialog spans two thirds of the width, centred on screen, with yes and no on its
		// bottom edge inset from each side. For W=1080, H=1920: dialog 720x360 at (180,780), yes
		// 240x120 at (240,980), no at x=580.
		this.quitPos.width = Screen.width - Screen.width / 3;
		this.quitPos.height = this.quitPos.width / 2;
		this.quitPos.x = Screen.width / 2 - this.quitPos.width / 2;
		this.quitPos.y = Screen.height / 2 - this.quitPos.height / 2;
		this.yesPos.width = this.quitPos.width / 3;
		this.yesPos.height = this.yesPos.width / 2;
		this.yesPos.x = this.quitPos.x + this.yesPos.width / 4;
		this.yesPos.y = this.quitPos.y + this.quitPos.height - this.yesPos.height - this.yesPos.height / 3;
		this.noPos.width = this.quitPos.width / 3;
		this.noPos.height = this.noPos.width / 2;
		this.noPos.x = this.quitPos.x + this.quitPos.width - this.noPos.width - this.noPos.width / 3;
		this.noPos.y = this.yesPos.y;
		// The title band spans the full width and a fifth of the height, starting a quarter-icon
		// below the music icon.
		this.gameTitlePos.width = Screen.width;
		this.gameTitlePos.height = Screen.height / 5;
		this.gameTitlePos.x = 0;
		this.gameTitlePos.y = this.musicPos.y + this.musicPos.height + this.musicPos.height / 4;
	}

	/// <summary>
	/// Called once through Invoke from Start. It acts only when the scene opens already in play
	/// mode, sending the hide-banner message; BroadcastMessage calls the named method on every
	/// component of the ads object and its children.
	/// </summary>
	public void adsfun()
	{
		if (!GameGUI.touch)
		{
			return;
		}
		this.ads.BroadcastMessage("OnHideBAnnerButtonClick", 0.1f);
	}

	private void Start()
	{
		// Needs an object named "ads(Clone)" in the scene; GameObject.Find returns null otherwise
		// and this line throws.
		this.ads = GameObject.Find("ads(Clone)").GetComponent<BaiduUnionAds>().gameObject;
		// Touch positions count y from the bottom and GUI from the top, so each box is flipped: y
		// = H - y - height. For H=1280, play at y=640 with height 120 gives a touch y of 520.
		this.touchPlayRect = new Rect(this.playPos.x, Screen.height - this.playPos.y - this.playPos.height, this.playPos.width, this.playPos.height);
		this.touchMoreAppsRect = new Rect(this.morefunPos.x, Screen.height - this.morefunPos.y - this.morefunPos.height, this.morefunPos.width, this.morefunPos.height);
		this.touchShareRect = new Rect(this.sharePos.x, Screen.height - this.sharePos.y - this.sharePos.height, this.sharePos.width, this.sharePos.height);
		this.touchRateRect = new Rect(this.ratePos.x, Screen.height - this.ratePos.y - this.ratePos.height, this.ratePos.width, this.ratePos.height);
		this.touchManuRect = new Rect(this.manuPos.x, Screen.height - this.manuPos.y - this.manuPos.height, this.manuPos.width, this.manuPos.height);
		this.touchRestartRect = new Rect(this.restartPos.x, Screen.height - this.restartPos.y - this.restartPos.height, this.restartPos.width, this.restartPos.height);
		this.touchResumeRect = new Rect(this.resumePos.x, Screen.height - this.resumePos.y - this.resumePos.height, this.resumePos.width, this.resumePos.height);
		this.touchYesRect = new Rect(this.yesPos.x, Screen.height - this.yesPos.y - this.yesPos.height, this.yesPos.width, this.yesPos.height);
		this.touchNoRect = new Rect(this.noPos.x, Screen.height - this.noPos.y - this.noPos.height, this.noPos.width, this.noPos.height);
		Invoke("adsfun", 0.1f);
	}

	private void Update()
	{
		// Menu mode: handle Escape and refresh the menu button rects.
		if (!GameGUI.touch)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// OnSpotButtonClick is sent only when Escape opens the quit dialog, not when it
				// closes it.
				if (!this.quitStatus)
				{
					this.ads.BroadcastMessage("OnSpotButtonClick", 0.5f);
				}
				this.quitStatus = !this.quitStatus;
			}
			// The menu lets the device sleep; in play the screen is kept on.
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			// Only the first touch is tested. A button under it is drawn 10 px larger on every
			// side: a 240x120 box at (240,640) becomes 260x140 at (230,630).
			if (Input.touchCount > 0)
			{
				if (!this.touchPlayRect.Contains(Input.GetTouch(0).position))
				{
					this.playRect = new Rect(this.playPos.x, this.playPos.y, this.playPos.width, this.playPos.height);
				}
				else
				{
					this.playRect = new Rect(this.playPos.x - 10, this.playPos.y - 10, this.playPos.width + 20, this.playPos.height + 20);
				}
				if (!this.touchRateRect.Contains(Input.GetTouch(0).position))
				{
					this.rateRect = new Rect(this.ratePos.x, this.ratePos.y, this.ratePos.width, this.ratePos.height);
				}
				else
				{
					this.rateRect = new Rect(this.ratePos.x - 10, this.ratePos.y - 10, this.ratePos.width + 20, this.ratePos.height + 20);
				}
				if (!this.touchShareRect.Contains(Input.GetTouch(0).position))
				{
					this.shareRect = new Rect(this.sharePos.x, this.sharePos.y, this.sharePos.width, this.sharePos.height);
				}
				else
				{
					this.shareRect = new Rect(this.sharePos.x - 10, this.sharePos.y - 10, this.sharePos.width + 20, this.sharePos.height + 20);
				}
				if (!this.touchMoreAppsRect.Contains(Input.GetTouch(0).position))
				{
					this.moreAppsRect = new Rect(this.morefunPos.x, this.morefunPos.y, this.morefunPos.width, this.morefunPos.height);
				}
				else
				{
					this.moreAppsRect = new Rect(this.morefunPos.x - 10, this.morefunPos.y - 10, this.morefunPos.width + 20, this.morefunPos.height + 20);
				}
				if (!this.touchYesRect.Contains(Input.GetTouch(0).position))
				{
					this.yesRect = new Rect(this.yesPos.x, this.yesPos.y, this.yesPos.width, this.yesPos.height);
				}
				else
				{
					this.yesRect = new Rect(this.yesPos.x - 10, this.yesPos.y - 10, this.yesPos.width + 20, this.yesPos.height + 20);
				}
				if (!this.touchNoRect.Contains(Input.GetTouch(0).position))
				{
					this.noRect = new Rect(this.noPos.x, this.noPos.y, this.noPos.width, this.noPos.height);
				}
				else
				{
					this.noRect = new Rect(this.noPos.x - 10, this.noPos.y - 10, this.noPos.width + 20, this.noPos.height + 20);
				}
			}
			else
			{
				// With no touch, every rect returns to its normal size.
				this.playRect = new Rect(this.playPos.x, this.playPos.y, this.playPos.width, this.playPos.height);
				this.rateRect = new Rect(this.ratePos.x, this.ratePos.y, this.ratePos.width, this.ratePos.height);
				this.shareRect = new Rect(this.sharePos.x, this.sharePos.y, this.sharePos.width, this.sharePos.height);
				this.moreAppsRect = new Rect(this.morefunPos.x, this.morefunPos.y, this.morefunPos.width, this.morefunPos.height);
				this.noRect = new Rect(this.noPos.x, this.noPos.y, this.noPos.width, this.noPos.height);
				this.yesRect = new Rect(this.yesPos.x, this.yesPos.y, this.yesPos.width, this.yesPos.height);
			}
		}
		if (!GameGUI.touch)
		{
			return;
		}
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (Input.touchCount > 0)
		{
			if (!this.touchManuRect.Contains(Input.GetTouch(0).position))
			{
				this.manuRect = new Rect(this.manuPos.x, this.manuPos.y, this.manuPos.width, this.manuPos.height);
			}
			else
			{
				this.manuRect = new Rect(this.manuPos.x - 10, this.manuPos.y - 10, this.manuPos.width + 20, this.manuPos.height + 20);
			}
			if (!this.touchRestartRect.Contains(Input.GetTouch(0).position))
			{
				this.restartRect = new Rect(this.restartPos.x, this.restartPos.y, this.restartPos.width, this.restartPos.height);
			}
			else
			{
				this.restartRect = new Rect(this.restartPos.x - 10, this.restartPos.y - 10, this.restartPos.width + 20, this.restartPos.height + 20);
			}
			if (!this.touchResumeRect.Contains(Input.GetTouch(0).position))
			{
				this.resumeRect = new Rect(this.resumePos.x, this.resumePos.y, this.resumePos.width, this.resumePos.height);
				// This return only skips the enlarged resume rect; nothing else follows it in the
				// method.
				return;
			}
			this.resumeRect = new Rect(this.resumePos.x - 10, this.resumePos.y - 10, this.resumePos.width + 20, this.resumePos.height + 20);
		}
		else
		{
			this.manuRect = new Rect(this.manuPos.x, this.manuPos.y, this.manuPos.width, this.manuPos.height);
			this.restartRect = new Rect(this.restartPos.x, this.restartPos.y, this.restartPos.width, this.restartPos.height);
			this.resumeRect = new Rect(this.resumePos.x, this.resumePos.y, this.resumePos.width, this.resumePos.height);
		}
	}

	/// <summary>
	/// Unity's immediate-mode GUI can call this several times per frame; buttons report clicks
	/// through their return value, so drawing and input handling happen in the same pass.
	/// </summary>
	private void OnGUI()
	{
		GUI.skin = this.mySkin;
		if (GameGUI.touch)
		{
			// The score sits in the bottom-left corner, a fifth of the width wide, and its style
			// anchors the text lower-left.
			int scoreWidth = Screen.width / 5;
			int scoreHeight = scoreWidth / 2;
			int scoreX = 10;
			int scoreY = Screen.height - scoreHeight;
			GUI.Label(new Rect(scoreX, scoreY, scoreWidth, scoreHeight), GameGUI.score.ToString(), this.scoreStyle);
			int pauseWidth = Screen.width / 3;
			int pauseHeight = pauseWidth / 2;
			int pauseY = Screen.height - pauseHeight;
			// The pause button fills the bottom-right corner. Pausing sets timeScale to 0, which
			// halts time-scaled updates, and pauses all audio; unpausing restores both.
			if (GUI.Button(new Rect(Screen.width - pauseWidth, pauseY, pauseWidth, pauseHeight), this.pauseTexture))
			{
				GameGUI.pause = !GameGUI.pause;
				if (!GameGUI.pause)
				{
					AudioListener.pause = false;
					Time.timeScale = 1f;
				}
				else
				{
					AudioListener.pause = true;
					Time.timeScale = 0f;
				}
			}
			// On game over, level 1 is loaded unless a quit request is pending.
			if (GameControl.gameState == GameState.gameover && !GameControl.Quit)
			{
				Application.LoadLevel(1);
			}
			if (GameGUI.pause)
			{
				GUI.Box(new Rect(this.dialogPos.x, this.dialogPos.y, this.dialogPos.width, this.dialogPos.height), string.Empty, this.dialogstyle);
				GUI.Box(new Rect(this.labelPos.x, this.labelPos.y, this.labelPos.width, this.labelPos.height), string.Empty, this.pauseLabelStyle);
				// The menu button reloads level 0 with touch false, so the new scene opens on the
				// main menu.
				if (GUI.Button(this.manuRect, string.Empty, this.mybuttonStyle1))
				{
					Application.LoadLevel(0);
					AudioListener.pause = false;
					this.quitStatus = false;
					GameGUI.touch = false;
				}
				if (GUI.Button(this.resumeRect, string.Empty, this.mybuttonStyle2))
				{
					this.ads.BroadcastMessage("OnHideBAnnerButtonClick", 0.5f);
					GameGUI.pause = false;
					AudioListener.pause = false;
					Time.timeScale = 1f;
				}
				// Restart reloads level 0 but sets touch true; because the static survives the
				// load, the new scene skips the menu and goes straight to play.
				if (GUI.Button(this.restartRect, string.Empty, this.mybuttonStyle3))
				{
					AudioListener.pause = false;
					Application.LoadLevel(0);
					GameGUI.touch = true;
				}
			}
			// GameControl.Quit works as a one-shot request: it toggles pause exactly like the
			// pause button and is then cleared, so it acts only once.
			if (GameControl.Quit)
			{
				GameGUI.pause = !GameGUI.pause;
				if (!GameGUI.pause)
				{
					AudioListener.pause = false;
					Time.timeScale = 1f;
				}
				else
				{
					AudioListener.pause = true;
					Time.timeScale = 0f;
				}
				GameControl.Quit = false;
			}
		}
		if (GameGUI.touch)
		{
			return;
		}
		// The full-screen backdrop is drawn first so the later controls paint on top of it.
		GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, this.dialogstyle);
		GUI.Box(new Rect(this.gameTitlePos.x, this.gameTitlePos.y, this.gameTitlePos.width, this.gameTitlePos.height), string.Empty, this.gameTilteStyle);
		// Setting touch switches Update and OnGUI to play mode from their next call.
		if (!this.quitStatus && GUI.Button(this.playRect, string.Empty, this.Playstyle) && !this.quitStatus)
		{
			GameGUI.touch = true;
			print("play");
			this.ads.BroadcastMessage("OnHideBAnnerButtonClick", 0.1f);
		}
		// Only one of the two buttons is drawn at the music spot, chosen by mute; a click flips
		// the flag, which swaps the icon.
		if (GameGUI.mute && GUI.Button(new Rect(this.musicPos.x, this.musicPos.y, this.musicPos.width, this.musicPos.height), string.Empty, this.silentButtonstyle))
		{
			GameGUI.mute = false;
		}
		if (!GameGUI.mute && GUI.Button(new Rect(this.musicPos.x, this.musicPos.y, this.musicPos.width, this.musicPos.height), string.Empty, this.musicButtonstyle))
		{
			GameGUI.mute = true;
		}
		// When effects is true, the button uses the effectsOff style and a click sets effects
		// false; the pair works like the music toggle.
		if (GameGUI.effects && GUI.Button(new Rect(this.effectsPos.x, this.effectsPos.y, this.effectsPos.width, this.effectsPos.height), string.Empty, this.effectsOffButtonstyle))
		{
			GameGUI.effects = false;
		}
		if (!GameGUI.effects && GUI.Button(new Rect(this.effectsPos.x, this.effectsPos.y, this.effectsPos.width, this.effectsPos.height), string.Empty, this.effectsOnButtonstyle))
		{
			GameGUI.effects = true;
		}
		// The quit dialog is drawn last so it covers the menu; yes exits the application and no
		// closes the dialog.
		if (this.quitStatus)
		{
			GUI.Box(new Rect(this.quitPos.x, this.quitPos.y, this.quitPos.width, this.quitPos.height), string.Empty, this.quitStyle);
			if (GUI.Button(this.yesRect, string.Empty, this.yesButtonStyle))
			{
				print("yesssss");
				Application.Quit();
			}
			if (GUI.Button(this.noRect, string.Empty, this.noButtonStyle))
			{
				print("nooooo");
				this.quitStatus = false;
				return;
			}
		}
	}

	/// <summary>
	/// Writes the score as the new best only when it beats the value loaded in Awake.
	/// </summary>
	public void CheckHighscore()
	{
		if (GameGUI.score > this.bestScore)
		{
			PlayerPrefs.SetInt("BestScorePlatforms", GameGUI.score);
		}
	}
}

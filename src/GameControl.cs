/*
 * Runs a vertical climbing round. The object holding this script follows the highest live player,
 * dragging the background, side walls and clouds along with it, and ends the round once that
 * player falls 30 units below it. SpawnPlatforms builds level content in batches ahead of the
 * climb: first from Start, then from PlatformMaintenaince each time the player passes
 * nextPlatformCheck, which also destroys objects left below. Other scripts signal it through
 * static flags such as fire, feederStatus and doublePlayer, which this class reads and clears. It
 * also keeps a single ad object and broadcasts show and hide calls to it.
 */
using UnityEngine;
using System.Collections;

public class GameControl : MonoBehaviour
{
	public Transform platformPrefab;
	public Transform Cherry, Banana, RedApple, GoldenApple, booster;
	public Transform mine;
	public Transform backGround, PlayerStatue;
	public bool fruitsCategory = true;
	public static GameState gameState;
	public GameObject player2;
	public Transform upperCloud, middleCloud, lowerCloud, coin, feeder, Cloud1, Cloud2, Cloud3;
	/// <summary>
	/// Height at which the next batch starts; SpawnPlatforms sets it to 5 above the height it
	/// filled to.
	/// </summary>
	private float platformsSpawnedUpTo = 3;
	public Transform leftWall, rightwall,bee;
	public AudioClip buttonPres;
	public static bool doublePlayer, Quit, doubleGameStart;
	private GameObject playerTrans;
	public bool middle = false, lower = false, middlelogic = false, lowerlogic = false;
	public bool starBackground;
	public bool gameStatus;
	/// <summary>
	/// gameHurdlesLogic chooses which extras come with plain platforms: 1 adds none, and afterwards
	/// it cycles through 2 to 5. count numbers the plain platforms and is reset to 1 whenever
	/// gameHurdlesLogic advances.
	/// </summary>
	int gameHurdlesLogic = 1, coinBoxes = 1, count = 1;
	/// <summary>
	/// nextPlatformCheck is the player height that triggers the next maintenance pass. Each cloud's
	/// sink counter lowers it by counter/10 below the top cloud slot.
	/// </summary>
	float nextPlatformCheck = 20, cloud1Sink = 12, cloud2Sink = 6, curve = 10;
	/// <summary>
	/// Static lists of spawned transforms, which PlatformMaintenaince culls once they fall far
	/// enough below this object.
	/// </summary>
	public static ArrayList platforms, coinsArray, minesArray;
	float cloud3Sink, feederCount;
	bool upper, cloudStatus;
	/// <summary>
	/// gameLogic is the batch type: 1 plain platforms with extras, 2 coins, 3 pushed platforms, 4 a
	/// fruit pattern. patrenLogic flips each time gameHurdlesLogic advances and chooses between the
	/// fruit pairs.
	/// </summary>
	int gameLogic = 0; public bool patrenLogic = false;
	public static bool fire, fire2;
	public Transform explode;
	/// <summary>
	/// Flips on every SpawnPlatforms call, so gameLogic advances only on every second batch and
	/// each batch type lasts two batches.
	/// </summary>
	public static bool feederStatus, divideTasks;
	public static Vector3 firePos;
	public Material level3, starsBg;
	private Renderer[] cherryRenderer, redAppleRenderer, goldenAppleRenderer, bananaRenderer;
	public GameObject ads;

	void Awake()
	{
		// These lookups go by scene object name and tag, so each named object must exist when
		// Awake runs.
		playerTrans = GameObject.FindGameObjectWithTag("Player");
		backGround = GameObject.Find("background").transform;
		leftWall = GameObject.Find("leftWall").transform;
		rightwall = GameObject.Find("rightWall").transform;
		RedApple = GameObject.Find("RedApple").transform;
		Cherry = GameObject.Find("Cherry").transform;
		GoldenApple = GameObject.Find("GoldenApple").transform;
		Banana = GameObject.Find("Banana").transform;
		platforms = new ArrayList();
		coinsArray = new ArrayList();
		minesArray = new ArrayList();
		StartGame();
	}


	/// <summary>
	/// Called through Invoke from StartGame, 0.2 seconds after the ad object is in place.
	/// </summary>
	public void adsfun()
	{
		ads.BroadcastMessage("OnShowBannerButtonClick", 0.5f);
	}

	void StartGame()
	{
		// Creates the ad prefab only when no clone exists. Because the clone survives scene loads,
		// a restarted round reuses it.
		if(GameObject.Find("ads(Clone)")== null)
		{
			Instantiate(ads);
		}
		
		// Replaces the prefab reference with the scene clone, so every later BroadcastMessage
		// reaches the live object.
		ads = GameObject.Find("ads(Clone)").GetComponent<BaiduUnionAds>().gameObject;
		Invoke("adsfun", 0.2f);
		// GameOver sets timeScale to 0, so a new round has to restore it here.
		Time.timeScale = 1.0f;
		gameState = GameState.playing;
		cloudStatus = true;
		upper = true;
		playerTrans.GetComponent<TrailRenderer>().enabled = false;
		playerTrans.transform.FindChild("circle").renderer.enabled = false;
	}


	// Use this for initialization
	void Start()
	{
		// Clears the crash flags that GameOver sets. SpawnPlatforms(40) then fills from height 3
		// up to 40, every 5 units: 3, 8, ..., 38, which gives 8 platforms.
		Playermovement.crash = false;
		Playermovement2.crash2 = false;
		divideTasks = false;
		SpawnPlatforms(40);
	}

	/// <summary>
	/// Freezes the game by setting timeScale to 0 and marks both players crashed before the high
	/// score is checked.
	/// </summary>
	void GameOver()
	{
		Playermovement.crash = true;
		Playermovement2.crash2 = true;
		Time.timeScale = 0.0f;
		gameState = GameState.gameover;
		GameGUI.SP.CheckHighscore();
	}

	void Update()
	{
		// On escape, shows the banner and spot ads when not paused and hides the banner when
		// paused; Quit is set in both cases.
		if (GameGUI.touch && Input.GetKeyDown("escape"))
		{
			if (!GameGUI.pause)
			{
				ads.BroadcastMessage("OnShowBannerButtonClick", 0.5f);
				ads.BroadcastMessage("OnSpotButtonClick", 0.5f);
			}
			if (GameGUI.pause)
			{
				ads.BroadcastMessage("OnHideBAnnerButtonClick", 0.5f);
			}
			
			Quit = true;
		}
		if (feederStatus && playerTrans.activeSelf)
		{
			feederCount++;
			// Counts frames, not seconds. At 60 fps, 1200 frames is about 20 seconds of feeder
			// effect. The counter is shared by both players; this block counts while player one
			// is active and then restores both.
			if (feederCount == 1200)
			{
				playerTrans.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				player2.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				feederStatus = false;
				feederCount = 0;
			}
		}

		// Covers the case where only player two is still active, so the feeder timer keeps running
		// after player one is gone.
		if (doubleGameStart && feederStatus && player2.activeSelf && !playerTrans.activeSelf)
		{
			feederCount++;
			if (feederCount == 1200)
			{
				player2.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				feederStatus = false;
				feederCount = 0;
			}
		}
		// Audio is always muted while GameGUI.touch is set; otherwise it follows GameGUI.mute.
		if (!GameGUI.touch)
		{
			if (GameGUI.mute)
			{
				transform.GetComponent<AudioSource>().mute = true;
			}
			else if (!GameGUI.mute)
			{
				transform.GetComponent<AudioSource>().mute = false;
			}
		}
		else
		{
			transform.GetComponent<AudioSource>().mute = true;
		}
	}

	void FixedUpdate()
	{
		// Spawns one explosion at firePos and moves the player to z = -6. Clearing fire straight
		// after limits this to one explosion per signal.
		if (fire && playerTrans.activeSelf)
		{
			Instantiate(explode, firePos, Quaternion.identity);
			playerTrans.transform.position = new Vector3(playerTrans.transform.position.x, playerTrans.transform.position.y, -6f);
			fire = false;
		}

		if (doubleGameStart && fire2 && player2.activeSelf)
		{
			Instantiate(explode, firePos, Quaternion.identity);
			player2.transform.position = new Vector3(player2.transform.position.x, player2.transform.position.y, -6f);
			fire2 = false;
		}

		// The two background tiles leapfrog each other: once this object is 100 above background1,
		// that tile moves 50 above background2 and switches to the star material. background2
		// jumps to 50 above background1 once this object is 50 above it.
		if (transform.position.y > (backGround.FindChild("background1").position.y + 100))
		{
			backGround.FindChild("background1").position = new Vector3(-1, backGround.FindChild("background2").position.y + 50, backGround.FindChild("background2").position.z);
			backGround.FindChild("background1").localScale = new Vector3(28, 50, 1);
			backGround.FindChild("background1").GetComponent<Renderer>().material = starsBg;
		}
		if (transform.position.y > (backGround.FindChild("background2").position.y + 50))
		{
			backGround.FindChild("background2").position = new Vector3(-1, backGround.FindChild("background1").position.y + 50, backGround.FindChild("background1").position.z);
		}


		// Each fixed step repositions the clouds for the current height and drifts every active
		// cloud 1/30 unit to the right.
		if (cloudStatus)
		{
			generateClouds();
			if (upper)
			{
				Cloud1.Translate(Vector3.right / 30);
			}

			if (middle)
			{
				Cloud2.Translate(Vector3.right / 30);
			}
	
			if (lower)
			{
				Cloud3.Translate(Vector3.right / 30);
			}
		}
		if (playerTrans.activeSelf && !player2.activeSelf)
		{
			float height1 = playerTrans.transform.position.y;
			float height2 = transform.position.y;
			// Smoothed height for the background and walls. With a fixed step of 0.02, t is 0.2,
			// so going from 10 to a player at 15 gives 11. The background then goes to 11/1.12 -
			// 20 ≈ -10.18, a slower parallax, while this object jumps straight to 15.
			float costForBackgrnd = Mathf.Lerp(height2, height1, Time.deltaTime * 10);
			// This object only ever moves up. A player who falls does not pull it down, which is
			// why a 30 unit gap ends the round.
			if (height1 > height2)
			{
				transform.position = new Vector3(transform.position.x, height1, transform.position.z);
				backGround.position = new Vector3(backGround.position.x, ((costForBackgrnd / 1.12f) - 20), backGround.position.z);
				leftWall.position = new Vector3(leftWall.position.x, costForBackgrnd, leftWall.position.z);
				rightwall.position = new Vector3(rightwall.position.x, costForBackgrnd, rightwall.position.z);

				// These counters lower each cloud by 0.01 per climbing step (counter / 10), so
				// clouds sink as the player climbs.
				cloud1Sink = cloud1Sink + 0.1f;
				cloud2Sink = cloud2Sink + 0.1f;
				cloud3Sink+=0.1f;
			}
			else if (height1 < height2 - 30)
			{
				GameOver();
			}
			// Maintenance runs only when the player passes the check height, not on every step.
			if (height1 > nextPlatformCheck)
			{
				PlatformMaintenaince(height1);
			}
		}
		if (player2.activeSelf && !playerTrans.activeSelf)
		{
			float height1 = player2.transform.position.y;
			float height2 = transform.position.y;
			float costForBackgrnd = Mathf.Lerp(height2, height1, Time.deltaTime * 10);
			if (height1 > height2)
			{
				transform.position = new Vector3(transform.position.x, player2.transform.position.y, transform.position.z);
				backGround.position = new Vector3(backGround.position.x, ((costForBackgrnd / 1.12f) - 20), backGround.position.z);
				leftWall.position = new Vector3(leftWall.position.x, costForBackgrnd, leftWall.position.z);
				rightwall.position = new Vector3(rightwall.position.x, costForBackgrnd, rightwall.position.z);
				cloud1Sink = cloud1Sink + 0.1f;
				cloud2Sink = cloud2Sink + 0.1f;
				cloud3Sink += 0.1f;
			}
			else if (height1 < height2 - 30)
			{
				gameStatus = true;
				GameOver();
			}
			if (height1 > nextPlatformCheck)
			{
				PlatformMaintenaince(height1);
			}
		}

		if (doublePlayer)
		{
			float height1, height2, costForBackgrnd;
			// The higher of the two players sets the height that is tracked.
			if (playerTrans.transform.position.y > player2.transform.position.y)
				height1 = playerTrans.transform.position.y;
			else
				height1 = player2.transform.position.y;
			{
				height2 = transform.position.y;
				costForBackgrnd = Mathf.Lerp(height2, height1, Time.deltaTime * 10);
				if (height1 > height2)
				{
					transform.position = new Vector3(transform.position.x, height1, transform.position.z);
					backGround.position = new Vector3(backGround.position.x, ((costForBackgrnd / 1.12f) - 20), backGround.position.z);
					leftWall.position = new Vector3(leftWall.position.x, costForBackgrnd, leftWall.position.z);
					rightwall.position = new Vector3(rightwall.position.x, costForBackgrnd, rightwall.position.z);
					cloud1Sink = cloud1Sink + 0.1f;
					cloud2Sink = cloud2Sink + 0.1f;
					cloud3Sink += 0.1f;

					// A player more than 20 below the previous height is deactivated, and
					// doublePlayer is cleared. From the next step, one of the single player
					// branches tracks the remaining player. This check runs only on steps where
					// the height rose.
					if (playerTrans.transform.position.y < (height2 - 20))
					{
						playerTrans.SetActive(false);
						doublePlayer = false;
					}
					if (player2.transform.position.y < height2 - 20)
					{
						player2.SetActive(false);
						doublePlayer = false;
					}

					if (height1 > nextPlatformCheck)
					{
						PlatformMaintenaince(height1);
					}
				}
				else if (height1 < height2 - 30)
				{
					GameOver();
				}
			}
		}
	}

	void PlatformMaintenaince(float height)
	{
		// Example: the first check is at 20. A player at 21 moves it to 46, and the spawn below
		// fills from platformsSpawnedUpTo, which is 45 after Start, up to 71.
		nextPlatformCheck = height + 25;


		// Iterates backwards so that RemoveAt does not shift items that have not been visited yet.
		for (int i = platforms.Count - 1; i >= 0; i--)
		{
			Transform temp = (Transform)platforms[i];
			if (temp.position.y < transform.position.y - 20)
			{

				Destroy(temp.gameObject);
				platforms.RemoveAt(i);
			}
		}

		// Coins, power-ups and bees share coinsArray and are culled closer, at 15 below, than
		// platforms at 20 below.
		for (int i = coinsArray.Count - 1; i >= 0; i--)
		{
			Transform temp = (Transform)coinsArray[i];
			if (temp.position.y < transform.position.y - 15)
			{
				Destroy(temp.gameObject);
				coinsArray.RemoveAt(i);
			}

		}
		for (int i = minesArray.Count - 1; i >= 0; i--)
		{
			Transform temp = (Transform)minesArray[i];
			if (temp.position.y < transform.position.y - 15)
			{
				Destroy(temp.gameObject);
				minesArray.RemoveAt(i);
			}

		}
		SpawnPlatforms(nextPlatformCheck + 25);

	}

	void SpawnPlatforms(float upTo)
	{
		int coinCount = 0;
		int random = 1;
		float x1 = Random.Range(-10f, 8f);
		float spawnHeight = Random.Range(-10f, 8f);
		float spawnHeight2 = Random.Range(-10f, 8f);
		divideTasks = !divideTasks;
		// When gameLogic has reached 4, it wraps to 0 and gameHurdlesLogic advances. The increment
		// below then makes the next type 1, and a gameHurdlesLogic of 6 wraps back to 2.
		if (divideTasks)
		{
			coinBoxes = 1;
			if (gameLogic == 4)
			{
				gameLogic = 0;
				gameHurdlesLogic++;
				count = 1;
				patrenLogic = !patrenLogic;
			}
			curve = 10;
			gameLogic++;
			if (gameHurdlesLogic > 5)
				gameHurdlesLogic = 2;

		}



		float platformSpawnHeight = platformsSpawnedUpTo;

		// A pattern batch places no platforms. It moves one of the pre-placed fruit groups, yet
		// platformsSpawnedUpTo still advances to upTo + 5.
		if (gameLogic == 4)
		{
			generatePatrens(x1, platformSpawnHeight);
		}
		else
		{
			while (platformSpawnHeight <= upTo)
			{
				float x = UnityEngine.Random.Range(-10f, 10f);
				curve -= 1.8f;
				if (gameLogic == 1)
				{
					Transform platform;
					platform = Instantiate(platformPrefab, new Vector3(x, platformSpawnHeight, 12), Quaternion.identity) as Transform;
					platforms.Add(platform);
					count++;

					if (gameHurdlesLogic == 2)
					{
						// count is already incremented for this platform. After the reset to 1,
						// the sixth platform makes count 7 and gets the extra.
						if (count % 7 == 0)
						{
							Transform booster2;
							booster2 = Instantiate(booster, new Vector3(x, platformSpawnHeight + 3.3f, 12), Quaternion.identity) as Transform;
							booster2.Rotate(90, 180, 0);
							coinsArray.Add(booster2);
						}

						if (count % 9 == 0)
						{
							Transform mine2;
							mine2 = Instantiate(mine, new Vector3(x, platformSpawnHeight + 2, 12), Quaternion.identity) as Transform;
							mine2.Rotate(90, 180, 0);
							minesArray.Add(mine2);
						}
					}
					else if (gameHurdlesLogic == 3)
					{

						if (count % 7 == 0)
						{
							Transform feeder2;
							feeder2 = Instantiate(feeder, new Vector3(x, platformSpawnHeight + 3, 12), Quaternion.identity) as Transform;
							feeder2.Rotate(90, 180, 0);
							coinsArray.Add(feeder2);
						}

						if (count % 10 == 0)
						{
							Transform mine2;
							mine2 = Instantiate(mine, new Vector3(x, platformSpawnHeight + 2, 12), Quaternion.identity) as Transform;
							mine2.Rotate(90, 180, 0);
							minesArray.Add(mine2);
						}
					}
					else if (gameHurdlesLogic == 4)
					{
						print("**********" + gameHurdlesLogic);

						if (count % 7 == 0)
						{
							Instantiate(PlayerStatue, new Vector3(x, platformSpawnHeight + 1, 12), Quaternion.identity);
						}


						if (count % 9 == 0)
						{
							Transform mine2;
							mine2 = Instantiate(mine, new Vector3(x, platformSpawnHeight + 2, 12), Quaternion.identity) as Transform;
							mine2.Rotate(90, 180, 0);
							minesArray.Add(mine2);
						}

					}
					else if (gameHurdlesLogic == 5)
					{
						print("**********" + gameHurdlesLogic);
						if (count % 7 == 0)
						{

							Transform bee2;
							bee2 = Instantiate(bee, new Vector3(x, platformSpawnHeight + 2f, 12), Quaternion.identity) as Transform;
							bee2.Rotate(90, 180, 0);
							// The bee's audio is muted when GameGUI.effects is true.
							if (GameGUI.effects)
							{
								bee2.GetComponent<AudioSource>().mute = true;
							}
							
							// The sideways force makes the bee drift to the right; pushed
							// platforms in type 3 get the same force.
							bee2.GetComponent<Rigidbody>().AddForce(new Vector3(300, 0, 0));
							coinsArray.Add(bee2);
						}
					}
				}
				else if (gameLogic == 2)
				{
					// Every branch places one coin at this step's random x. random only cycles 1,
					// 2, 3, 0 and does not change what is spawned.
					if (random == 0)
					{

						Transform coin1 = Instantiate(coin, new Vector3(x, platformSpawnHeight, 12), Quaternion.identity) as Transform;
						coinsArray.Add(coin1);

					}
					else if (random == 1)
					{
						Transform coin2;
						coin2 = Instantiate(coin, new Vector3(x, platformSpawnHeight, 12), Quaternion.identity) as Transform;
						coinsArray.Add(coin2);

					}
					else if (random == 2)
					{
						Transform coin3;
						coin3 = Instantiate(coin, new Vector3(x, platformSpawnHeight, 12), Quaternion.identity) as Transform;
						coinsArray.Add(coin3);
					}
					else if (random == 3)
					{
						Transform coin4;
						coin4 = Instantiate(coin, new Vector3(x, platformSpawnHeight, 12), Quaternion.identity) as Transform;
						coinsArray.Add(coin4);
						random = 0;
					}
					random++;
				}
				else if (gameLogic == 3)
				{

					Transform platform;
					platform = Instantiate(platformPrefab, new Vector3(x, platformSpawnHeight, 12), Quaternion.identity) as Transform;
					platform.GetComponent<Rigidbody>().AddForce(new Vector3(300, 0, 0));
					platforms.Add(platform);
				}
				if (curve < -12)
					coinCount += 3;
				// Coins are packed 3 units apart, while every other item is 5 units apart.
				if (gameLogic == 2)
					platformSpawnHeight += 3;
				else
					platformSpawnHeight += 5;

			}
		}
		platformsSpawnedUpTo = upTo + 5;
	}

	public void generateClouds()
	{
		// Each cloud sits at 13 above this object minus sink/10. Sink rises by 0.1 per rising
		// step, so a cloud drops 0.01 per step relative to the view.
		Cloud1.position = new Vector3(Cloud1.position.x, transform.position.y + 13 - (cloud1Sink / 10), Cloud1.position.z);
		if (middle)
		{
		Cloud2.position = new Vector3(Cloud2.position.x, transform.position.y + 13 - (cloud2Sink / 10), Cloud2.position.z);
		}
		if(lower)
		{
			Cloud3.position = new Vector3(Cloud3.position.x, transform.position.y + 13 - (cloud3Sink / 10), Cloud3.position.z);
		}
		// Once Cloud1 is below +4, a sink of 90 from zero, the middle cloud is created once.
		// middlelogic prevents a second instance; the lower cloud follows the same pattern after
		// Cloud2.
		if (Cloud1.position.y < transform.position.y + 4)
		{
			middle = true;
			if (middle && !middlelogic)
			{
				cloud2Sink = 0;
				Cloud2 = Instantiate(middleCloud, new Vector3(-14, transform.position.y + 13 - (cloud2Sink / 10), 25), Quaternion.identity) as Transform;
				middlelogic = true;
			}
		}
		if (middle)
		{
			if (Cloud2.position.y < transform.position.y + 4)
			{
				lower = true;
				if (lower && !lowerlogic)
				{
					cloud3Sink = 0;
					Cloud3 = Instantiate(lowerCloud, new Vector3(-14, transform.position.y + 13 - (cloud3Sink / 10), 25), Quaternion.identity) as Transform;
					lowerlogic = true;
				}
			}
		}
		// Below -13, a sink of 260 from zero, a cloud is reset to the top slot at x = -14 with its
		// sink cleared.
		if (Cloud1.position.y < transform.position.y - 13)
		{
			cloud1Sink = 0;
			Cloud1.position = new Vector3(-14, transform.position.y + 13 - (cloud1Sink / 10), Cloud1.position.z);
		}
		if (middle)
		{
			if (Cloud2.position.y < transform.position.y - 13)
			{
				cloud2Sink = 0;
				Cloud2.position = new Vector3(-14, transform.position.y + 13 - (cloud2Sink / 10), Cloud2.position.z);
			}
		}
		if (lower)
		{
			if (Cloud3.position.y < transform.position.y - 13)
			{
				cloud3Sink = 0;
				Cloud3.position = new Vector3(-14, transform.position.y + 13 - (cloud3Sink / 10), Cloud3.position.z);
			}
		}
	}

	void OnCollisionEnter(Collision collision)
	{

	}
	public IEnumerator delay()
	{
		yield return new WaitForSeconds(3);
	}

	/// <summary>
	/// Reuses the four fruit groups found in Awake instead of creating new ones: it shows their
	/// children and moves one group above spawnHeight. patrenLogic picks the pair, and
	/// fruitsCategory, flipped on each call, picks the group within that pair.
	/// </summary>
	public void generatePatrens(float x1, float spawnHeight)
	{
		if (patrenLogic)
		{
			if (fruitsCategory)
			{
				foreach (Transform child in Cherry)
				{
					child.renderer.enabled = true;
				}
				Cherry.transform.position = new Vector3(0, spawnHeight + 15, 12);
			}
			else
			{
				foreach (Transform child in RedApple)
				{
					child.renderer.enabled = true;
				}
				RedApple.transform.position = new Vector3(-10, spawnHeight, 12);
			}
		}
		else
		{
			if (fruitsCategory)
			{
				foreach (Transform child in GoldenApple)
				{
					child.renderer.enabled = true;
				}
				GoldenApple.transform.position = new Vector3(-3, spawnHeight + 15, 12);
			}
			else
			{
				foreach (Transform child in Banana)
				{
					child.renderer.enabled = true;
				}
				Banana.transform.position = new Vector3(-5, spawnHeight + 10, 12);
			}
		}

		fruitsCategory = !fruitsCategory;
	}
}

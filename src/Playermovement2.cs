/*
 * Drives the second player that appears once a statue is touched, using the same name-prefix
 * trigger responses as the main player but weaker forces and its own static crash2. Here
 * boosterStatus is static, so every instance of this class shares it. Wrap-around at x = ±14 runs
 * in Update rather than FixedUpdate. A mine raises fire2 instead of fire, a statue leaves
 * doubleGameStart alone, and platform jumps add no score.
 */
using UnityEngine;

public class Playermovement2 : MonoBehaviour
{
	public static bool Quit;
	
	private bool player2Grounded;
	
	/// <summary>
	/// Spawned 0.5 below the player on each Jump, where the main player uses 1.3.
	/// </summary>
	public GameObject particalJump;
	/// <summary>
	/// Spawned at a collected coin's position.
	/// </summary>
	public GameObject coinJump;


	public AudioClip boosterAudio;
	public AudioClip jumpAudio;
	public AudioClip beeAudio;
	public AudioClip feederAudio;
	public AudioClip mineAudio;
	public AudioClip fruiteAudio;

	
	/// <summary>
	/// Static and public, unlike the main player's private field. Update clears it once this object
	/// falls.
	/// </summary>
	public static bool boosterStatus = false;
	/// <summary>
	/// FixedUpdate scales it by 5 for the keyboard axis and by 3 for tilt.
	/// </summary>
	public float movementSpeed = 5;
	/// <summary>
	/// Object activated and placed at a touched statue by the playerStatue branch.
	/// </summary>
	public GameObject playerTrans;
	public  float count;
	/// <summary>
	/// Set by a mine or bee. It blocks fruit, coins, platforms, boosters, feeders and statues for
	/// this player.
	/// </summary>
	public static bool  crash2;

	/// <summary>
	/// Hides the trail. Unlike the main player, it does not mute the source, so only the per-call
	/// effects checks silence sounds.
	/// </summary>
	void Awake ()
	{
				
				print ("start Game contron");
				transform.GetComponent<TrailRenderer> ().enabled = false;
				
	}
	
	
	/// <summary>
	/// Once falling, this runs the same booster teardown as the main player: circle, trail, sound
	/// and flag.
	/// </summary>
	void Update ()
	{
			
			if (transform.GetComponent<Rigidbody> ().velocity.y < 0) {
					transform.FindChild ("circle").renderer.enabled = false;
					transform.GetComponent<TrailRenderer> ().enabled = false;

					if (!GameGUI.effects && boosterStatus) {
							audio.Stop ();
					}
					boosterStatus = false;
			}
			// Crossing x = 14 moves the player to −14 and the reverse, checked every frame here.
			if (transform.position.x > 14) {
					transform.position = new Vector3 (-14, rigidbody.position.y, rigidbody.position.z);
			}
			if (transform.position.x < -14) {
					transform.position = new Vector3 (14, rigidbody.position.y, rigidbody.position.z);
			}
	}
	
	/// <summary>
	/// Spawns the jump particle, then starts jumpAnimate by name through StartCoroutine. Unlike the
	/// main player's Jump, it adds no score.
	/// </summary>
	void Jump ()
	{
		Instantiate (particalJump, new Vector3 (transform.position.x, transform.position.y - 0.5f, transform.position.z - 6f), Quaternion.identity);
		StartCoroutine ("jumpAnimate");
	}
	/// <summary>
	/// Uses an 800 force, against the main player's 1500. Zeroing y and z velocity first gives
	/// every jump the same height.
	/// </summary>
	public void jumpAnimate()
	{
		transform.GetComponent<Rigidbody> ().velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
		if (!GameGUI.effects) {
			audio.PlayOneShot (jumpAudio);
		}
		transform.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 800, 0), ForceMode.Force);
		transform.GetComponentInChildren<Animator> ().SetBool("air",true);
		transform.GetComponentInChildren<Animator> ().SetBool("jump end",false);
		transform.GetComponentInChildren<Animator> ().SetBool ("jump start", false);
	}
	
	/// <summary>
	/// Both inputs add together. With axis 1, speed 5 and a 0.02 step, the keyboard moves the
	/// player 1 × 0.02 × 5 × 5 = 0.5 units per step.
	/// </summary>
	void FixedUpdate ()
	{
		transform.Translate (Input.GetAxis ("Horizontal") * Time.deltaTime * movementSpeed * 5, 0, 0);
			transform.Translate (Input.acceleration.x * Time.deltaTime * movementSpeed * 3, 0, 0);
	}
	
	/// <summary>
	/// Logs every touched object's name, then tests each prefix in turn, as the main player does.
	/// </summary>
	void OnTriggerEnter (Collider theCollision)
	{
		print ("Player Movement +Collosion--+++" + theCollision.gameObject.name);
		if (theCollision.gameObject.name.StartsWith ("cherry") && !crash2 && theCollision.gameObject.renderer.enabled) {
			
			// A falling player gets 1600 and a rising one 1300. The second test sees the velocity
			// just reset to 0, so at most one force applies.
			if (!boosterStatus) {
				if (rigidbody.velocity.y < 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);
				}
				if (rigidbody.velocity.y > 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1300, 0), ForceMode.Force);	
				}
			}
			if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
			}
			GameGUI.score += 10;
			theCollision.gameObject.renderer.enabled = false;
		}
		if (theCollision.gameObject.name.StartsWith ("banana") && !crash2 && theCollision.gameObject.renderer.enabled) {
			if (!boosterStatus) {
				if (rigidbody.velocity.y < 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);
				}
				if (rigidbody.velocity.y > 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1300, 0), ForceMode.Force);
				}
				
			}
			if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
			}
			GameGUI.score += 10;
			theCollision.gameObject.renderer.enabled = false;
		}
		if (theCollision.gameObject.name.StartsWith ("redApple") && !crash2 && theCollision.gameObject.renderer.enabled) {
			if (!boosterStatus) {
				if (rigidbody.velocity.y < 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);
				}
				if (rigidbody.velocity.y > 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1300, 0), ForceMode.Force);
				}
				
			}
			if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
			}
			GameGUI.score += 10;
			theCollision.gameObject.renderer.enabled = false;
		}
		if (theCollision.gameObject.name.StartsWith ("goldenApple") && !crash2 && theCollision.gameObject.renderer.enabled) {
			if (!boosterStatus) {
				if (rigidbody.velocity.y < 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);
				}
				if (rigidbody.velocity.y > 0) {
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 1300, 0), ForceMode.Force);
				}
				
			}
			if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
			}
			GameGUI.score += 10;
			theCollision.gameObject.renderer.enabled = false;
		}
		// Coins play the fruit clip here and bounce with 1500 regardless of direction.
		if (theCollision.gameObject.name.StartsWith ("coin") && !crash2) {
			if (!boosterStatus) {
				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
				rigidbody.AddForce (new Vector3 (0, 1500, 0), ForceMode.Force);
			}
			if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
			}
			GameGUI.score += 10;
			GameControl.coinsArray.Remove (theCollision.gameObject.transform);
			Destroy (theCollision.gameObject);
			Instantiate (coinJump, theCollision.gameObject.transform.position, Quaternion.identity);
		}
		// Only a falling or resting player jumps, so rising through a platform is ignored.
		if (theCollision.gameObject.name.StartsWith ("platform") && !crash2) {
			if (rigidbody.velocity.y <= 0) 
				Jump ();  
		}
		// The booster impulse is 2000 here, against 3500 for the main player.
		if (theCollision.gameObject.name.StartsWith ("booster") && !crash2) {
			boosterStatus = true;
			transform.FindChild ("circle").renderer.enabled = true;
			rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
			rigidbody.AddForce (new Vector3 (0, 2000, 0), ForceMode.Force);
			if (!GameGUI.effects) {
							audio.PlayOneShot (boosterAudio);
			}
			GameGUI.score += 10;
			GameControl.coinsArray.Remove (theCollision.gameObject.transform);
			transform.GetComponent<TrailRenderer> ().enabled = true;
			Destroy (theCollision.gameObject);
		}
		if (theCollision.gameObject.name.StartsWith ("feeder") && !crash2) {
			if (!boosterStatus) {
				rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
				// Forces added in the same step accumulate, so these two act as one net upward
				// 1975.
				rigidbody.AddForce (new Vector3 (0, -25, 0), ForceMode.Force);
				rigidbody.AddForce (new Vector3 (0, 2000, 0), ForceMode.Force);
			}
			if (!GameGUI.effects) {
							audio.PlayOneShot (feederAudio);
			}
			transform.localScale = new Vector3 (3, 3, 3);
			
			GameControl.feederStatus = true;
			GameGUI.score += 10;
			GameControl.coinsArray.Remove (theCollision.gameObject.transform);
			Destroy (theCollision.gameObject);
		}
		
		// Activates playerTrans at the statue, hides its circle, adds 100 points and sets
		// doublePlayer, without changing doubleGameStart.
		if (theCollision.gameObject.name.StartsWith ("playerStatue") && !crash2) {
			playerTrans.SetActive (true);
			playerTrans.transform.position = theCollision.gameObject.transform.position;
			playerTrans.transform.FindChild ("circle").renderer.enabled=false;
			GameGUI.score += 100;
			GameControl.doublePlayer = true;
			Destroy (theCollision.gameObject);
			print ("hit statueeeeeeeeeee");
		}
		// Records the mine's position in GameControl.firePos, raises fire2 and marks this player
		// crashed.
		if (theCollision.gameObject.name.StartsWith ("mines") && !boosterStatus) {
			GameControl.firePos = theCollision.gameObject.transform.position; 
			GameControl.fire2 = true;
			Destroy (theCollision.gameObject);
			GameControl.minesArray.Remove (theCollision.gameObject.transform);
			
			if (!GameGUI.effects) {
							audio.PlayOneShot (mineAudio);
			}
			crash2 = true;
			rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
			rigidbody.AddForce (new Vector3 (0, -300, 0), ForceMode.Force);
		}
		// A bee crash here pushes down with 300, the same as a mine.
		if (theCollision.gameObject.name.StartsWith ("Bee") && !boosterStatus) {
			crash2 = true;
			if (!GameGUI.effects) {
				audio.PlayOneShot (beeAudio);
			}
			rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
			rigidbody.AddForce (new Vector3 (0, -300, 0), ForceMode.Force);
		}
		
	}
	void OnCollisionEnter (Collision collision)
	{
			print ("Collosion////////////////" + collision.gameObject.name);
			
	}
	
	/// <summary>
	/// Freezes time, sets the gameover state and triggers the high-score check.
	/// </summary>
	void GameOver ()
	{
				Time.timeScale = 0;
				GameControl.gameState = GameState.gameover;
				GameGUI.SP.CheckHighscore ();
	}
}

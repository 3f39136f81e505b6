/*
 * Drives the main player of a vertical jumping game: steering from the keyboard axis and device
 * tilt, horizontal wrap-around at x = ±14, and bounce responses when its trigger touches pickups,
 * platforms, boosters and hazards. Each touched object is identified by the prefix of its name.
 * Most responses zero the vertical velocity and then add an upward force, so a bounce reaches the
 * same height whatever the incoming speed. State is shared through statics: it adds to
 * GameGUI.score, plays sounds only while GameGUI.effects is false, writes GameControl flags and
 * lists, and sets its own static crash when a mine or bee is hit.
 */
using UnityEngine;
using System;

public class Playermovement : MonoBehaviour
{
	public static bool Quit;


	/// <summary>
	/// Refreshed every physics step by a downward raycast of length 0.5 from the player's position.
	/// </summary>
	private bool isGrounded;

	/// <summary>
	/// Prefab spawned by jumpAnimate on each jump, 1.3 below the player and 6 lower on z.
	/// </summary>
	public GameObject particalJump;
	/// <summary>
	/// Spawned at a coin's position when that coin is collected.
	/// </summary>
	public GameObject coinParticle;


	/// <summary>
	/// Each clip is played with PlayOneShot on the attached AudioSource, and only while
	/// GameGUI.effects is false.
	/// </summary>
	public AudioClip boosterAudio;
	public AudioClip coinAudio;
	public AudioClip destroyAudio;
	public AudioClip jumpAudio;
	public AudioClip beeAudio;
	public AudioClip feederAudio;
	public AudioClip mineAudio;
	public AudioClip fruiteAudio;

	private double nextTime = 0;
	/// <summary>
	/// Second player object, activated and moved to a touched statue by the playerStatue branch.
	/// </summary>
	public GameObject Player2;
	
	/// <summary>
	/// Static, set true by a mine or bee. While it is true, fruit, coins, platforms, boosters,
	/// feeders and statues are ignored by this player.
	/// </summary>
	public static bool crash;
	/// <summary>
	/// True from touching a booster until Update sees a negative vertical velocity. While true,
	/// pickups skip their bounce and mines and bees have no effect.
	/// </summary>
	private bool boosterStatus = false;
	/// <summary>
	/// Base steering speed; FixedUpdate multiplies it by 7 for the keyboard axis and by 8 for tilt.
	/// </summary>
	public float movementSpeed = 5;
	public float count;

	/// <summary>
	/// Hides the booster trail at start, then applies the sound setting through StartGame.
	/// </summary>
	void Awake ()
	{
				
				print ("start Game contron");

				transform.GetComponent<TrailRenderer> ().enabled = false;
				StartGame ();
				
	}
	/// <summary>
	/// Mutes the AudioSource when GameGUI.effects is set; every PlayOneShot call also checks the
	/// same flag.
	/// </summary>
	void StartGame(){
		if (GameGUI.effects) {
						audio.mute = true;
				}
		}

	void Update ()
	{
			
			// Booster visuals and state last only while rising. Once falling, the circle, trail
			// and boosterStatus are cleared.
			if (transform.GetComponent<Rigidbody> ().velocity.y < 0) {
					transform.FindChild ("circle").renderer.enabled = false;
					transform.GetComponent<TrailRenderer> ().enabled = false;

					// Stops the source only if a booster was active and sound is on.
					if (!GameGUI.effects && boosterStatus) {
							audio.Stop ();
					}
					boosterStatus = false;	
			}
	}

	/// <summary>
	/// Used for platform landings and touch-mode floor hits: adds one point, then applies the
	/// shared jump impulse.
	/// </summary>
	void Jump ()
	{
			GameGUI.score ++;
			jumpAnimate ();
	}
	/// <summary>
	/// The single-step force of 1500 changes velocity by 1500 × fixedDeltaTime / mass. Because y
	/// velocity is zeroed first, every jump reaches the same height.
	/// </summary>
	public void jumpAnimate()
	{
			// Keeps x and zeroes both y and z velocity.
			transform.GetComponent<Rigidbody> ().velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
			transform.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 1500, 0), ForceMode.Force);
			Instantiate (particalJump, new Vector3 (transform.position.x, transform.position.y - 1.3f, transform.position.z - 6f), Quaternion.identity);
			if (!GameGUI.effects) {
					audio.PlayOneShot (jumpAudio);
			}
			// Puts the animator into the airborne state and clears both take-off and landing
			// flags.
			transform.GetComponentInChildren<Animator> ().SetBool("air",true);
			transform.GetComponentInChildren<Animator> ().SetBool("jump end",false);
			transform.GetComponentInChildren<Animator> ().SetBool("jump start",false);

	}
	/// <summary>
	/// Tilt-only steering with the airborne animation flags; it uses factor 7 for tilt, where
	/// FixedUpdate uses 8.
	/// </summary>
	void Move ()
	{
			transform.GetComponentInChildren<Animator> ().SetBool ("air", true);
			transform.GetComponentInChildren<Animator> ().SetBool("jump end",false);
			transform.GetComponentInChildren<Animator> ().SetBool("jump start",false);
			transform.Translate (Input.acceleration.x * Time.deltaTime * movementSpeed * 7, 0, 0);
	}
	
	/// <summary>
	/// Both inputs add together. In FixedUpdate, Time.deltaTime returns the fixed step. With axis
	/// 1, speed 5 and a 0.02 step, the player moves 1 × 0.02 × 5 × 7 = 0.7 units per step.
	/// </summary>
	void FixedUpdate ()
	{
			transform.Translate (Input.GetAxis ("Horizontal") * Time.deltaTime * movementSpeed * 7, 0, 0);
			transform.Translate (Input.acceleration.x * Time.deltaTime * movementSpeed * 8, 0, 0);

			// Crossing x = 14 teleports the player to −14 and the reverse, keeping y and z from
			// the rigidbody.
			if (transform.position.x > 14) {
					transform.position = new Vector3 (-14, rigidbody.position.y, rigidbody.position.z);
			}
			if (transform.position.x < -14) {
					transform.position = new Vector3 (14, rigidbody.position.y, rigidbody.position.z);
			}
			isGrounded = Physics.Raycast (transform.position, -Vector3.up, 0.5f);
	}
	
	/// <summary>
	/// Every prefix test runs independently. Fruit branches also require the renderer to be
	/// enabled, because collected fruit is only hidden, not destroyed.
	/// </summary>
	void OnTriggerEnter (Collider theCollision)
	{
			if (theCollision.gameObject.name.StartsWith ("cherry") && !crash && theCollision.gameObject.renderer.enabled) {

					// While boosting, fruit gives no bounce. The second test reads the velocity
					// just reset to 0 by the first, so at most one force is added, and at exactly
					// 0 neither applies.
					if (!boosterStatus) { 		
                               print("cerry true" + rigidbody.velocity.y);  
                                      if(rigidbody.velocity.y < 0){       
						rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
						rigidbody.AddForce (new Vector3 (0, 1800, 0), ForceMode.Force);	}
					if(rigidbody.velocity.y > 0){
						rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
						rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);	}
							}
					if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
					}
				
					GameGUI.score += 10;
					// Hiding the fruit makes the enabled-renderer check at the top turn this into
					// a one-time pickup.
					theCollision.gameObject.renderer.enabled = false;
			}
			if (theCollision.gameObject.name.StartsWith ("banana") && !crash && theCollision.gameObject.renderer.enabled) {
					if (!boosterStatus) { 		
				print("banana true");

						if (rigidbody.velocity.y < 0) {
								rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
								rigidbody.AddForce (new Vector3 (0, 1800, 0), ForceMode.Force);
						}
						if (rigidbody.velocity.y > 0) {
								rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
								rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);
						}

					}
					if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
					}
					GameGUI.score += 10;
					theCollision.gameObject.renderer.enabled = false;
			}
			if (theCollision.gameObject.name.StartsWith ("redApple") && !crash && theCollision.gameObject.renderer.enabled) {
					if (!boosterStatus) { 		
				print("red apple true");
						if (rigidbody.velocity.y < 0) {
								rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
								rigidbody.AddForce (new Vector3 (0, 1800, 0), ForceMode.Force);
						}
						if (rigidbody.velocity.y > 0) {
								rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
								rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);
						}
				
					}
					if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
					}
					GameGUI.score += 10;
					theCollision.gameObject.renderer.enabled = false;
			}
			if (theCollision.gameObject.name.StartsWith ("goldenApple") && !crash && theCollision.gameObject.renderer.enabled) {
					if (!boosterStatus) { 		
				print("goldenApple true");
						if (rigidbody.velocity.y < 0) {
								rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
								rigidbody.AddForce (new Vector3 (0, 1800, 0), ForceMode.Force);
						}
						if (rigidbody.velocity.y > 0) {
								rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
								rigidbody.AddForce (new Vector3 (0, 1600, 0), ForceMode.Force);
						}
				
					}
					if (!GameGUI.effects) {
							audio.PlayOneShot (fruiteAudio);
					}
					GameGUI.score += 10;
					theCollision.gameObject.renderer.enabled = false;
			}
			if (theCollision.gameObject.name.StartsWith ("coin") && !crash) {
			
					// Coins bounce with 1800 whether the player is rising or falling.
					if (!boosterStatus) { 		
							rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
							rigidbody.AddForce (new Vector3 (0, 1800, 0), ForceMode.Force);
					}
					
					print ("7777777777777" + GameGUI.effects);
					if (!GameGUI.effects) {
							audio.PlayOneShot (coinAudio);
					}
					GameGUI.score += 10;
					GameControl.coinsArray.Remove (theCollision.gameObject.transform);
					// Destroy takes effect at the end of the frame, so the coin's position can
					// still be read on the next line.
					Destroy (theCollision.gameObject);
					Instantiate (coinParticle, theCollision.gameObject.transform.position, Quaternion.identity);
			}
			// Only a falling or resting player lands, so passing up through a platform does not
			// jump.
			if (theCollision.gameObject.name.StartsWith ("platform") && !crash) {
					if (rigidbody.velocity.y <= 0)
						Jump ();  
			}
			// Gives the largest impulse, 3500, and shows the circle and trail; Update clears all
			// of these once the player starts falling.
			if (theCollision.gameObject.name.StartsWith ("booster") && !crash) {
					boosterStatus = true;
				transform.FindChild("circle").renderer.enabled = true;
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 3500, 0), ForceMode.Force);

					if (!GameGUI.effects) {
							audio.PlayOneShot (boosterAudio);
					}
					GameGUI.score += 10;
					GameControl.coinsArray.Remove (theCollision.gameObject.transform);
					transform.GetComponent<TrailRenderer> ().enabled = true;
					Destroy (theCollision.gameObject);
			}
			// Scales the player to 3 and raises GameControl.feederStatus. The 3500 bounce is
			// skipped while boosting.
			if (theCollision.gameObject.name.StartsWith ("feeder") && !crash) {
					if (!boosterStatus) {
			
							rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
							rigidbody.AddForce (new Vector3 (0, 3500, 0), ForceMode.Force);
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
			
			// Brings in Player2 at the statue's spot with its circle hidden and a 600 upward push,
			// adds 100 points, and raises both doubleGameStart and doublePlayer.
			if (theCollision.gameObject.name.StartsWith ("playerStatue") && !crash) {
					Player2.SetActive (true);
					Player2.transform.position = theCollision.gameObject.transform.position;
					Player2.transform.FindChild ("circle").renderer.enabled = false;
					GameControl.doubleGameStart = true;
					GameGUI.score += 100;
					Player2.transform.rigidbody.AddForce (new Vector3 (0, 600, 0));
					GameControl.doublePlayer = true;
					Destroy (theCollision.gameObject);
					print ("hit statueeeeeeeeeee");
			}
			// Mines and bees ignore crash and are disarmed only by boosterStatus. The mine's
			// position is stored in GameControl.firePos, fire is raised, and the mine is removed
			// from minesArray.
			if (theCollision.gameObject.name.StartsWith ("mines") && !boosterStatus) {
					GameControl.firePos = theCollision.gameObject.transform.position; 
					GameControl.fire = true;
					Destroy (theCollision.gameObject);
					GameControl.minesArray.Remove (theCollision.gameObject.transform);

					if (!GameGUI.effects) {
							audio.PlayOneShot (mineAudio);
					}
					crash = true;

					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					// After zeroing y velocity, a downward force of 300 starts the fall.
					rigidbody.AddForce (new Vector3 (0, -300, 0), ForceMode.Force);

			}
			// Same crash path without the fire flags; the downward push of 1600 is stronger than a
			// mine's 300.
			if (theCollision.gameObject.name.StartsWith ("Bee") && !boosterStatus) {

					crash = true;
					if (!GameGUI.effects) {
							audio.PlayOneShot (beeAudio);
					}
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, -1600, 0), ForceMode.Force);

			}
			// Floor is not gated by crash. Without GameGUI.touch, it plays the bee clip and
			// bounces with 800, with no score. With touch, it performs a full scoring Jump.
			if (theCollision.gameObject.name.StartsWith ("Floor")) {
					if (!GameGUI.touch) {
					if (!GameGUI.effects) {
							audio.PlayOneShot (beeAudio);
					}
					rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 0, 0);
					rigidbody.AddForce (new Vector3 (0, 800, 0), ForceMode.Force);
					transform.GetComponentInChildren<Animator> ().SetBool("air",true);
					transform.GetComponentInChildren<Animator> ().SetBool("jump end",false);
					transform.GetComponentInChildren<Animator> ().SetBool("jump start",false);
					} else  Jump();
			}
	}
	void OnCollisionEnter (Collision collision)
	{
			print ("Collosion////////////////" + collision.gameObject.name);
	}
	/// <summary>
	/// Freezes the game with timeScale 0, sets the gameover state and asks GameGUI.SP to check the
	/// high score.
	/// </summary>
	void GameOver ()
	{
		Time.timeScale = 0;
				GameControl.gameState = GameState.gameover;
				GameGUI.SP.CheckHighscore ();
	}
}

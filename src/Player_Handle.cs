/*
 * Drives the player's run. Start spawns the chosen character model under this object and resets
 * the shared static state for a new run. Update moves the player forward each frame at a speed
 * that ramps up, is scaled by turbo, cut by braking, bumps and empty fuel, and steered sideways by
 * device tilt within fixed limits. The pickup methods act only while Controller.canPlay is true
 * and the player hasn't crashed. Crash and Finish_Win clear canPlay and Restart sets it again.
 * Other components read the statics, such as Player_Trigger for health and ViewPoint for crashed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player_Handle : MonoBehaviour 
{
		public GameObject player_Object;
		/// <summary>
		/// Static so other components can read it without a reference; Start resets it because
		/// statics keep their value across scene loads.
		/// </summary>
		public static bool crashed = false;
		
		public GameObject scoretable_next;
		public GameObject scoretable_ending;
		public GameObject scoretable_restart;
		public GameObject score_small;
		public GameObject score_medium;
		public GameObject score_big;
		
		public AudioClip audio_finish;
		public AudioClip audio_score;
		public AudioClip audio_powerup;
		public AudioClip audio_monsterkill;
		public AudioClip audio_crash;
		
		public GameObject effect_crash;
		public GameObject effect_powerup;
		public GameObject effect_monsterkill;
		
		/// <summary>
		/// Bullets in Player_Trigger take one point at a time, Crash sets it to 0, and Health and
		/// Restart refill it to 10.
		/// </summary>
		public static int health = 10;
		public float zRot;
		public float zRot2;

		/// <summary>
		/// Limits for transform x, applied at the end of every Update, even after a crash.
		/// </summary>
		float side_limit_right = 4.0f;
		float side_limit_left = -1.2f;
		
		public float acceleration_show = 1.0f;
		public static float acceleration = 1.0f;
		
		public bool touch = false;
		
		public float speed_show = 4.0f; 
		public static float speed = 4.0f;
		public static float speed_top = 30.0f;
		public float speed_max = 10.0f;
		
		public float speed_acceleration = 6.0f;
		
		public static bool turbo = false;
		/// <summary>
		/// Multiplier on forward speed: 1 normally, ramped to about 1.3 during turbo.
		/// </summary>
		public float turbo_speed = 1.0f;
		
		public static bool braking = false;
		public float braking_speed = 1.0f;
		
		/// <summary>
		/// While true, Update pins speed to 22 every frame; this file only ever sets it false.
		/// </summary>
		public static bool bumped = false;
		
		public float crash_z;
		public GameObject[] player;
		public GameObject shoot_effect_big;
		
		
		public virtual void Start () 
		{
			health = 10;
			
			// Controller.Player is a 1-based index into player, so 0 is treated as the first
			// character.
			if ( Controller.Player == 0 ) Controller.Player = 1;
			
			// The model keeps its prefab y and z but takes this object's x, then becomes a child
			// so it moves with this object.
			GameObject player_obj = (GameObject) Instantiate(player[Controller.Player - 1]);
			Vector3 player_position = player_obj.transform.position;
			player_position.x = transform.position.x;
			player_obj.transform.position = player_position;
			player_obj.transform.parent = transform;
			player_obj.transform.name = "Player_Object";
			player_Object =  player_obj;
			
			
			
			
			crashed = false;
			
			
			speed = 4.0f;
			braking = false;
			braking_speed = 1.0f;
			
			bumped = false;
			
			turbo = false;
			acceleration = 1;
			
			// Levels 1 to 11 give 29 plus the level, so level 5 gives 34, and level 12 gives 50;
			// any other level keeps the previous static value.
			if ( Controller.level == 1 )  speed_top = 30;
			if ( Controller.level == 2 )  speed_top = 31;
			if ( Controller.level == 3 )  speed_top = 32;
			if ( Controller.level == 4 )  speed_top = 33;
			if ( Controller.level == 5 )  speed_top = 34;
			if ( Controller.level == 6 )  speed_top = 35;
			if ( Controller.level == 7 )  speed_top = 36;
			if ( Controller.level == 8 )  speed_top = 37;
			if ( Controller.level == 9 )  speed_top = 38;
			if ( Controller.level == 10 )  speed_top = 39;
			if ( Controller.level == 11 )  speed_top = 40;
			if ( Controller.level == 12 )  speed_top = 50;
			
			
			
			
			
		}
		
		public virtual void Update () 
		{
			if ( health < 0 ) health = 0;
			
		
			
	
			
			speed_show = speed;
			// Speed gains 6 units per second, so going from the start speed of 4 to 30 takes about
			// 4.3 s; the last frame can pass speed_top slightly.
			if ( Controller.canPlay == true && braking == false && speed < speed_top ) 
			{
				speed += 6 * Time.deltaTime; 
			}
			
			
			// Forward motion runs whenever the player hasn't crashed, including after Finish_Win
			// clears canPlay.
			if( crashed == false ) 
			{
				Vector3 forward_position = transform.position;
				forward_position.z += speed * turbo_speed * Time.deltaTime;
				transform.position = forward_position;
			}
			
			// The multiplier rises by 1 per second until it passes 1.3, about 0.3 s from 1.0, and
			// otherwise falls at the same rate to about 1.
			if ( Controller.canPlay == true && turbo == true  && Turbo_Controller.turbo_available == true ) 
			{ 
					if ( turbo_speed < 1.3f ) turbo_speed += 1 * Time.deltaTime; 
			}
			else 
			{
				if ( turbo_speed > 1 ) turbo_speed -= 1 * Time.deltaTime; 
			}
			
			if (  Controller.canPlay == true )
			{
				// Braking removes 40 units per second but stops acting once speed is 10 or below.
				if ( braking == true && speed > 10 ) speed -= 40 * Time.deltaTime; 
				if ( bumped == true ) speed = 22;
				
					
			}
			
			// With no fuel, speed drops by 80 per second down to about the start speed of 4, even
			// when canPlay is false.
			if ( Fuel_Controller.fuel == false && speed > 4 )  speed -= 80*  Time.deltaTime; 
			
			
			// Engine pitch follows speed: a speed of 16 gives pitch 1, and 30 gives 1.875.
			if ( crashed == false ) GetComponent<AudioSource>().pitch = speed / 16;
			else GetComponent<AudioSource>().pitch = 1;
			
			
			if ( crashed == false && Controller.canPlay == true )
			{
				
				Vector3 tilt_position = transform.position;
				// Tilt moves the player sideways at 30 units per second for each unit of
				// Input.acceleration.x.
				tilt_position.x += Input.acceleration.x * Time.deltaTime * 30;
				transform.position = tilt_position;
				
				
				// zRot eases toward -90 times the tilt at rate 5, and the model turns by half of
				// it: a tilt of 0.5 aims zRot at -45 and the model at 22.5 degrees.
				zRot = Mathf.Lerp(zRot, -Input.acceleration.x * 90, Time.deltaTime * 5);
				player_Object.transform.rotation = Quaternion.Euler(new Vector3(0, -zRot/2, 0));
		    }
			
			
			if ( transform.position.x > side_limit_right ) { Vector3 right_position = transform.position; right_position.x = side_limit_right; transform.position = right_position; }
			if( transform.position.x < side_limit_left ) { Vector3 left_position = transform.position; left_position.x = side_limit_left; transform.position = left_position; }
				

		}
		
		public virtual IEnumerator Finish_Win () 
		{
				// Clearing canPlay stops acceleration, steering and pickups, and finished keeps
				// ScoreTable from showing the restart table.
				Controller.canPlay = false;
				Controller.finished = true;
				
				audio.Stop();
				audio.PlayOneShot(audio_finish);
				
				yield return new WaitForSeconds(1);
				
				if (Controller.level < 12 ) Instantiate(scoretable_next);
				
				// Finishing the last level, 12, wraps progress to level 1 and shows the ending
				// table instead of the next-level one.
				if (Controller.level >= 12 ) 
				{
					Controller.level = 1;
					Instantiate(scoretable_ending);
				}
			
				
			
			
		}
		
		/// <summary>
		/// Plays the sound and shows the medium popup at once, but adds 100 times Controller.times
		/// points 0.5 s later; canPlay and crashed are checked only before the wait.
		/// </summary>
		public virtual IEnumerator Score () 
		{
			if ( Controller.canPlay == true && crashed == false ) 
			{
				audio.PlayOneShot(audio_score);
				Instantiate(score_medium);
				yield return new WaitForSeconds(0.5f);
				Controller.score += 100 * Controller.times;
			}
			
			
			
			
				
			
			
		}
		
		public virtual void PowerUp () 
		{
			if( Controller.canPlay == true && crashed == false ) 
			{ 
					
					
					audio.PlayOneShot(audio_powerup);
					// Parenting makes the effect follow the player.
					var powerKillObject = (GameObject) Instantiate(effect_powerup);
					powerKillObject.transform.position = transform.position;
					powerKillObject.transform.parent = transform;
					
				
			}
			
		}
		
		public virtual void MonsterKill () 
		{
			if ( Controller.canPlay == true && crashed == false) 
			{
					
					audio.PlayOneShot(audio_monsterkill);
					var monsterKillObject = (GameObject) Instantiate(effect_monsterkill);
					monsterKillObject.transform.position = transform.position;
					monsterKillObject.transform.parent = transform;
					
				
			}
			
		}
		
		
		public virtual void Health () 
		{
			if( Controller.canPlay == true && crashed == false ) 
			{ 
				// Refills health to the full 10, using the power-up sound and effect.
				health = 10;
				
					audio.PlayOneShot(audio_powerup);
					var healthObject = (GameObject) Instantiate(effect_powerup);
					healthObject.transform.position = transform.position;
					healthObject.transform.parent = transform;
					
				
			}
			
		}
		
			
		public virtual void Lives () 
		{
			if ( Controller.canPlay == true && crashed == false  ) 
			{ 
				// Adds one life with no upper limit, using the power-up sound and effect.
				Controller.lives += 1;
					
					audio.PlayOneShot(audio_powerup);
					var liveObject = (GameObject) Instantiate(effect_powerup);
					liveObject.transform.position = transform.position;
					liveObject.transform.parent = transform;
		
			}
			
		}
		
		
		
		public virtual void Accelerate () 
		{
			// touch changes only while playing and not crashed, so a release during a crash leaves
			// it set.
			if ( Controller.canPlay == true && crashed == false ) touch = true;
		}
		
		public virtual void NotAccelerate () 
		{
			if ( Controller.canPlay == true && crashed == false ) touch = false;
		}
		
		public virtual IEnumerator Crash () 
		{
			// Only canPlay is checked; because the crash clears it, a second Crash before Restart
			// does nothing.
			if ( Controller.canPlay == true ) 
			{
		
					health = 0;
					audio.Stop();
					// With speed 0 and crashed true, Update stops forward motion and steering.
					speed = 0;
					
					// The crash effect stays at the crash spot in world space, while the big shoot
					// effect below is parented and follows the player.
					var effectObject = (GameObject) Instantiate(effect_crash);
					effectObject.transform.position = transform.position;
					
					Controller.canPlay = false;
					crashed = true;
					
					audio.PlayOneShot(audio_crash);
					
					GameObject shooteffect_big = (GameObject) Instantiate(shoot_effect_big);
					shooteffect_big.transform.position = transform.position;
					shooteffect_big.transform.parent = transform;
					
					yield return new WaitForSeconds(1);
					
						
					// ScoreTable waits another second, so the restart table appears about 2 s
					// after the crash.
					StartCoroutine( ScoreTable() );
				

			}
		}
		
		/// <summary>
		/// Costs a life and resumes play with full health; speed stays at the 0 set by Crash and
		/// builds up again in Update.
		/// </summary>
		public virtual void Restart () 
		{
			Controller.lives -= 1;
			health = 10;
			audio.Play();
			Controller.canPlay = true;
			crashed = false;
			
		}
		
		
		
		
		public virtual IEnumerator ScoreTable () 
		{
			
			yield return new WaitForSeconds(1);
			
			// Finish_Win sets Controller.finished, so after a finish only its own score table
			// appears.
			if ( Controller.finished == false ) Instantiate(scoretable_restart);
			
		}

}

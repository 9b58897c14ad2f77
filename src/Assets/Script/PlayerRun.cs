/*
 * Moves the player each frame and handles its jump. A touch or click starts a jump, the player is
 * pushed along x at a fixed rate, and during a jump its height is eased toward a marker transform.
 * Jump state lives in static fields that other scripts can read, and each step waits on static
 * flags from GameController and ColliderDown.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerRun
	: MonoBehaviour
{
	public static bool isJump;
	
	public static int oneClick = 1;
	
	public Transform ColliderDownTr;
	
	public static bool canTouch = true;
	
	public float smothY = 0.2f;
	
	public static float Movx;
	
	public Vector2 Vel;
	
	public Transform SantaPlayer;
	
	public Transform ColDieTr;
	
	public AudioClip SoundHop;
	
	public static AudioSource trickAudio;

	// Use this for initialization
	public virtual void  Start()
	{
		// Static fields keep their values across scene loads, so Start resets them here; the audio
		// source is added at runtime and kept in a static field.
		trickAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		trickAudio.volume = 0.2f;
		isJump = false;
		oneClick = 1;
		Movx = 1.5f;
	}

	public virtual IEnumerator setstart()
	{
		yield return new WaitForSeconds(5);
		PlayerRun.canTouch = true;
		SantaPlayer.animation.Play("Run");
	}
	
	public virtual void  Update()
	{
		// touchCount stays above zero on every frame a finger is down, so the isJump and oneClick
		// checks below stop a held touch from restarting the jump.
		if (Input.touchCount > 0 || Input.GetMouseButtonDown(0)){
			
				if(GameController.AriveHome == false && ColliderDown.isDown == false  && GameController.IsPause == false){
					
					if (isJump == false  && oneClick == 1) {
					
						isJump = true;				
						
						oneClick = 2;
						
						// A kinematic body is no longer moved by physics, so during the jump only
						// GoJump sets its height.
						SantaPlayer.rigidbody.isKinematic = true;
						
						SantaPlayer.animation.Play("SantaJump");
						if(AllGameController.muteOn == false) trickAudio.PlayOneShot(SoundHop);
					}
				}
		}
		
		if (GameController.TimeTheEnd == false  && GameController.IsPause == false
			&& GameController.IsGameOver == false && GameController.IsGameSucsec == false) {
			
                    // With Movx at 1.5 this moves 1.5 * 1.2 * 30 = 54 units per second along the
                    // player's local x.
                    SantaPlayer.Translate(Movx * 1.2f * 30 * Time.deltaTime, 0, 0);
			
			if(isJump == true && ColliderDown.isDown == false){
					GoJump();
			}
		}
		
		Vector3 pos = SantaPlayer.position;
		pos.z = Mathf.Clamp(SantaPlayer.position.z,1,1);
		SantaPlayer.position = pos;
	}
	
	public virtual void  GoJump()
	{
		Vector3 pos = SantaPlayer.position;
		// SmoothDamp keeps its running velocity in Vel.y from frame to frame and nears the target
		// height over about smothY seconds.
		pos.y = Mathf.SmoothDamp(SantaPlayer.position.y, ColliderDownTr.position.y, ref Vel.y, smothY);
		SantaPlayer.position = pos;
	}
	
	public static GameObject PickObject(Vector2 screenPos)
	{
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		RaycastHit hit = new RaycastHit();
		
		if (Physics.Raycast (ray, out hit))
			return hit.collider.gameObject;
		else
			return null;
	}
}

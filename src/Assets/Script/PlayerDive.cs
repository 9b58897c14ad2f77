/*
 * Drives the flying player through three phases that share static flags with other scripts. First,
 * touch drags move it vertically during play. After GameController.AriveHome it flies forward and
 * starts setPlayer once; that coroutine hides Fire, opens playerUm and, two seconds later, sets
 * checkIt. While checkIt is set and isRuner is not, Update eases the player down toward y = -7.
 * Touching a "LastWay" trigger sets isRuner, which switches it to the running pose and moves it
 * along local z. TextureDivMove reads checkIt and isRuner to decide when its background scrolls.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerDive : MonoBehaviour
{
	[System.NonSerialized]
	public static  float FPos;

	[System.NonSerialized]
	public static  float LPos;

	[System.NonSerialized]
	public static  float SPos;

	public Transform SantaHead;

	private Transform thisTransform;

	public Vector2 Vel;

	public float smoothY;

	public float veloY;

	public Transform santaMes;

	public Transform playerUm;

	[System.NonSerialized]
	public static  bool canTrack = true;

	[System.NonSerialized]
	public static  bool checkIt;

	[System.NonSerialized]
	public static  bool isRuner;

	public Transform Fire;

	public float speed;

	[System.NonSerialized]
	public static  bool inLeft;

	[System.NonSerialized]
	public static  bool inRight;

	private float lastMousePosition;

	private float mouseDelta;

	private bool isSetPlayer;

	public PlayerDive()
	{
		smoothY = 1f;
		speed = 0.01f;
	}

	public virtual void Start()
	{
		// Static fields outlive a scene load, so Start resets these flags for each new run.
		canTrack = true;
		isRuner = false;
		checkIt = false;
		thisTransform = transform;
		thisTransform.animation.Play("Hovering_Jetpack");
	}

	/// <summary>
	/// Clearing all three Fire scale axes hides the flame. Setting playerUm's scale to 0.1 shows
	/// the umbrella. checkIt is set only after the two-second wait, so the descent branch in Update
	/// starts later.
	/// </summary>
	public virtual IEnumerator setPlayer()
	{
		thisTransform.animation.Stop();
		Vector3 fireScale = Fire.localScale;
		fireScale.x = 0;
		Fire.localScale = fireScale;
		fireScale = Fire.localScale;
		fireScale.y = 0;
		Fire.localScale = fireScale;
		fireScale = Fire.localScale;
		fireScale.z = 0;
		Fire.localScale = fireScale;
		playerUm.GetChild(0).animation.Play("PlayerUm");
		Vector3 angles = thisTransform.eulerAngles;
		angles.y = 100;
		thisTransform.eulerAngles = angles;
		angles = thisTransform.eulerAngles;
		angles.z = 0;
		thisTransform.eulerAngles = angles;
		angles = thisTransform.eulerAngles;
		angles.x = 0;
		thisTransform.eulerAngles = angles;
		Vector3 umScale = playerUm.localScale;
		umScale.x = 0.1f;
		playerUm.localScale = umScale;
		umScale = playerUm.localScale;
		umScale.y = 0.1f;
		playerUm.localScale = umScale;
		umScale = playerUm.localScale;
		umScale.z = 0.1f;
		playerUm.localScale = umScale;
		santaMes.animation.Play("beer2");
		yield return new WaitForSeconds(2);
		playerUm.GetChild(0).animation.Play("Um1");
		checkIt = true;
	}

	public virtual void Update()
	{
		if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec)
		{
			if (Input.touchCount > 0)
			{
				// Dragging the finger vertically moves the player along its local x axis at half
				// of speed. With speed 0.01, a 20-pixel drag moves 0.1 units. y is clamped first,
				// and again at the end of Update.
				if (Input.GetTouch(0).phase == TouchPhase.Moved && !GameController.AriveHome && canTrack)
				{
					Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
					float clampY = Mathf.Clamp(transform.position.y, -13, 13);
					var position1 = transform.position;
					position1.y = clampY;
					transform.position = position1;
					transform.Translate(deltaPos.y * speed / 2, 0, 0);
					MoveMent();
				}
			}
			// This branch runs every frame until checkIt turns true. isSetPlayer makes sure the
			// coroutine starts only once.
			if (GameController.AriveHome == true && !checkIt)
			{
				// -0.7 × 30 gives 21 units per second along local x, scaled by frame time.
				thisTransform.Translate(-0.7f * 30 * Time.deltaTime, 0, 0);
				if (!isSetPlayer)
				{
					isSetPlayer = true;
					StartCoroutine(setPlayer());
				}
			}
			else if (checkIt == true && !isRuner)
			{
				thisTransform.Translate(-0.7f * 30 * Time.deltaTime, 0, 0);
				var headAngles = SantaHead.eulerAngles;
				headAngles.x = -30;
				SantaHead.eulerAngles = headAngles;
				// veloY carries the SmoothDamp velocity between frames. A smoothing time of 1
				// makes y settle toward -7 over about a second.
				float posY = Mathf.SmoothDamp(thisTransform.position.y, -7, ref veloY, 1);
				var position2 = thisTransform.position;
				position2.y = posY;
				thisTransform.position = position2;
			}
			if (isRuner == true)
			{
				thisTransform.Translate(0, 0, -0.1f * 30 * Time.deltaTime);
			}

			// Final limits: y stays within ±13, and clamping z to the range 0..0 always sets it to
			// 0.
			float clampY1 = Mathf.Clamp(thisTransform.position.y, -13, 13);
			var position3 = thisTransform.position;
			position3.y = clampY1;
			thisTransform.position = position3;
			float clampZ = Mathf.Clamp(thisTransform.position.z, 0, 0);
			var position4 = thisTransform.position;
			position4.z = clampZ;
			thisTransform.position = position4;
		}
	}

	public virtual void MoveMent()
	{
		// lastMousePosition starts at 0, so the first call treats the touch's full screen y as the
		// delta. The delta is rounded before its sign is checked, so moves under half a pixel
		// change neither flag nor the head.
		mouseDelta = Input.GetTouch(0).position.y - lastMousePosition;
		lastMousePosition = Input.GetTouch(0).position.y;
		if (!(Mathf.Round(mouseDelta) <= 0))
		{
			inRight = true;
			inLeft = false;
			// The head tilt is skipped while the bell is active, but inRight and inLeft are still
			// updated.
			if (!GameController.BellActive)
			{
				Vector3 headAngles = SantaHead.eulerAngles;
				headAngles.x = 30;
				SantaHead.eulerAngles = headAngles;
			}
		}
		else
		{
			if (!(Mathf.Round(mouseDelta) >= 0))
			{
				inLeft = true;
				inRight = false;
				if (!GameController.BellActive)
				{
					Vector3 headAngles = SantaHead.eulerAngles;
					headAngles.x = -30;
					SantaHead.eulerAngles = headAngles;
				}
			}
		}
	}

	public virtual void gogo(Vector2 pos)
	{
		// Eases y toward pos.y. Vel.y stores the SmoothDamp velocity and smoothY sets the
		// smoothing time, which defaults to 1.
		float posy = Mathf.SmoothDamp(thisTransform.position.y, pos.y, ref Vel.y, smoothY);
		var position = thisTransform.position;
		position.y = posy;
		thisTransform.position = position;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		// Setting isRuner ends the descent branch in Update and turns on the forward z movement.
		// Scaling playerUm to zero hides the umbrella before the Run animation starts.
		if (col.gameObject.tag == "LastWay")
		{
			santaMes.animation.Stop();
			isRuner = true;
			Vector3 umScale = playerUm.localScale;
			umScale.x = 0;
			playerUm.localScale = umScale;
			umScale = playerUm.localScale;
			umScale.y = 0;
			playerUm.localScale = umScale;
			umScale = playerUm.localScale;
			umScale.z = 0;
			playerUm.localScale = umScale;
			Vector3 angles = thisTransform.eulerAngles;
			angles.x = 90;
			thisTransform.eulerAngles = angles;
			angles = thisTransform.eulerAngles;
			angles.y = 270;
			thisTransform.eulerAngles = angles;
			thisTransform.animation.Play("Run");
		}
	}
}

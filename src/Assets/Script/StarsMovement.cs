/*
 * Moves this object along x at the shared gift speed while play is active, and destroys it once it
 * passes x -18.
 */
using UnityEngine;



[System.Serializable]
public class StarsMovement : MonoBehaviour
{
	public float speed;

	void Update () {


		if(!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec)
		{
			transform.Translate(GameController.GlobleGiftMovementSpeed* Time.deltaTime,0,0);

			if(transform.position.x < -18 )
				Destroy(this.gameObject);
		}

	}
}

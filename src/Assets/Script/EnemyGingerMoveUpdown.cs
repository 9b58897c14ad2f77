/*
 * Moves an enemy along x at the shared enemy speed while bobbing it vertically, and destroys it
 * once x passes -25. All movement stops while any of the end, pause, game-over or success flags is
 * set.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyGingerMoveUpdown : MonoBehaviour
{
    public Vector3 initPos;
    public float UpDownSpeed;
    public float yPos;

    public virtual void Awake()
    {
        // Integer Random.Range(3, 8) gives 3 to 7 as the bob height. Of initPos, only the x value
        // is used later, as the bob's base y.
        this.yPos = UnityEngine.Random.Range(3, 8);
        this.UpDownSpeed = UnityEngine.Random.Range(0.3f, 0.7f);
        this.initPos = new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0f);
    }

    public virtual void Update()
    {
        if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec)
        {
            if (this.transform.position.x < -25f)
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
            this.transform.Translate(GameController.GlobleEnemyMovementSpeed * Time.deltaTime, 0f, 0f);
            float newY = this.initPos.x + Mathf.PingPong(Time.time * this.UpDownSpeed, this.yPos);
            Vector3 position = this.transform.position;
            position.y = newY;
            this.transform.position = position;
        }
    }
}

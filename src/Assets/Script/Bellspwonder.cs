/*
 * Bobs the object up and down and periodically spawns Enemy1 after a delay. This runs only while
 * the game is running, spawners are on, no bell is active, and timePluse is at least 10 below
 * timeTheEnd.
 */
using System;
using UnityEngine;

[Serializable]
public class Bellspwonder : MonoBehaviour
{
    public float Spawn;
    public GameObject Enemy1;
    public Vector3 initPos;
    public float lastShot;
    public float speed;
    public int wait;
    public float yPos;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec && GameController.timePluse <= (GameController.timeTheEnd - 10f))
        {
            // The y value ping-pongs between initPos.x and initPos.x + yPos, so initPos.x serves
            // as the base height.
            float newY = this.initPos.x + Mathf.PingPong(Time.time * this.speed, this.yPos);
            Vector3 position = this.transform.position;
            position.y = newY;
            this.transform.position = position;
            if (GameController.spwners)
            {
                if (Time.time > (this.lastShot + this.Spawn) && !GameController.BellActive)
                {
                    base.StartCoroutine(this.Tofire());
                }
            }
        }
    }

    public virtual System.Collections.IEnumerator Tofire()
    {
        // lastShot is stamped before the wait, so Update starts no second coroutine in the
        // meantime. After the wait, the spawn goes ahead without rechecking the game flags.
        this.lastShot = Time.time;
        yield return new WaitForSeconds(this.wait);
        UnityEngine.Object.Instantiate(this.Enemy1, this.transform.position, this.transform.rotation);
    }
}

/*
 * Spins a gift about its y axis and destroys it past x = -30. Update refreshes the unit direction
 * to the player each running frame. OnTriggerStay moves the gift along that stored direction while
 * it is inside a "shiel" collider and UseMag is on.
 */
using System;
using UnityEngine;

[Serializable]
public class GIftRotationMovement : MonoBehaviour
{
    public Vector3 dir;
    public bool megnent;
    public GameObject Player;
    private float speedDir;
    [NonSerialized]
    public static float tim;

    /// <summary>
    /// The pull is 20 units per second in mode 1 and 25 in the other modes, and bellpower doubles
    /// it.
    /// </summary>
    public virtual void Start()
    {
        if (GameController.SantaMode == 1)
        {
            this.speedDir = 20f;
        }
        else
        {
            this.speedDir = 25f;
        }
    }

    public virtual void mytime()
    {
        tim -= 1f * Time.deltaTime;
    }

    public virtual void Update()
    {
        if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec)
        {
            GameObject player;
            // Mode 1 looks the player up by name and the other modes by tag, repeated every frame.
            if (GameController.SantaMode == 1)
            {
                player = GameObject.Find("Player");
            }
            else
            {
                player = GameObject.FindWithTag("Player");
            }
            this.dir = player.transform.position - this.transform.position;
            this.dir = this.dir.normalized;
            if (GameController.UseMag)
            {
                // tim is static, so while the magnet is on, every live gift subtracts its own
                // deltaTime from the one shared counter.
                tim -= 1f * Time.deltaTime;
            }
            this.transform.Rotate(0f, GameController.GlobleGiftRotationSpeed * Time.deltaTime, 0f);
            if (this.transform.position.x < -30f)
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }

    public virtual void OnTriggerStay(Collider col)
    {
        if ((col.gameObject.tag == "shiel") && GameController.UseMag)
        {
            if (GameController.bellpower)
            {
                this.transform.Translate(this.dir * this.speedDir * 2f * Time.deltaTime, Space.World);
            }
            else
            {
                this.transform.Translate(this.dir * this.speedDir * Time.deltaTime, Space.World);
            }
        }
    }
}

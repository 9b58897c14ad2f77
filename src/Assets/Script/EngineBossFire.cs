/*
 * Slides the object's local x back and forth between 0 and 1 at BGspeed, with local y and z held
 * at 0.
 */
using System;
using UnityEngine;

[Serializable]
public class EngineBossFire : MonoBehaviour
{
    public float BGspeed;
    private float offsetX;

    public virtual void Update()
    {
        this.offsetX = Mathf.PingPong(Time.time * this.BGspeed, 1f);
        this.transform.localPosition = new Vector3(this.offsetX, 0f, 0f);
    }
}

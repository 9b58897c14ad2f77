/*
 * Shares the story index countState and the play counter countPlayTime across scenes as statics.
 */
using System;
using UnityEngine;

[Serializable]
public class controllerVar : MonoBehaviour
{
[NonSerialized]
public static int countState;
[NonSerialized]
public static int countPlayTime;
public virtual void Start () {
}
}

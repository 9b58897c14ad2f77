/*
 * Holds static tuning values and a mute flag shared across scenes; timeForPlay starts at 100, and
 * the home and reload scripts set it back to 100.
 */
using System;
using UnityEngine;

[Serializable]
public class AllGameController : MonoBehaviour
{
	[NonSerialized]
	public static float M_SpeedGift1;
	[NonSerialized]
	public static float M_GiftMoment;
	[NonSerialized]
	public static float M_EnemyMoment;
	[NonSerialized]
	public static float M_GiftCount;
	[NonSerialized]
	public static float M_BGSpeed;
	[NonSerialized]
	public static float M_GiftRatation;
	[NonSerialized]
	public static bool muteOn;
	[NonSerialized]
	public static float timeForPlay = 100;
}

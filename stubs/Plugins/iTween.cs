// Stand-in for the iTween plug-in's iTweenEvent: a named tween on an object, counted when played.
using System;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
	public string tweenName;
	public int played;

	public static iTweenEvent GetEvent(GameObject obj, string name)
	{
		foreach (Component c in obj.components)
			if (c is iTweenEvent && ((iTweenEvent)c).tweenName == name)
				return (iTweenEvent)c;
		throw new ArgumentException("No iTweenEvent named " + name);
	}

	public void Play()
	{
		played++;
	}
}

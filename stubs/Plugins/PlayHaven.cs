// Stand-in for the PlayHaven ad service: shows no ad; it only counts what it was asked for.
using UnityEngine;

public class PlayHavenManager
{
	static PlayHavenManager manager;
	public int notifications;

	public static PlayHavenManager instance { get { return manager ?? (manager = new PlayHavenManager()); } }

	public void OpenNotification()
	{
		notifications++;
	}
}

public class PlayHavenContentRequester : MonoBehaviour
{
	public int requests;

	public void Request()
	{
		requests++;
	}
}

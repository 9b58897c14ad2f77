/*
 * Button handlers that switch scenes by build index: PauseGoFly loads scene 2 after logging, and
 * LoadSanatRun loads scene 3. Restart only writes log messages.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonController : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void PauseGoFly()
	{
		Debug.Log("GOGOGOOG");
		Application.LoadLevel(2);
	}

	public virtual void LoadSanatRun()
	{
		Application.LoadLevel(3);
	}

	public virtual void Restart()
	{
		print("fdsf");
		Debug.Log("Restarting...");
	}
}

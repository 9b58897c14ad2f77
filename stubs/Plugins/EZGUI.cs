// Stand-in for the EZ GUI plug-in: a panel is brought in (shown) or dismissed (hidden); a toggle
// button keeps its state.
using UnityEngine;

public class UIPanelBase : MonoBehaviour
{
	public bool shown;

	/// <summary>
	/// Only sets the flag, at once. EZ GUI's panel plays a bring-in transition.
	/// </summary>
	public void BringIn()
	{
		shown = true;
	}

	public void Dismiss()
	{
		shown = false;
	}
}

public class UIPanel : UIPanelBase
{
}

public class UIStateToggleBtn : MonoBehaviour
{
	public int state;

	public void SetToggleState(int s)
	{
		state = s;
	}
}

using UnityEngine;



/// <summary>
/// The base holds data only, and its Update is virtual so subclasses can override it.
/// </summary>
[System.Serializable]
public class WayStatuse : MonoBehaviour
{
	public int isTogether=0;

	public bool IsHead=false;



	public Texture[] TextureSet;

	public int i=0;



	public void Start ()
	{
	

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{

	}
}

/*
 * Spins this object about its z axis at speed degrees per second.
 */
using UnityEngine;

public class heartfxrotation : MonoBehaviour {
	public int     speed       =  0     ;
	
	public void  Update (){
		transform.Rotate( 0 , 0 , speed * Time.deltaTime );
	}
	
}

// Stand-in for the SmoothMoves bone-animation plug-in: keeps the animation asked to play.
using UnityEngine;

namespace SmoothMoves
{
	public class BoneAnimation : MonoBehaviour
	{
		public string playing;

		public void Play(string animationName)
		{
			playing = animationName;
		}
	}
}

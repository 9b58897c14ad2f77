/*
 * Keeps the music and player audio in step with the saved mute flag in AllGameController.muteOn,
 * and flips both sources and the flag when the toggle button calls MuteOn.
 */
using UnityEngine;

public class MuteSctiptOn : MonoBehaviour
{

    GameObject gameController;
    GameObject Player;
    // Use this for initialization

    void Start()
    {
        gameController = GameObject.Find("GameController");
        // GameController sets SantaMode during its Awake, which Unity runs before any Start in the
        // loaded scene, so the player object is picked by the current mode.
        if (GameController.SantaMode == 1)
        {
            Player = GameObject.Find("ColliderSanataUp");
        }
        else
            Player = GameObject.Find("Player");

        if (AllGameController.muteOn == true)
        {
            gameController.GetComponent<AudioSource>().mute = true;

            Player.GetComponent<AudioSource>().mute = true;
            GetComponent<UIStateToggleBtn>().SetToggleState(1);
        }
        else
        {
            // In SantaMode 3 the player source is left as it is when sound is on.
            if (GameController.SantaMode!=3)
            Player.GetComponent<AudioSource>().mute = false;
            gameController.GetComponent<AudioSource>().mute = false;
            GetComponent<UIStateToggleBtn>().SetToggleState(0);
        }
    }
    /// <summary>
    /// Inverts each source and the saved flag separately rather than setting all of them from one
    /// value.
    /// </summary>
    public void MuteOn()
    {
        if (gameController.GetComponent<AudioSource>().mute == true)
        {
            gameController.GetComponent<AudioSource>().mute = false;
        }
        else
        {
            gameController.GetComponent<AudioSource>().mute = true;
        }
        if (Player.GetComponent<AudioSource>().mute == true)
        {
            Player.GetComponent<AudioSource>().mute = false;
        }
        else
        {
            Player.GetComponent<AudioSource>().mute = true;
        }
        if (AllGameController.muteOn != true)
        {
            AllGameController.muteOn = true;
        }
        else
            AllGameController.muteOn = false;
    }

}

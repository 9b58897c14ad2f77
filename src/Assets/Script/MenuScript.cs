/*
 * Runs the main menu. On start it fills the score labels from the saved ScoreList, sets level and
 * mode to 1, and after 1.5 seconds loops the title animation. Button handlers open and close the
 * panels, start the story through scene 4, and open outside pages. A pager steps through the
 * tutorial pictures.
 */
using System;
using System.Collections;
using UnityEngine;
using SmoothMoves;

[Serializable]
public class MenuScript : MonoBehaviour
{
public BoneAnimation titleAnim;
public exSprite tutoTitle;
public Texture2D[] tutoTitlePictures;
public exSpriteFont[] scoreTextSprite;
public exSprite tutoSprite;
public Texture2D[] tutoPictures;
public UIPanel panelCredit;
public UIPanel panelScore;
public UIPanel panelTutorial;
public GameObject playhaveMoreGame;
private int tutoState;

public virtual void Awake ()
{
	}

public virtual IEnumerator Start ()
{
	if(PlayerPrefs.HasKey("ScoreList"))
	{
		// The loop runs over the stored array's length, so scoreTextSprite needs at least that
		// many labels.
		int[] arrSc = new int[5];
		arrSc = PlayerPrefsX.GetIntArray("ScoreList");
		for(int i=0; i<arrSc.Length ; i++)
			{
				scoreTextSprite[i].text = (i+1) + ". " + arrSc[i];
				}
		}
	GameController.LevelSanta = 1;
		GameController.SantaMode = 1;
	yield return new WaitForSeconds(1.5f);
	titleAnim.Play("LoopAnimation");
	}
public virtual void GoMoreGame()
{
 PlayHavenManager.instance.OpenNotification();
 playhaveMoreGame.GetComponent<PlayHavenContentRequester>().Request();
	}
public virtual void cmdPlay()
{
			Loading.sceneName = "Story";
			Application.LoadLevel (4);
		}
public virtual void cmdCredit()
{
panelCredit.BringIn();
	}
public virtual void cmdGameCenter()
{
panelScore.BringIn();
	}
public virtual void cmdBackFromCredit()
{
panelCredit.Dismiss();
	}
public virtual void cmdBackFromScore()
{
panelScore.Dismiss();
	}
public virtual void cmdTutorial()
{
panelTutorial.BringIn();
	}
public virtual void applyTitle(int values)
{
	// Next calls this before incrementing and Prev after decrementing, so Prev passes 1 to land on
	// the same title. For example, page 4 gets stage 1 either way: 3 < 6 from Next, 4 < 7 from
	// Prev.
	if(tutoState < 3 + values)tutoTitle.renderer.material.mainTexture = tutoTitlePictures[0];
	else if(tutoState < 6 + values)tutoTitle.renderer.material.mainTexture = tutoTitlePictures[1];
	else tutoTitle.renderer.material.mainTexture = tutoTitlePictures[2];
	}

public virtual void cmdNextTutorial()
{
	applyTitle(0);
	// Pages run from 0 to 7. Pressing Next on page 7 resets to page 0 and the first title, then
	// closes the panel.
	if(tutoState < 7)
	{
		tutoState += 1;
		tutoSprite.renderer.material.mainTexture = tutoPictures[tutoState];
		}
	else
	{
		tutoState = 0;
		tutoSprite.renderer.material.mainTexture = tutoPictures[tutoState];
		tutoTitle.renderer.material.mainTexture = tutoTitlePictures[0];
		panelTutorial.Dismiss();
		}
	}

public virtual void cmdPrevTutorial()
{
	// On page 0, Back only closes the panel, and applyTitle still runs with tutoState 0.
	if(tutoState > 0)
	{
		tutoState -= 1;
		tutoSprite.renderer.material.mainTexture = tutoPictures[tutoState];
		}
	else
	{
		panelTutorial.Dismiss();
		}
	applyTitle(1);
	}

public virtual void cmdRate()
{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegamedev.santaadventure");
}

public virtual void cmdFacebook()
{
Application.OpenURL("https://www.facebook.com/examplegamedev");
	}
}

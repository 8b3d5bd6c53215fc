/*
 * Drives one tile of a scrolling board. Pressing a dark tile scores, animates it and, in some
 * modes, scrolls the parent container down a row. Pressing a white tile loses the round. Update
 * ends the game when an unpressed dark tile falls off screen, wins it when the end tile drops, and
 * destroys tiles below view.
 */
using UnityEngine;

public class TilePressedScript : MonoBehaviour {

	public int tileID;
	public bool isWhite;
	public bool isNeutral;
	public bool isEnd;

	/// <summary>
	/// Set once a tile has scored or triggered game over, so later clicks and frame checks act only
	/// once.
	/// </summary>
	private bool pressed;

	private Transform cont;
	private StageScript theStage;
	private Transform tombolWrong;

	private Animator anim;

	void Start() {
		cont = transform.parent;
		theStage = FindObjectOfType<StageScript> ();
		tombolWrong = theStage.buttonWrong;
		
		if (!isWhite) {
			anim = GetComponent<Animator> ();

		}
		if (isEnd)
		{
			if (theStage.score > 60)
			{
				GlobalScript.Instance.setTimer(theStage.timer);
				LeanTween.move(cont.gameObject, new Vector2(cont.position.x,cont.position.y-2.5f), 0.15f).setEase(LeanTweenType.easeOutSine);
				theStage.generateTopRowOfTile();
			}
		}
	}


	void OnMouseDown()
	{
        Debug.Log(Input.mousePosition.y);
        // Ignores clicks in the bottom 100 pixels of the screen, since mouse y counts up from the
        // bottom edge.
        if (Input.mousePosition.y >= 0 && Input.mousePosition.y <= 100)
        {
            return;
        }

		if (isNeutral || pressed) return;
		if (transform.position.y>0 && theStage.gameType == 1) return;

		if (isWhite) {
			GlobalScript.Instance.setTimer(0);
			theStage.isLostLevel = true;
			GlobalScript.Instance.setGameOverPos(transform.position);
			ShowGameOver();
		} else {

			if (theStage.startGame==false) theStage.startGame = true;

			// This unbraced if guards only the scale tween; the mode check below runs either way.
			if(GlobalScript.Instance.tileAnimation)

			LeanTween.scale(gameObject,new Vector2(0.7f,0.7f),0.1f).setEase(LeanTweenType.easeOutSine).setOnComplete(bounceBack);
			if (theStage.gameType ==1 || theStage.gameType==3 || theStage.gameType==4 || theStage.gameType==5)
			{
				LeanTween.move(cont.gameObject, new Vector2(cont.position.x,cont.position.y-2.5f), 0.15f).setEase(LeanTweenType.easeOutSine);
				theStage.generateTopRowOfTile();
			}
			theStage.addScore();
			
			if (theStage.gameType==5)
			{
				// Runs after addScore, so a score of 50 or 100 grants 10 more seconds.
				if (theStage.score%50==0)
				{
					theStage.addTimerCustom(10); //timer addition in MODE5
				}
			}

            if(anim!=null) anim.SetTrigger("Pressed");

			pressed = true;
		}

	}


	void bounceBack () {
		LeanTween.scale(gameObject,new Vector2(1f,1f),0.2f).setEase(LeanTweenType.easeInSine);
	}

	void DeleteMe() {
		if (gameObject!=null) Destroy (gameObject);
	}

	void ShowGameOver() {

		GlobalScript.Instance.hideFlurryBanner ();

		Instantiate (GlobalScript.Instance.gameOverInterfacePrefab);
		
		// Places a copy of the stage's buttonWrong at the position saved by setGameOverPos, which
		// each caller sets first.
		Transform newBtn = Instantiate (tombolWrong);
		newBtn.transform.parent = theStage.tombolContainer.transform;
		newBtn.position = GlobalScript.Instance.getGameOverPos ();
		
		SoundEffectsHelper.Instance.MakeErrorSound ();
	}
		
	// Update is called once per frame
	void Update () {

		//GOES OUT SCREEN CHECK
		if (!isWhite && !isEnd) {
			if (transform.position.y<-5.5f && !pressed){
				pressed = true;
				GlobalScript.Instance.setGameOverPos(transform.position);
				ShowGameOver();
				// Moves the container by -(y+3.75), so the tile ends at y -3.75, above the -6
				// delete line; from -5.6 it rises 1.85.
				LeanTween.move(cont.gameObject, new Vector2(cont.position.x,cont.position.y-transform.position.y-3.75f), 0.2f).setEase(LeanTweenType.easeOutSine);

			} 
		}

		//END GAME CHECK
		if (isEnd && !pressed) {
			// An end tile dropping this far counts as a won level.
			if (transform.position.y<-3.0f){
				pressed = true;
				theStage.isLostLevel = false;
				SoundEffectsHelper.Instance.MakePianoSound ("7");

				Instantiate (GlobalScript.Instance.gameOverInterfacePrefab);
			} 
		}
		
		if (transform.position.y<-6f) DeleteMe ();

	}
}

/*
 * Plays a piano sound when a flagged menu button is pressed and, on release, hands retry or exit
 * to the game-end screen.
 */
using UnityEngine;

public class buttonsScript : MonoBehaviour {

	public bool isResume, isRetry, isBackToMenu, isLeadBolt;

	// Use this for initialization
	void Start () {
		
	}

	void OnMouseDown() {
        if (isRetry) SoundEffectsHelper.Instance.MakePianoSound("1");
        if(isBackToMenu) SoundEffectsHelper.Instance.MakePianoSound("7"); 
        if(isLeadBolt) SoundEffectsHelper.Instance.MakePianoSound("4"); 
	}

	/// <summary>
	/// Release actions go to a GameEndScript on the parent, when one is present.
	/// </summary>
	void OnMouseUp() {
		if (isRetry && transform.parent.GetComponent<GameEndScript>()!=null)
			transform.parent.GetComponent<GameEndScript> ().retryButtonClicked();

		if (isBackToMenu && transform.parent.GetComponent<GameEndScript>()!=null)
			transform.parent.GetComponent<GameEndScript> ().exitButtonClicked();
	}
	
}

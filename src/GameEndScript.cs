/*
 * Button handlers: retry reloads the current level; exit loads Menu.
 */
using UnityEngine;

public class GameEndScript : MonoBehaviour {

	public void retryButtonClicked() { Application.LoadLevel(Application.loadedLevelName); }

	public void exitButtonClicked() { Application.LoadLevel("Menu"); }
}

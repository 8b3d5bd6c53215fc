/*
 * Shared settings reached through a static Instance that each Awake overwrites; the game-over
 * position is kept behind a getter and setter.
 */
using UnityEngine;

public class GlobalScript : MonoBehaviour {

	public static GlobalScript Instance;
	public bool tileAnimation = true;
	public Transform gameOverInterfacePrefab;
	public float timer;

	private Vector2 gameOverPos;

	void Awake() { Instance = this; }

	public void setTimer(float time) { timer = time; }

	public void setGameOverPos(Vector2 pos) { gameOverPos = pos; }

	public Vector2 getGameOverPos() { return gameOverPos; }

	public void hideFlurryBanner() { FlurryBanner.Hide(); }
}

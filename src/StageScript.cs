/*
 * Runs the board: Start lays four rows, and each later generateTopRowOfTile call stacks one more
 * 2.5 units higher in tombolContainer. Update moves the timer after startGame until a game-over
 * box exists.
 */
using UnityEngine;

public class StageScript : MonoBehaviour {

	public int gameType, score;
	public float timer;
	public bool startGame, isLostLevel;
	public Transform buttonWrong, whiteTile, darkTile, endTile;
	public GameObject tombolContainer;

	/// <summary>
	/// So the first row lands at -3.75.
	/// </summary>
	private float topRowY = -6.25f;

	void Start() {
		if (gameType == 5) timer = 10;
		for (int i = 0; i < 4; i++) generateTopRowOfTile();
	}

	void Update() {
		if (!startGame || FindObjectOfType<GameEndScript>() != null) return;
		// Mode 5 counts down from 10, opening the box at zero; others count up.
		timer += gameType == 5 ? -Time.deltaTime : Time.deltaTime;
		if (timer <= 0) Instantiate(GlobalScript.Instance.gameOverInterfacePrefab);
	}

	public void addScore() { score++; }
	public void addTimerCustom(int seconds) { timer += seconds; }

	public void generateTopRowOfTile() {
		topRowY += 2.5f;
		int dark = Random.Range(0, 4);
		// At score 60, outside mode 5, one end tile at x 0 replaces the row.
		if (score == 60 && gameType != 5) addTile(endTile, 0);
		else for (int i = 0; i < 4; i++) addTile(i == dark ? darkTile : whiteTile, i * 1.5f - 2.25f);
	}

	void addTile(Transform prefab, float x) {
		Transform tile = Instantiate(prefab);
		tile.parent = tombolContainer.transform;
		tile.localPosition = new Vector2(x, topRowY);
	}
}

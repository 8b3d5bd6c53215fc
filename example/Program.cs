/*
 * Runs the tile game in a console: builds the Game level by hand, wiring tile templates and the
 * sound and game-over helpers into a fresh StageScript. Each turn it prints score, timer and rows,
 * then replays one input line as a pixel tap or a game-over button and runs 20 frames. It stops at
 * end of input or once Menu loads.
 */
using System;
using System.Linq;
using UnityEngine;
using static UnityEngine.Application;

public static class Program {

	// Made before the level loads, so not in it.
	static Transform white = Tile(true, false), dark = Tile(false, false), end = Tile(false, true), box = Make<GameEndScript>().transform, wrong = new GameObject().transform;
	static int gameType;

	/// <summary>
	/// Every GameObject joins the level as it is made, so anything made after LoadLevel is live.
	/// </summary>
	static T Make<T>(Transform parent = null) where T : Component, new() { T component = new GameObject().AddComponent<T>(); component.transform.parent = parent; return component; }

	static Transform Tile(bool white, bool end) {
		TilePressedScript tile = Make<TilePressedScript>();
		tile.isWhite = white; tile.isEnd = tile.isNeutral = end;
		tile.gameObject.AddComponent<Animator>();
		return tile.transform;
	}

	static Program() {
		// Line maps retry, menu and leadbolt to the first, second and third buttonsScript in the
		// level, so this order must hold.
		Make<buttonsScript>(box).isRetry = true; Make<buttonsScript>(box).isBackToMenu = true; Make<buttonsScript>(box).isLeadBolt = true;
	}

	public static StageScript Build(int type) {
		LoadLevel("Game");
		Make<GlobalScript>().gameOverInterfacePrefab = box;
		SoundEffectsHelper sounds = Make<SoundEffectsHelper>();
		sounds.errorSound = new AudioClip { name = "error" };
		sounds.pianoSounds = "1234567".Select(note => new AudioClip { name = "piano" + note }).ToArray();
		StageScript stage = Make<StageScript>();
		stage.gameType = gameType = type; stage.tombolContainer = new GameObject();
		stage.whiteTile = white; stage.darkTile = dark; stage.endTile = end; stage.buttonWrong = wrong;
		Frames();
		return stage;
	}

	static void Frames() { for (int i = 0; i < 20; i++) Frame(); }

	// 128 pixels a unit, the centre at 0 0.
	static TilePressedScript At(Vector2 p) => level.OfType<TilePressedScript>().FirstOrDefault(t => Math.Abs(t.transform.position.x - p.x / 128 + 3) <= .75f && Math.Abs(t.transform.position.y - p.y / 128 + 5) <= 1.25f);

	public static bool Line(string line) {
		int b = Array.IndexOf("retry menu leadbolt".Split(), line);
		buttonsScript button = level.OfType<buttonsScript>().ElementAtOrDefault(b);
		// Anything else is read as x and y pixels; a line with a single token throws.
		if (b < 0) At(Input.mousePosition = new Vector2(float.Parse(line.Split(' ')[0]), float.Parse(line.Split(' ')[1])))?.SendMessage("OnMouseDown");
		button?.SendMessage("OnMouseDown");
		button?.SendMessage("OnMouseUp");
		// A reload empties the level, so the game is rebuilt with the mode saved by Build.
		if (level.Count == 0 && loadedLevelName != "Menu") Build(gameType);
		Frames();
		return loadedLevelName != "Menu";
	}

	public static void Main(string[] args) {
		Build(int.Parse(args[0]));
		do {
			StageScript stage = level.OfType<StageScript>().First();
			Console.WriteLine($"score {stage.score}, time {stage.timer:0.00}");
			// Rows print top down, y 1120 to 160, at the tile centres while the container sits at
			// 0.
			if (level.OfType<GameEndScript>().Any()) Console.WriteLine("game over");
			else for (int y = 1120; y > 0; y -= 320)
				Console.WriteLine(string.Concat(new[] { 96, 288, 480, 672 }.Select(x => At(new Vector2(x, y)) is { } t ? t.isEnd ? "=" : t.isWhite ? "." : "#" : " ")));
		} while (Console.ReadLine() is string line && Line(line));
	}
}

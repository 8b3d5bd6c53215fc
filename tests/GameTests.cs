/*
 * xUnit checks that drive Program.Build and Program.Line, finding tiles by colour and height and
 * tapping each by turning its world position back into the pixels At reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// Row 0 is the lowest tile of that colour.
	/// </summary>
	static TilePressedScript Tile(bool white = false, int row = 0) => Application.level.OfType<TilePressedScript>().Where(t => t.isWhite == white).OrderBy(t => t.transform.position.y).ElementAt(row);
	/// <summary>
	/// Inverts At: x -2.25 gives (-2.25 + 3) * 128 = 96.
	/// </summary>
	static void Tap(bool white = false, int row = 0) { Vector2 p = Tile(white, row).transform.position; Program.Line((p.x + 3) * 128 + " " + (p.y + 5) * 128); }
	static int Boxes() => Application.level.OfType<GameEndScript>().Count();

	[Fact]
	public void DarkAndWhiteTapsThenRetryAndMenu() {
		StageScript stage = Program.Build(3);
		Tap();
		Assert.True(stage.startGame && stage.score == 1);
		// One hit moves the container down one 2.5-unit row.
		Assert.Equal(-2.5f, stage.tombolContainer.transform.position.y, 3);
		Assert.NotNull(Tile(false, 3));
		Tap(true);
		Assert.True(stage.isLostLevel && Boxes() == 1);
		Program.Line("retry");
		Assert.Equal(0, Object.FindObjectOfType<StageScript>().score);
		Tap(true);
		Assert.False(Program.Line("menu"));
	}

	[Fact]
	public void TapsThatDoNothingAndAMissedTile() {
		StageScript stage = Program.Build(1);
		Program.Line("96 50");
		Program.Line("96 1120");
		// Neither tap, near the bottom or the top row, scores or ends the game.
		Assert.Equal(0, stage.score + Boxes());
		TilePressedScript missed = Tile();
		Tap(false, 1);
		Assert.Equal(1, Boxes());
		Assert.Equal(-3.75f, missed.transform.position.y, 3);
		Tap();
		Tap(false, 1);
		Assert.Equal(1, stage.score);
	}

	[Fact]
	public void EndRowWinsOnce() {
		Program.Build(3).score = 60;
		for (int i = 0; i < 4; i++) Tap();
		Assert.Equal(1, Boxes());
	}

	[Fact]
	public void Mode5AddsTimeHasNoEndRowAndCountsDown() {
		StageScript stage = Program.Build(5);
		stage.score = 49;
		Tap();
		// The timer started at 10, so over 19 means the tap added time.
		Assert.True(stage.timer > 19);
		stage.score = 60;
		Tap();
		Assert.False(Tile(false, 3).isEnd);
		stage.timer = .1f;
		// Twenty frames, a third of a second, run out the 0.1 left.
		Program.Line("96 50");
		Assert.Equal(1, Boxes());
	}
}

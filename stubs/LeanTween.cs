// Small working replacement for the LeanTween library: moves or scales an object with a sine ease.
using System;
using UnityEngine;

public enum LeanTweenType { easeOutSine, easeInSine }

public static class LeanTween {
	public static Tween move(GameObject g, Vector2 to, float time) => Add(g, to, time, true);
	public static Tween scale(GameObject g, Vector2 to, float time) => Add(g, to, time, false);
	static Tween Add(GameObject g, Vector2 to, float time, bool move) {
		Tween t = g.AddComponent<Tween>();
		t.from = move ? g.transform.position : g.transform.localScale; t.to = to; t.time = time; t.move = move; return t;
	}
}

// Steps after a frame's updates, in the order made, so the later of two tweens wins.
public class Tween : MonoBehaviour {
	public Vector2 from, to;
	public float time, done;
	public bool move;
	LeanTweenType ease;
	Action onComplete;
	public Tween setEase(LeanTweenType type) { ease = type; return this; }
	public Tween setOnComplete(Action action) { onComplete = action; return this; }
	void LateUpdate() {
		done = Math.Min(done + Time.deltaTime, time);
		float k = done / time * MathF.PI / 2, e = ease == LeanTweenType.easeOutSine ? MathF.Sin(k) : 1 - MathF.Cos(k);
		Vector2 v = new(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e);
		if (move) transform.position = v; else transform.localScale = v;
		if (done < time) return;
		Application.level.Remove(this);
		onComplete?.Invoke();
	}
}

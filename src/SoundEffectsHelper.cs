/*
 * Plays clips at this object's position, reached through a static Instance set on Awake.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour {

	public static SoundEffectsHelper Instance;
	public AudioClip errorSound;
	public AudioClip[] pianoSounds;

	void Awake() { Instance = this; }

	public void MakeErrorSound() { AudioSource.PlayClipAtPoint(errorSound, transform.position); }

	/// <summary>
	/// Notes are one-based: "1" plays pianoSounds[0].
	/// </summary>
	public void MakePianoSound(string note) { AudioSource.PlayClipAtPoint(pianoSounds[int.Parse(note) - 1], transform.position); }
}

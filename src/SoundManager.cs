using UnityEngine;

/// <summary>
/// Kept across scenes from the first one; plays its clips by name, music looped and effects once.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour {
	public AudioClip[] Clips;
	private static SoundManager instance;

	void Awake () {
		// The first scene is loaded again on Home; the copy it brings leaves the kept one in charge.
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public static void PlayMusic(string name){
		AudioSource source = instance.GetComponent<AudioSource> ();
		source.clip = Clip (name);
		source.loop = true;
		source.Play ();
	}

	public static void PlaySfx(string name){
		instance.GetComponent<AudioSource> ().PlayOneShot (Clip (name));
	}

	static AudioClip Clip(string name){
		return System.Array.Find (instance.Clips, clip => clip.name == name);
	}
}

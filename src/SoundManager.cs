using UnityEngine;

/// <summary>
/// 効果音: made on first use and kept across scene loads; clips are Resources/Sound/{name}
/// </summary>
public class SoundManager : MonoBehaviour {
	private static SoundManager instance;
	private AudioSource audioSource;

	public static SoundManager Instance {
		get {
			if (instance == null) {
				GameObject soundObject = new GameObject ("SoundManager");
				DontDestroyOnLoad (soundObject);
				instance = soundObject.AddComponent<SoundManager> ();
				instance.audioSource = soundObject.AddComponent<AudioSource> ();
			}
			return instance;
		}
	}

	public void PlaySE (string _seName) {
		audioSource.PlayOneShot (Resources.Load<AudioClip> ("Sound/" + _seName));
	}

	public void PlayButtonSE () {
		PlaySE (SoundDefaultConst.SE_Yes);
	}
}

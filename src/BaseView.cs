using UnityEngine;

public class BaseView : MonoBehaviour {
	// Awake comes before any context's Start
	void Awake () {
		Init ();
	}

	public virtual void Init () {
	}

	protected virtual void OnApplicationPause (bool pauseStatus) {
	}
}

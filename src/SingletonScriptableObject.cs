using UnityEngine;

/// <summary>
/// One instance per type for the app's life: the asset under Resources named after the type, else a new one.
/// </summary>
public class SingletonScriptableObject<T> : ScriptableObject where T : ScriptableObject {
	private static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = Resources.Load<T> (typeof(T).Name);
				if (instance == null) {
					instance = CreateInstance<T> ();
				}
			}
			return instance;
		}
	}
}

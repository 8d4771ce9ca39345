using UnityEngine;

public class RecordContext : MonoBehaviour {
	public static RecordContext Instance;

	public RecordService recordService = new RecordService ();
	public RecordView recordView;

	void Awake () {
		Instance = this;
	}

	void Start () {
		// Runs after Build has assigned recordView.
		new RecordCommand ().Excute ();
	}
}

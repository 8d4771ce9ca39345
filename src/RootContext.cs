using UnityEngine;

/// <summary>
/// Root scene: kept across scene loads. Loads what the device saved, then opens the Working scene.
/// </summary>
public class RootContext : MonoBehaviour {
	public static RootContext Instance;

	/// <summary>
	/// While this is false, DebugUtils answers the release servers whatever debugModel holds.
	/// </summary>
	public bool isOpenDebug;
	public DebugModel debugModel = new DebugModel ();

	public SceneLoadCommand storyLoadCommand = new SceneLoadCommand (SceneConst.SceneStory);
	public SceneLoadCommand workingLoadCommand = new SceneLoadCommand (SceneConst.SceneWorking);
	public SceneLoadCommand illustratedBookLoadCommand = new SceneLoadCommand (SceneConst.SceneIllustratedBook);
	public SceneLoadCommand equipmentLoadCommand = new SceneLoadCommand (SceneConst.SceneEquipment);
	public SceneLoadCommand recordLoadCommand = new SceneLoadCommand (SceneConst.SceneRecord);

	void Awake () {
		Instance = this;
		// Keeps the root and its Instance alive while the other scenes replace each other.
		DontDestroyOnLoad (gameObject);
	}

	void Start () {
		// ローカル保存情報の読み込み
		OtherService otherService = new OtherService ();
		otherService.LoadUserInfo ();
		otherService.LoadUserOtherInfo ();

		WorkingService workingService = new WorkingService ();
		workingService.LoadRecordInfo ();
		workingService.LoadMyFactoryInfo ();
		workingService.LoadMyShiireListInfo ();

		// Opened last, after every load above.
		workingLoadCommand.Excute ();
	}
}

/// <summary>
/// シーン読み込み
/// </summary>
public class SceneLoadCommand {
	string sceneName;

	public SceneLoadCommand (string _sceneName) {
		sceneName = _sceneName;
	}

	public void Excute () {
		// Replaces the open scene. Only objects kept with DontDestroyOnLoad survive.
		Application.LoadLevel (sceneName);
	}
}

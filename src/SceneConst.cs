/// <summary>
/// シーン状態を持つ定数
/// </summary>
public class SceneConst {
	/// <summary>
	/// Rotシーン名
	/// </summary>
	public const string SceneRoot = "Root";
	/// <summary>
	/// Titleシーン名
	/// </summary>
	public const string SceneTitle = "Title";
	/// <summary>
	/// チュートリアルシーン名
	/// </summary>
	public const string SceneTutorial = "Tutorial";
	/// <summary>
	/// ストーリーシーン名
	/// </summary>
	public const string SceneStory = "Story";
	/// <summary>
	/// 作業場シーン名
	/// </summary>
	public const string SceneWorking = "Working";
	/// <summary>
	/// 図鑑シーン名
	/// </summary>
	public const string SceneIllustratedBook = "IllustratedBook";
	/// <summary>
	/// 設備シーン名
	/// </summary>
	public const string SceneEquipment = "Equipment";
	/// <summary>
	/// 記録シーン名
	/// </summary>
	public const string SceneRecord = "Record";
	/// <summary>
	/// 設定シーン名
	/// </summary>
	public const string SceneSetting = "Setting";
	/// <summary>
	/// ダウンロードシーン名
	/// </summary>
	public const string SceneLoadingDownload = "LoadingDownload";
}

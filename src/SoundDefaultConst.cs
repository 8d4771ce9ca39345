/// <summary>
/// 標準のサウンド定数
/// </summary>
public class SoundDefaultConst {
	/// <summary>
	/// GameBGM
	/// </summary>
	public const string GameBGM = "GameBGM";
	/// <summary>
	/// StoryBGM 
	/// </summary>
	public const string StoryBGM = "StoryBGM";
	/// <summary>
	/// SE ボタンクリック（YES）
	/// </summary>
	public const string SE_Yes = "SE_Yes";
	/// <summary>
	/// SE ボタンクリック（NO）
	/// </summary>
	public const string SE_No = "SE_No";
	/// <summary>
	/// SE ちりもんクリック
	/// </summary>
	public const string SE_ChirimonClick = "SE_ChirimonClick";
	/// <summary>
	/// SE ちりもんクリック2
	/// </summary>
	public const string SE_ChirimonClick2 = "SE_ChirimonClick2";
	/// <summary>
	/// SE ちりもん登場
	/// </summary>
	public const string SE_ChirimonGet = "SE_ChirimonGet";
	/// <summary>
	/// SE 結果爆発
	/// </summary>
	public const string SE_Result = "SE_Result";
}

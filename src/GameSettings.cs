using UnityEngine;

/// <summary>
/// 基本設定 Url
/// </summary>
public class GameSettings {
	/// <summary>
	/// ダウンロード
	/// </summary>
	public const string Download_Url = "";
	/// <summary>
	/// 問い合わせ
	/// </summary>
	public const string Inquiry_Url = "";
	/// <summary>
	/// Release Versionチェック先のUrl(IOS)
	/// </summary>
	public const string VersionCheck_Url_Ios_Release = "";
	/// <summary>
	/// Release Versionチェック先のUrl(Android)
	/// </summary>
	public const string VersionCheck_Url_Android_Release = "";
	/// <summary>
	/// Develop Versionチェック先のUrl(IOS)
	/// </summary>
	public const string VersionCheck_Url_Ios_Debug = "";
	/// <summary>
	/// Develop Versionチェック先のUrl(Android)
	/// </summary>
	public const string VersionCheck_Url_Android_Debug = "";
	/// <summary>
	/// サーバー稼働状況
	/// </summary>
	public const string ServiceStatus_Url = "";
	/// <summary>
	/// Release AssetBundleList JSON 
	/// </summary>
	public const string AssetBundleList_JsonUrl_Release = "";
	/// <summary>
	/// Release AssetBundleList Kaseki 
	/// </summary>
	public const string AssetBundleList_Kaseki_Url_Release = "";
	/// <summary>
	/// Release AssetBundleList Seibutu 
	/// </summary>
	public const string AssetBundleList_Seibutu_Url_Release = "";
	/// <summary>
	/// Develop AssetBundleList JSON 
	/// </summary>
	public const string AssetBundleList_JsonUrl_Debug = "";
	/// <summary>
	/// Develop AssetBundleList Kaseki 
	/// </summary>
	public const string AssetBundleList_Kaseki_Url_Debug = "";
	/// <summary>
	/// Develop AssetBundleList Seibutu 
	/// </summary>
	public const string AssetBundleList_Seibutu_Url_Debug = "";
	/// <summary>
	/// Release SerialCode JSON 
	/// </summary>
	public const string SerialCode_JsonUrl_Release = "";
	/// <summary>
	/// Develop SerialCode JSON 
	/// </summary>
	public const string SerialCode_JsonUrl_Debug = "";
	/// <summary>
	/// Release EvnetList JSON
	/// </summary>
	public const string EventList_JsonUrl_Release = "";
	/// <summary>
	/// Develop EvnetList JSON 
	/// </summary>
	public const string EventList_JsonUrl_Debug = "";
}

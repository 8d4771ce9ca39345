/*
 * Holds the debug choices for where JSON, asset bundle files, objects and the database come from.
 * DebugUtils reads them from RootContext.Instance.debugModel, but only while
 * RootContext.Instance.isOpenDebug is true. Otherwise each getter returns its ReleaseServer value.
 * ObjectLoadFrom is the exception: it returns Resources in every case.
 */
using System;
using UnityEngine;

[Serializable]
public class DebugModel {
	public DBAsseceServer dbAsseceServer;
	/// <summary>
	/// HideInInspector hides these three fields from the Inspector, but Unity still serializes
	/// them, so values already stored in the scene are kept.
	/// </summary>
	[HideInInspector]
	public LoadJsonFrom loadAssetbundleJsonFrom;
	[HideInInspector]
	public LoadAssetFrom loadAssetbundleFileFrom;
	[HideInInspector]
	public LoadObjectFrom loadObjectFrom;
	public LoadJsonFrom loadJsonFrom;
	public bool adventureDebugMode;
}

public class DebugUtils {
	// debug model情報を取得
	public static bool IsDebugMode () {
		return RootContext.Instance.isOpenDebug;
	}

	// jsonダウンロード情報を取得
	public static LoadJsonFrom AssetbundleJsonLoadFrom () {
		// With the debug flag off, the debug model is never read, so its settings take effect only
		// while isOpenDebug is true.
		if (!IsDebugMode ()) {
			return LoadJsonFrom.ReleaseServer;
		}
		return RootContext.Instance.debugModel.loadAssetbundleJsonFrom;
	}

	// アセットバンドルファイルダウンロード情報を取得
	public static LoadAssetFrom AssetbundleFileFrom () {
		if (!IsDebugMode()) {
			return LoadAssetFrom.ReleaseServer;
		}
		return RootContext.Instance.debugModel.loadAssetbundleFileFrom;
	}

	// オブジェクトロード情報を取得
	public static LoadObjectFrom ObjectLoadFrom () {
		// This ignores both the debug flag and debugModel.loadObjectFrom, so objects always load
		// from Resources.
		return LoadObjectFrom.Resources;
	}

	//  バージョンチェックjson要求先を取得
	public static LoadJsonFrom VersionCheckJsonLoadFrom () {
		if (!IsDebugMode()) {
			return LoadJsonFrom.ReleaseServer;
		}
		return RootContext.Instance.debugModel.loadJsonFrom;
	}

	//  データベースの要求先を取得
	public static DBAsseceServer DatabaseAsseceServer () {
		if (!IsDebugMode()) {
			return DBAsseceServer.ReleaseServer;
		}
		return RootContext.Instance.debugModel.dbAsseceServer;
	}
		
}

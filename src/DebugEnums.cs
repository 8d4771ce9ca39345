/// <summary>
/// データベースの要求先
/// </summary>
public enum DBAsseceServer {
	ReleaseServer,
	DebugServer
}

/// <summary>
/// jsonの要求先
/// </summary>
public enum LoadJsonFrom {
	ReleaseServer,
	DebugServer
}

/// <summary>
/// アセットバンドルファイルの要求先
/// </summary>
public enum LoadAssetFrom {
	ReleaseServer,
	DebugServer
}

/// <summary>
/// オブジェクトのロード元
/// </summary>
public enum LoadObjectFrom {
	Resources
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ユーザーの仕入れ先: one entry per opened level
/// </summary>
public class UserShiireInfoConst : ScriptableObject {
	public MyShiireListModel myShiireList = new MyShiireListModel ();

	public void AddShiireInfoByLevel (int _level) {
		// A level already present is ignored, so the list keeps one entry per level in opening
		// order.
		if (!myShiireList.shiireList.Exists (shiire => shiire.level == _level)) {
			myShiireList.shiireList.Add (new ShiireInfoModel { level = _level });
		}
	}
}

[Serializable]
public class ShiireInfoModel {
	public int level;			// 仕入れ先の設備レベル
}

[Serializable]
public class MyShiireListModel {
	public List<ShiireInfoModel> shiireList = new List<ShiireInfoModel> ();
}

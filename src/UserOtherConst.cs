using System;
using UnityEngine;

/// <summary>
/// ユーザーのその他情報
/// </summary>
public class UserOtherConst : ScriptableObject {
	public OtherConfigModel UserOtherInfo = new OtherConfigModel ();

	// tutorial 1 is the only one
	public bool GetTutorialCompletion (int _tutorialNo) {
		// Any number other than 1 answers false.
		return _tutorialNo == 1 && UserOtherInfo.tutorialCompletion_1;
	}

	/// <summary>
	/// Sets only tutorial 1's flag.
	/// </summary>
	public void SetTutorialCompletion (bool _completion) {
		UserOtherInfo.tutorialCompletion_1 = _completion;
	}

	public void SetNowStoryID (string _storyID) {
		UserOtherInfo.nowStoryID = _storyID;
	}

	[Serializable]
	public class OtherConfigModel {
		public bool tutorialCompletion_1;	// チュートリアル1完了フラグ
		public string nowStoryID;			// 再生中のストーリーID
	}
}

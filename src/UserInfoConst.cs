using System;
using UnityEngine;

/// <summary>
/// ユーザー情報
/// </summary>
public class UserInfoConst : ScriptableObject {
	public UserInfoModel UserInfo = new UserInfoModel ();

	[Serializable]
	public class UserInfoModel {
		/// <summary>
		/// The tests show this holds the decrypted code, which is also how it is saved.
		/// </summary>
		public string device_code;		// デバイスコード
	}
}

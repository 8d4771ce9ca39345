using System.IO;
using UnityEngine;

namespace EasyAssetStreaming {
	/// <summary>
	/// ローカル保存: one file per identifier under Application.persistentDataPath, "UserInfo?tag=json" is UserInfo.json
	/// </summary>
	public class EasySaveUtils {
		public static void SaveData (string _data, string _identifier) {
			File.WriteAllText (GetPath (_identifier), _data);
		}

		// 保存が無ければnull
		public static string LoadData (string _identifier) {
			string path = GetPath (_identifier);
			return File.Exists (path) ? File.ReadAllText (path) : null;
		}

		static string GetPath (string _identifier) {
			return Path.Combine (Application.persistentDataPath, _identifier.Replace ("?tag=", "."));
		}
	}
}

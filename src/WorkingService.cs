using LitJson;
using EasyAssetStreaming;

/// <summary>
/// 作業状況・獲得設備・仕入れ先のローカル保存と読み込み
/// </summary>
public class WorkingService {
	public void SetRecordInfo () {
		// The tests read this back as RecordInfo.json.
		EasySaveUtils.SaveData (JsonMapper.ToJson (SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel), "RecordInfo?tag=json");
	}

	public void SetMyFactoryInfo () {
		EasySaveUtils.SaveData (JsonMapper.ToJson (SingletonScriptableObject<UserFactoryConst>.Instance.myFactory), "MyFactoryInfo?tag=json");
	}

	public void SetMyShiireListInfo () {
		EasySaveUtils.SaveData (JsonMapper.ToJson (SingletonScriptableObject<UserShiireInfoConst>.Instance.myShiireList), "MyShiireListInfo?tag=json");
	}

	public void LoadRecordInfo () {
		UserWorkingStateConst state = SingletonScriptableObject<UserWorkingStateConst>.Instance;
		// Replaces the whole model. Without saved data the current one is kept.
		state.recordModel = LoadData ("RecordInfo?tag=json", state.recordModel);
	}

	public void LoadMyFactoryInfo () {
		UserFactoryConst factory = SingletonScriptableObject<UserFactoryConst>.Instance;
		factory.myFactory = LoadData ("MyFactoryInfo?tag=json", factory.myFactory);
	}

	public void LoadMyShiireListInfo () {
		UserShiireInfoConst shiire = SingletonScriptableObject<UserShiireInfoConst>.Instance;
		shiire.myShiireList = LoadData ("MyShiireListInfo?tag=json", shiire.myShiireList);
	}

	// 保存が無ければ今のまま
	T LoadData<T> (string _identifier, T _current) {
		string json = EasySaveUtils.LoadData (_identifier);
		// Null or empty keeps _current. Malformed JSON is not caught here.
		return string.IsNullOrEmpty (json) ? _current : JsonMapper.ToObject<T> (json);
	}
}

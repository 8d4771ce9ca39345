/*
 * Loads the saved list of record stories into the UserRecordStoryInfoConst singleton. When nothing
 * is saved, it gives the player the story for factory 1, then calls back.
 */
using LitJson;
using System;
using EasyAssetStreaming;

/// <summary>
/// レコードサービス
/// </summary>
public class RecordService
{
	/// <summary>
	/// 故事の確認処理
	/// </summary>
	/// <param name="_callback">Callback.</param>
	public void InitRecordData(Action _callback)
	{

        bool hasRecord = GetMyRecordStoryListInfo();

        // With an empty store the list has just been cleared, so the starting story is added to a
        // clean list.
        if (hasRecord == false)
        {
            int factoryId = 1;
            SingletonScriptableObject<UserRecordStoryInfoConst>.Instance.AddStoryInfoByLevel(factoryId);
        }

		if(_callback != null)
		{
			_callback.Invoke();
		}
	}


	/// <summary>
	/// 共有のみ JSONから現在持っている故事をローカルから取ってくる
	/// </summary>
    public bool GetMyRecordStoryListInfo()
    {
		// A stored value replaces the singleton's whole list object rather than merging into it,
		// while an empty one clears the existing list.
		string myStoryJsonData = EasySaveUtils.LoadData("RecordStoryInfo?tag=record");

        //中身が無いなら何もしない
        if (string.IsNullOrEmpty(myStoryJsonData))
        {
            //中身をクリア
            SingletonScriptableObject<UserRecordStoryInfoConst>.Instance.myRecordStorySetList.recordStorySetList.Clear();
            return false;
        }
        
        //JSONから現在持っている故事をローカルから取ってくる
        SingletonScriptableObject<UserRecordStoryInfoConst>.Instance.myRecordStorySetList = JsonMapper.ToObject<MyRecordStoryListModel>(myStoryJsonData);
        return true;
    }
}

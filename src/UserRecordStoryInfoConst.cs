using UnityEngine;

/// <summary>
/// ユーザーの持っている故事
/// </summary>
public class UserRecordStoryInfoConst : ScriptableObject {
	public MyRecordStoryListModel myRecordStorySetList = new MyRecordStoryListModel ();

	// story_id is "story" + level, as StoryConst
	public void AddStoryInfoByLevel (int _level) {
		RecordStorySetModel storySet = new RecordStorySetModel ();
		// Adds the entry even when no story matches, leaving recordStoryInfo null. Adding a level
		// already held adds it again.
		storySet.recordStoryInfo = SingletonScriptableObject<Mst_StoryConst>.Instance.storyList.Find (story => story.story_id == "story" + _level);
		myRecordStorySetList.recordStorySetList.Add (storySet);
	}
}

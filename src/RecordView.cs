using UnityEngine;
using UnityEngine.UI;

public class RecordView : BaseView {
	[SerializeField] private Text recordText;

	public override void Init () {
		// RecordText must be a direct child of this object.
		recordText = transform.FindChild ("RecordText").GetComponent<Text> ();
	}

	// 持っている故事の一覧
	public void InitRecord () {
		string text = "";
		// Lists the stories in saved order; they are not sorted by number.
		foreach (RecordStorySetModel storySet in SingletonScriptableObject<UserRecordStoryInfoConst>.Instance.myRecordStorySetList.recordStorySetList) {
			RecordStoryInfoModel story = storySet.recordStoryInfo;
			text += LabelUtils.LabelFormat ("{0}. {1}：{2}\n", story.no, story.title, story.Description);
		}
		// Drops the final newline. An empty list shows an empty string.
		recordText.text = text.TrimEnd ();
	}
}

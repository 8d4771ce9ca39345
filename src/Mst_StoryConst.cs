using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ストーリーマスター (Resources/Mst_StoryConst): one story per factory level
/// </summary>
public class Mst_StoryConst : ScriptableObject {
	public List<RecordStoryInfoModel> storyList = new List<RecordStoryInfoModel> ();
}

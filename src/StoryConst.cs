/*
 * Story IDs run from story0 to story9. EquipmentCommand builds the same form as "story" plus the
 * level, so level 3 matches StoryID_3.
 */
using UnityEngine;

/// <summary>
/// ストーリーＩＤを持つ定数
/// </summary>
public class StoryConst {
	/// <summary>
	/// ストーリーID
	/// </summary>
	public const string StoryID_0 = "story0";
	public const string StoryID_1 = "story1";
	public const string StoryID_2 = "story2";
	public const string StoryID_3 = "story3";
	public const string StoryID_4 = "story4";
	public const string StoryID_5 = "story5";
	public const string StoryID_6 = "story6";
	public const string StoryID_7 = "story7";
	public const string StoryID_8 = "story8";
	public const string StoryID_9 = "story9";
}

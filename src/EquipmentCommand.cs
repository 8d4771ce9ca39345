/*
 * Excute picks the normal or tutorial equipment data path depending on whether tutorial 1 is
 * complete, and passes the matching EquipmentView initializer as the callback. The other two
 * methods switch to the story or working scene.
 */
using UnityEngine;

public class EquipmentCommand {
	public void Excute () {
		// チュートリアルの完了状況
		if (SingletonScriptableObject<UserOtherConst>.Instance.GetTutorialCompletion(1)) {
			EquipmentContext.Instance.equipmentService.InitEquipmentData (
				EquipmentContext.Instance.equipmentView.InitEquipment
			);
		
		} else {
			EquipmentContext.Instance.equipmentService.InitEquipmentDataForTutirial (
				EquipmentContext.Instance.equipmentView.InitEquipmentTutorial
			);
		
		}
	}
		
	// 新規設備ストーリールを演出させる
	public void PlayGetNewEquipmentStory(int _level) {
		// Level 3 gives "story3", the same form as the StoryConst IDs. The ID is set and saved
		// before the story load command runs.
		SingletonScriptableObject<UserOtherConst>.Instance.SetNowStoryID("story"+_level.ToString());
		OtherService otherService = new OtherService();
		otherService.UpdateUserOtherInfo();
		RootContext.Instance.storyLoadCommand.Excute();
	}
		
	// 作業場に戻る
	public void GotoWorkingScene () {
		RootContext.Instance.workingLoadCommand.Excute();
	}
		
}

using UnityEngine;

/// <summary>
/// ユーザーの獲得設備
/// </summary>
public class UserFactoryConst : ScriptableObject {
	public MyFactoryModel myFactory = new MyFactoryModel ();

	// 次に開放する設備
	public FactoryModel GetNextLevelFactoryInfo () {
		// Gives null when the master has no entry for that level.
		int nextLevel = SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.nextOpenEquipmentLevel;
		return SingletonScriptableObject<Mst_FactoryConst>.Instance.GetFactoryModelByLebel (nextLevel);
	}

	// 所持金と図鑑達成率が開放条件を満たすか
	public bool CanNextLebelOpen () {
		WorkingRecordModel record = SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel;
		FactoryModel next = GetNextLevelFactoryInfo ();
		// Both bounds are inclusive. Per the tests, 1000 money at rate 0 opens level 2 and 999
		// does not. A null next level throws here.
		return record.totalMoney >= next.openPrecondition_1 && record.collectionRate >= next.openPrecondition_2;
	}

	// The master's top level is what is shown once nothing is left to open.
	public bool HaveNextLevel () {
		int nextLevel = SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.nextOpenEquipmentLevel;
		// The comparison is strict. With the master topping out at 4, a next level of 4 answers
		// false.
		return nextLevel < SingletonScriptableObject<Mst_FactoryConst>.Instance.GetMaxFactoryLebel ();
	}

	public void AddMyFactoryByLebel (int _level) {
		FactoryModel factory = SingletonScriptableObject<Mst_FactoryConst>.Instance.GetFactoryModelByLebel (_level);
		// Stores a copy, so changes to the owned entry leave the master untouched. A missing level
		// throws.
		myFactory.myFactoryList.Add (factory.Copy (factory));
	}
}

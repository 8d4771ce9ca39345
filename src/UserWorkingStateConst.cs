using System;
using UnityEngine;

/// <summary>
/// ユーザーの作業状況
/// </summary>
public class UserWorkingStateConst : ScriptableObject {
	public WorkingRecordModel recordModel = new WorkingRecordModel ();
}

[Serializable]
public class WorkingRecordModel {
	public double totalMoney;					// 所持金 (openPrecondition_1と比較)
	public int openedEquipmentLevel = 1;		// 開放済み設備レベル
	public int nextOpenEquipmentLevel = 2;		// 次に開放する設備レベル
	public int collectionRate;					// 図鑑達成率 % (openPrecondition_2と比較)
}

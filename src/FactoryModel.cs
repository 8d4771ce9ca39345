// 設備データモデル

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// factoryLevel starts at 1 when not otherwise set. EquipmentView shows openPrecondition_2 as a
/// percentage and openPrecondition_1 as yen.
/// </summary>
[Serializable]
public class FactoryModel {
	public int factoryId;					// マスター設備ID
	public int eventId;						// マスターイベントID
	public string factoryName;				// 設備名
	public string factoryContents;			// 設備説明
	public double openPrecondition_1;		// 開放条件（お金）
	public int openPrecondition_2;			// 開放条件（図鑑達成率）
	public string eventFrom;				// マスターイベント開始IDs
	public string eventTo;					// マスターイベント終了IDs
	public int factoryFlag;					// 作業台開放フラグ
	public int factoryLevel = 1;			// 設備レベル

	/// <summary>
	/// Deep copy
	/// </summary>
	/// <returns>The copy.</returns>
	/// <param name="_factoryModel">Factory model.</param>
	public FactoryModel Copy (FactoryModel _factoryModel) {
		// Copy reads only the argument, not this instance, and throws if the argument is null.
		// Every field is a value type or an immutable string, so the new object shares no mutable
		// state with the source.
		return new FactoryModel {
			factoryId = _factoryModel.factoryId,
			eventId = _factoryModel.eventId,
			factoryLevel = _factoryModel.factoryLevel,
			factoryName = _factoryModel.factoryName,
			factoryContents = _factoryModel.factoryContents,
			openPrecondition_1 = _factoryModel.openPrecondition_1,
			openPrecondition_2 = _factoryModel.openPrecondition_2,
			eventFrom = _factoryModel.eventFrom,
			eventTo = _factoryModel.eventTo,
			factoryFlag = _factoryModel.factoryFlag
		};
	}
}

/// <summary>
/// 獲得済みリスト
/// </summary>
[Serializable]
public class MyFactoryModel {
	/// <summary>
	/// A new instance starts with an empty list rather than null.
	/// </summary>
	[SerializeField]
	public List<FactoryModel> myFactoryList = new List<FactoryModel>();
}

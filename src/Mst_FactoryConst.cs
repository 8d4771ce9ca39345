using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 設備マスター (Resources/Mst_FactoryConst)
/// </summary>
public class Mst_FactoryConst : ScriptableObject {
	public List<FactoryModel> factoryList = new List<FactoryModel> ();

	public FactoryModel GetFactoryModelByLebel (int _level) {
		// Gives null when no entry has that level, and the first match when levels repeat.
		return factoryList.Find (factory => factory.factoryLevel == _level);
	}

	public int GetMaxFactoryLebel () {
		// Starting at 0 means an empty list gives 0.
		int maxLevel = 0;
		foreach (FactoryModel factory in factoryList) {
			if (factory.factoryLevel > maxLevel) {
				maxLevel = factory.factoryLevel;
			}
		}
		return maxLevel;
	}
}

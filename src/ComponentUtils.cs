using UnityEngine;
using UnityEngine.UI;

public class ComponentUtils {
	// オブジェクトの表示・非表示
	public static void SetActiveTransform (Transform _transform, bool _active) {
		_transform.gameObject.SetActive (_active);
	}

	// キャンバスの入力の有効・無効
	public static void SetActiveGraphicRaycaster (Transform _transform, bool _active) {
		// The transform must carry a GraphicRaycaster, or GetComponent gives null and this line
		// throws.
		_transform.GetComponent<GraphicRaycaster> ().enabled = _active;
	}
}

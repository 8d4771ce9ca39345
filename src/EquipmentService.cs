/*
 * Both methods call the optional callback at once; a null callback does nothing.
 */
using System;

public class EquipmentService {
	// 設備情報の取得
	public void InitEquipmentData (Action _callback = null) {
		if (_callback != null) {
			_callback ();
		}
	}

	// チュートリアル設備情報の取得
	public void InitEquipmentDataForTutirial (Action _callback = null) {
		if (_callback != null) {
			_callback ();
		}
	}
}

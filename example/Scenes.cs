// The scenes' objects as their scene files would hold them: only what the scripts look up, with
// their Inspector values. The screen is 1080x2160 on a 540x1080 reference (see Player.Start).
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	const string AdPage = "advertising.html";
	const string AdPageIos = "advertising_ios.html";

	/// <summary>
	/// Builds only the objects a level's scripts look up. An unknown level name leaves just an
	/// empty root object.
	/// </summary>
	public static void Build (string level) {
		GameObject root = new GameObject (level);
		switch (level) {
		case SceneConst.SceneRoot:
			root.AddComponent<RootContext> ();
			break;
		case SceneConst.SceneWorking:
			Menu (root);
			break;
		case SceneConst.SceneIllustratedBook:
			Menu (root);
			// The centre y is in screen pixels from the bottom. The area is doubled to 400 high,
			// so 1960 spans 1760 to 2160 and 400 spans 200 to 600.
			AdArea (root, "UICanvas/Offset/IllustratedHeaderAdvertisingArea/ImageArea", 1960);
			Add (root, "DetailCanvas", typeof(GraphicRaycaster));
			AdArea (root, "DetailCanvas/Offset/Background/IllustratedFooterAdvertisingArea/ImageArea", 400);
			AdView (root, typeof(IllustratedHeaderAdvertisingView), "IllustratedHeaderWebView");
			AdView (root, typeof(IllustratedFooterAdvertisingView), "IllustratedFooterWebView");
			break;
		case SceneConst.SceneEquipment:
			Add (root, "UIContentCanvas", typeof(GraphicRaycaster));
			foreach (string text in new[] { "Info_1/FactoryLebel", "Info_3/Title", "Info_4/FactoryContents", "Info_5/AchievementPersent", "Info_6/FactoryPrice" }) {
				Add (root, "UIContentCanvas/Offset/Center/" + text, typeof(Text));
			}
			Add (root, "UIContentCanvas/Offset/Center/Info_2/Factory/Image", typeof(Image));
			Add (root, "UIContentCanvas/Offset/Center/Info_7/EntryButton", typeof(Image), typeof(Button));
			Add (root, "UIContentCanvas/Offset/CloseButton", typeof(Image), typeof(Button));
			AdArea (root, "UIContentCanvas/Offset/ImageArea", 400);
			// Starts inactive, so the confirm popup stays hidden until the entry button is tapped.
			// Its children are added under it while it is inactive.
			Add (root, "ConfirmCanvas", typeof(GraphicRaycaster)).SetActive (false);
			Add (root, "ConfirmCanvas/ConfirmOffset/Background/ContentPanel/Factory/Background/Image", typeof(Image));
			Add (root, "ConfirmCanvas/ConfirmOffset/Background/YesButton", typeof(Image), typeof(Button));
			Add (root, "ConfirmCanvas/ConfirmOffset/Background/NoButton", typeof(Image), typeof(Button));
			Menu (root);
			EquipmentContext equipmentContext = Add (root, "EquipmentContext", typeof(EquipmentContext)).GetComponent<EquipmentContext> ();
			// The view is wired here rather than looked up, so EquipmentContext.Start finds it
			// set.
			equipmentContext.equipmentView = Add (root, "EquipmentView", typeof(EquipmentView)).GetComponent<EquipmentView> ();
			AdView (root, typeof(EquipmentFooterAdvertisingView), "EquipmentFooterWebView");
			break;
		case SceneConst.SceneRecord:
			Menu (root);
			Add (root, "UIContentCanvas/RecordView/RecordText", typeof(Text));
			RecordContext recordContext = Add (root, "RecordContext", typeof(RecordContext)).GetComponent<RecordContext> ();
			// RecordView goes on the object the path above created, so its Init finds RecordText
			// as a direct child.
			recordContext.recordView = root.transform.FindChild ("UIContentCanvas/RecordView").gameObject.AddComponent<RecordView> ();
			break;
		}
	}

	// the menu: MenuButtonView on UICanvas, a button for each section
	static void Menu (GameObject root) {
		GameObject canvas = Add (root, "UICanvas", typeof(CanvasScaler), typeof(GraphicRaycaster));
		// A 540x1080 reference on the 1080x2160 screen gives a scale factor of 2.
		canvas.GetComponent<CanvasScaler> ().referenceResolution = new Vector2 (540, 1080);
		foreach (string scene in new[] { "Working", "IllustratedBook", "Equipment", "Record" }) {
			Add (root, "UICanvas/Offset/Bottom/Background/" + scene + "/Image", typeof(Image), typeof(Button));
		}
		canvas.AddComponent<MenuButtonView> ();
	}

	// a 300x200 ad area centred at y on a 1080-wide screen
	static void AdArea (GameObject root, string path, float y) {
		// Adding a RectTransform replaces the plain Transform, which is why the cast holds.
		RectTransform area = (RectTransform)Add (root, path, typeof(RectTransform)).transform;
		area.sizeDelta = new Vector2 (300, 200);
		area.position = new Vector3 (540, y, 0);
	}

	static void AdView (GameObject root, Type view, string webObjectName) {
		// The view types share no shown base with these members. Each one must have all three, or
		// the dynamic assignment throws at runtime.
		dynamic adView = Add (root, view.Name, view).GetComponent<MonoBehaviour> ();
		adView.Url_iOS = AdPageIos;
		adView.Url_Android = AdPage;
		adView.CreateWebObjectName = webObjectName;
	}

	// "a/b/c" under the root: the missing parents are made, the last object gets the components
	static GameObject Add (GameObject root, string path, params Type[] components) {
		Transform parent = root.transform;
		string[] names = path.Split ('/');
		for (int i = 0; i < names.Length - 1; i++) {
			// FindChild looks only at direct children, so each step reuses an existing child of
			// that name or makes an empty one.
			parent = parent.FindChild (names[i]) ?? Add (parent.gameObject, names[i]).transform;
		}
		// Only parents are reused: adding the same full path twice makes a second leaf object.
		GameObject made = new GameObject (names[names.Length - 1], components);
		made.transform.parent = parent;
		return made;
	}
}

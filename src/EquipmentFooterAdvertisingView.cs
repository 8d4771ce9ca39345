/*
 * At Start, creates a WebViewObject and sizes its margins so it covers the UI ImageArea. It then
 * chooses the iOS or Android ad URL and displays it. On device platforms it copies the file at
 * that URL from StreamingAssets to persistent data and loads it as a file URL.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.IO;
using System;

public class EquipmentFooterAdvertisingView : MonoBehaviour {

	/* 広告Url (IOS) */
	[SerializeField] public string Url_iOS;
	/* 広告Url (Android) */
	[SerializeField] public string Url_Android;
	[SerializeField] public string Js;
	/* WebView 作成オブジェクト名 */
	[SerializeField] public string CreateWebObjectName;

	private WebViewObject webViewObject;
	private string Url;

	// 表示領域サイズ
	private int left;
	private int right;
	private int top;
	private int bottom;

	/// <summary>
	/// Start runs as a coroutine so the WWW read can be awaited. GetViewPoint must run before
	/// SetMargins because it fills the four margin fields.
	/// </summary>
	IEnumerator Start () {
		webViewObject = (new GameObject(CreateWebObjectName)).AddComponent<WebViewObject>();
		webViewObject.Init(null);

		// 表示領域算出
		GetViewPoint();
		webViewObject.SetMargins(left, top, right, bottom);

		// 表示
		webViewObject.SetVisibility(true);

		// 広告URL決定
		Url = Url_Android;
		// The macOS editor and player also get the iOS URL; every other platform keeps
		// Url_Android.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
			Url = Url_iOS;
		}

		// 広告Url表示
		switch (Application.platform) {
		case RuntimePlatform.OSXEditor:
		case RuntimePlatform.OSXPlayer:
		case RuntimePlatform.IPhonePlayer:
		case RuntimePlatform.Android:
			// On these platforms Url is treated as a relative path under StreamingAssets, not as a
			// web address.
			var src = System.IO.Path.Combine(Application.streamingAssetsPath, Url);
			var dst = System.IO.Path.Combine(Application.persistentDataPath, Url);
			// On Android the StreamingAssets path has a scheme (it contains "://") and sits inside
			// the package, so it is read through WWW; elsewhere it is a plain file path.
			var result = ""; if (src.Contains("://")) {
				var www = new WWW(src);
				yield return www;
				result = www.text;
			} else {
				result = System.IO.File.ReadAllText(src);
			}
			// The copy in persistentDataPath is what the web view loads, with spaces escaped as
			// %20 for the file URL.
			System.IO.File.WriteAllText(dst, result);
			webViewObject.LoadURL("file://" + dst.Replace(" ", "%20"));
			// Js is evaluated right after LoadURL, except on Android.
			if (Js != null && Application.platform != RuntimePlatform.Android) {
				webViewObject.EvaluateJS(Js);
			}
			break;
		case RuntimePlatform.OSXWebPlayer:
		case RuntimePlatform.WindowsWebPlayer:
			webViewObject.LoadURL(Url.Replace(" ", "%20"));
			if (Js != null) {
				webViewObject.EvaluateJS(Js);
			}
			break;
		}
	}

	// 表示・非表示
	public void SetVisibility (bool val) {
		// Looks the web view up by name on each call, so CreateWebObjectName must match a single
		// object in the scene.
		webViewObject = GameObject.Find(CreateWebObjectName).GetComponent<WebViewObject>();
		webViewObject.SetVisibility(val);
	}

	// 表示領域算出（画面中央にUnityObjectファイルを配置すること前提）
	public void GetViewPoint () {
		// Hierarchy参照
		Transform uiContentCanvas = transform.root.FindChild("UIContentCanvas");
		Transform imageArea = uiContentCanvas.FindChild("Offset/ImageArea");
		RectTransform imageAreaRectTransform = uiContentCanvas.FindChild("Offset/ImageArea").GetComponent<RectTransform>();

		// 画面サイズと、基準サイズからアスペクト比（倍率）を求める
		var canvas = GameObject.Find("UICanvas").GetComponent<CanvasScaler>();
		Vector2 aspectRatio = canvas.referenceResolution;
		aspectRatio = new Vector2(Screen.width / aspectRatio.x, Screen.height / aspectRatio.y);

		// Viewのサイズを変換（ImageAreaサイズ×倍率）
		Vector2 areaSize = imageAreaRectTransform.sizeDelta;
		// Both sides use the vertical ratio. Example: reference height 1334 on a 1920 screen gives
		// about 1.44, so a 600x100 area becomes 864x144.
		areaSize = new Vector2(areaSize.x * aspectRatio.y, areaSize.y * aspectRatio.y);

		// ワールド座標からスクリーン座標への変換
		Vector3 imageAreaPosition = Camera.main.WorldToScreenPoint(imageArea.position);

		// Viewの表示座標を求める
		var left_Top = (Vector2)imageAreaPosition - new Vector2 (areaSize.x / 2f, areaSize.y / 2f - areaSize.y);
		var left_Bottom = left_Top - new Vector2 (0, areaSize.y);
		var right_Top = left_Top + new Vector2 (areaSize.x, 0);

		// Margins are distances from each screen edge. Continuing on a 1080x1920 screen: left 108,
		// top 1920-272=1648, bottom 272-144=128, right 1080-(108+864)=108.
		left = (int)left_Top.x;
		top = (int)(Screen.height - left_Top.y);
		bottom = (int)left_Bottom.y;
		right = (int)(Screen.width - right_Top.x);
	}
}

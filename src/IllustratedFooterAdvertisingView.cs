/*
 * Shows an ad web view over the footer area of the illustration screen. Start creates a named
 * WebViewObject and sets its margins from GetViewPoint, which turns the ImageArea RectTransform
 * into distances from the screen edges. It then loads the platform's page, first copying it from
 * StreamingAssets into the persistent data folder on mobile and macOS. GetViewPoint must run
 * before SetMargins because it fills the four margin fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.IO;
/// <summary>
/// イラスト下広告WebView
/// </summary>
public class IllustratedFooterAdvertisingView : MonoBehaviour
{
    [SerializeField]
	public string Url_iOS; //iOS
	[SerializeField]
	public string Url_Android; //Android
	[SerializeField]
	public string Js;
	/// <summary>
	/// CreateWebObjectName names the created GameObject, and SetVisibility finds the view again by
	/// this name.
	/// </summary>
	[SerializeField]
	public string CreateWebObjectName;

	WebViewObject webViewObject;
	string Url;
    int left;
    int right;
    int top;
    int bottom;

	// Use this for initialization
	IEnumerator Start()
	{
		webViewObject = (new GameObject(CreateWebObjectName)).AddComponent<WebViewObject>();
		webViewObject.Init();
		// This fills left, top, right and bottom for SetMargins; until it runs, all four are zero.
		GetViewPoint();
		webViewObject.SetMargins(left,top,right,bottom);
		webViewObject.SetVisibility(true);
		Url = Url_Android;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor){
			Url = Url_iOS;
		}
        switch (Application.platform)
        {
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.IPhonePlayer:
            case RuntimePlatform.Android:
                {
                    string src = System.IO.Path.Combine(Application.streamingAssetsPath, Url);
                    string dst = System.IO.Path.Combine(Application.persistentDataPath, Url);
                    string result = string.Empty;
                    // On Android the StreamingAssets path carries a scheme and lives inside the
                    // package, so it is read with WWW, and the coroutine yields until the download
                    // finishes.
                    if (src.Contains("://"))
                    {
                        var www = new WWW(src);
                        yield return www;
                        result = www.text;
                    }
                    else
                    {
                        result = File.ReadAllText(src);
                    }
                    File.WriteAllText(dst, result);
                    
                    webViewObject.LoadURL("file://" + dst.Replace(" ", "%20"));
					if(Js != null && Application.platform != RuntimePlatform.Android){
						webViewObject.EvaluateJS(Js);
					}

                    break;
                }
            case RuntimePlatform.OSXWebPlayer:
            case RuntimePlatform.WindowsWebPlayer:
                {
					webViewObject.LoadURL(Url.Replace(" ", "%20"));
					if(Js != null){
						webViewObject.EvaluateJS(Js);
					}
                    break;
                }
        }
	}

	/// <summary>
	/// 広告表示切り替え
	/// </summary>
	public void SetVisibility(bool val){
		// This looks the view up by name, so if Start has not created it yet, Find returns null
		// and this line throws.
		webViewObject = GameObject.Find(CreateWebObjectName).GetComponent<WebViewObject>();
		webViewObject.SetVisibility(val);
	}

	/// <summary>
	/// 広告表示位置をセット(RectTransformsより)
	/// </summary>
	public void GetViewPoint(){
        Transform detailObj = this.transform.root.FindChild("DetailCanvas");
        Transform posTransform = detailObj.FindChild("Offset/Background/IllustratedFooterAdvertisingArea/ImageArea");//RectTransformsの位置
        RectTransform rect = detailObj.FindChild("Offset/Background/IllustratedFooterAdvertisingArea/ImageArea").GetComponent<RectTransform>();
        Vector2 canvasScale = GameObject.Find("UICanvas").GetComponent<CanvasScaler>().referenceResolution;
        // This is screen pixels per reference pixel, e.g. a 1500x2668 screen over a 750x1334
        // reference gives (2, 2).
        canvasScale = new Vector2(Screen.width/canvasScale.x,Screen.height/canvasScale.y); //canvasスケール

        Vector2 size = rect.sizeDelta;
        // Width and height both use the vertical factor, so a 600x100 sizeDelta with factor 2
        // becomes 1200x200.
        size = new Vector2(size.x * canvasScale.y, size.y * canvasScale.y);

        // RectTransform から スクリーン座標
        Vector3 pos = Camera.main.WorldToScreenPoint(posTransform.position);

        // Screen y grows upward, so this is pos plus (-width/2, +height/2), the top-left corner;
        // pos (750, 500) gives (150, 600).
        Vector2 pointLeftTop = (Vector2)pos - new Vector2((size.x / 2.0f), (size.y / 2.0f)-size.y); //左上の点

        Vector2 pointLeftBottom = pointLeftTop - new Vector2(0, size.y); //左下の点
        Vector2 pointRightTop = pointLeftTop + new Vector2(size.x, 0);//右上の点

        // Margins are distances from each screen edge; with that example they are left 150, top
        // 2668-600=2068, bottom 600-200=400 and right 1500-1350=150.
        left = (int)pointLeftTop.x;
        top = (int)(Screen.height - pointLeftTop.y);
        bottom = (int)pointLeftBottom.y;
        right = (int)(Screen.width - pointRightTop.x);
    }
}

/*
 * Shows an ad web view over the header area of the illustration screen. Start creates a
 * WebViewObject under CreateWebObjectName and applies margins that GetViewPoint computes from the
 * ImageArea under UICanvas. It then loads the iOS or Android page. On mobile and macOS it copies
 * the file into the persistent data folder and loads it as a file URL, and on web players it loads
 * the name directly as a URL.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.IO;
/// <summary>
/// イラスト上広告WebView
/// </summary>
public class IllustratedHeaderAdvertisingView : MonoBehaviour
{
    [SerializeField]
	public string Url_iOS; //iOS
	[SerializeField]
	public string Url_Android; //Android
	[SerializeField]
	public string Js;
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
		GetViewPoint();
		webViewObject.SetMargins(left,top,right,bottom);
		webViewObject.SetVisibility(true);
		// Android is the fallback, so any platform not matched by the if below uses Url_Android.
		Url = Url_Android;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor){
			Url = Url_iOS;
		}
        // Platforms with no case here load no page, though the view has already been made visible.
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
                    // The persistent copy is rewritten on every Start, overwriting any earlier
                    // file at that path.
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
		// This depends on the name lookup, so calling it before Start has created the view finds
		// nothing and throws.
		webViewObject = GameObject.Find(CreateWebObjectName).GetComponent<WebViewObject>();
		webViewObject.SetVisibility(val);
	}

	/// <summary>
	/// 広告表示位置をセット(RectTransformsより)
	/// </summary>
	public void GetViewPoint(){
        Transform uiObj = this.transform.root.FindChild("UICanvas");
        Transform posTransform = uiObj.FindChild("Offset/IllustratedHeaderAdvertisingArea/ImageArea");//RectTransformsの位置
        RectTransform rect = uiObj.FindChild("Offset/IllustratedHeaderAdvertisingArea/ImageArea").GetComponent<RectTransform>();
        // The scale comes from the CanvasScaler reference resolution on the UICanvas object, e.g.
        // a 1080x1920 reference on a 1080x1920 screen gives (1, 1).
        Vector2 canvasScale = GameObject.Find("UICanvas").GetComponent<CanvasScaler>().referenceResolution;
        canvasScale = new Vector2(Screen.width/canvasScale.x,Screen.height/canvasScale.y); //canvasスケール

        Vector2 size = rect.sizeDelta;
        // Both sides are multiplied by the vertical factor to get a size in screen pixels.
        size = new Vector2(size.x * canvasScale.y, size.y * canvasScale.y);

        // RectTransform から スクリーン座標
        Vector3 pos = Camera.main.WorldToScreenPoint(posTransform.position);

        // This is the top-left corner, since screen y grows upward: centre (540, 1700) with size
        // 1000x200 gives (40, 1800).
        Vector2 pointLeftTop = (Vector2)pos - new Vector2((size.x / 2.0f), (size.y / 2.0f)-size.y); //左上の点

        Vector2 pointLeftBottom = pointLeftTop - new Vector2(0, size.y); //左下の点
        Vector2 pointRightTop = pointLeftTop + new Vector2(size.x, 0);//右上の点

        // With that example on a 1080x1920 screen the margins are left 40, top 1920-1800=120,
        // bottom 1800-200=1600 and right 1080-1040=40.
        left = (int)pointLeftTop.x;
        top = (int)(Screen.height - pointLeftTop.y);
        bottom = (int)pointLeftBottom.y;
        right = (int)(Screen.width - pointRightTop.x);
    }
}

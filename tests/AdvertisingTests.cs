/*
 * Checks the ad web views that open with the IllustratedBook and Equipment scenes. Each view gets
 * margins that place a 600x400 area on a 1080x2160 screen, and it loads a page copied into the
 * save folder. On iPhone the views load the iOS page instead, and one view can be hidden and shown
 * without changing the others.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AdvertisingTests : GameTest {
	static WebViewObject WebView (string name) {
		return GameObject.Find (name).GetComponent<WebViewObject> ();
	}

	// a 1080-high reference on a 2160-high screen doubles each 300x200 area to 600x400 on the 1080-wide screen
	static void AssertMargins (WebViewObject webView, int top, int bottom) {
		// Side margins come from centring the 600-wide area on the 1080-wide screen: (1080 - 600)
		// / 2 = 240 on each side.
		Assert.Equal ((240, top, 240, bottom), (webView.left, webView.top, webView.right, webView.bottom));
		// The top and bottom margins must leave the scaled 400 height. For the header, 2160 - 0 -
		// 1760 = 400. For the footer, 2160 - 1560 - 200 = 400, so it sits 200 above the bottom
		// edge.
		Assert.Equal (400, 2160 - top - bottom);
		Assert.True (webView.visibility);
		Assert.Equal ("file://" + Path.Combine (Game.SaveFolder, "advertising.html"), webView.url);
	}

	[Fact]
	public void AdViewsAreSizedOverTheirAreasAndLoadThePage () {
		Game.Start ();
		Game.Do ("tap IllustratedBook/Image");
		AssertMargins (WebView ("IllustratedHeaderWebView"), 0, 1760);
		AssertMargins (WebView ("IllustratedFooterWebView"), 1560, 200);
		// The page the views load is a copy of the streaming-assets file, written into the save
		// folder.
		Assert.Equal (File.ReadAllText (Path.Combine (Application.streamingAssetsPath, "advertising.html")), Game.Saved ("advertising.html"));

		Game.Do ("tap Equipment/Image");
		AssertMargins (WebView ("EquipmentFooterWebView"), 1560, 200);
	}

	[Fact]
	public void OnIosTheAdViewsLoadTheIosPage () {
		// The platform setting is static, so the finally block sets it back to Android for the
		// tests that follow.
		Application.platform = RuntimePlatform.IPhonePlayer;
		try {
			Game.Start ();
			Game.Do ("tap IllustratedBook/Image");
			Assert.EndsWith ("advertising_ios.html", WebView ("IllustratedHeaderWebView").url);
			Assert.EndsWith ("advertising_ios.html", WebView ("IllustratedFooterWebView").url);
			Game.Do ("tap Equipment/Image");
			Assert.EndsWith ("advertising_ios.html", WebView ("EquipmentFooterWebView").url);
		} finally {
			Application.platform = RuntimePlatform.Android;
		}
	}

	[Fact]
	public void SetVisibilityHidesAndShowsTheWebView () {
		Game.Start ();
		Game.Do ("tap IllustratedBook/Image");
		IllustratedHeaderAdvertisingView header = GameObject.Find ("IllustratedHeaderAdvertisingView").GetComponent<IllustratedHeaderAdvertisingView> ();
		// Hiding the header view must leave the footer's web view visible.
		header.SetVisibility (false);
		Assert.False (WebView ("IllustratedHeaderWebView").visibility);
		Assert.True (WebView ("IllustratedFooterWebView").visibility);
		header.SetVisibility (true);
		Assert.True (WebView ("IllustratedHeaderWebView").visibility);
	}
}

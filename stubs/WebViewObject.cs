// Stand-in for the web view plug-in (WebViewObject). No renderer here: it keeps and prints what it
// is told, and the example shows that on its screen.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour {
	public int left, top, right, bottom;
	public bool visibility;
	public string url;

	public void Init (Action<string> cb = null) {
		Print ("init");
	}

	public void SetMargins (int left, int top, int right, int bottom) {
		this.left = left;
		this.top = top;
		this.right = right;
		this.bottom = bottom;
		Print (string.Format ("margins left {0} top {1} right {2} bottom {3}", left, top, right, bottom));
	}

	public void SetVisibility (bool v) {
		visibility = v;
		Print (v ? "shown" : "hidden");
	}

	public void LoadURL (string url) {
		this.url = url;
		Print ("load " + url);
	}

	public void EvaluateJS (string js) {
		Print ("js " + js);
	}

	void Print (string what) {
		Console.WriteLine ("(web view " + gameObject.name + ") " + what);
	}
}

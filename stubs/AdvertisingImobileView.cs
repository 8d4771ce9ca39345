// Stand-in for the ad network's text popup ad (AdvertisingImobileView). Ad services are not
// rebuilt: it only prints that the popup ad was started.
using System;

public class AdvertisingImobileView {
	public static void ShowTextPopupStart () {
		Console.WriteLine ("(ad) text popup ad started");
	}
}

/*
 * Checks the start scene, the bottom menu, the debug switches and the label helpers. Menu taps are
 * traced through the sound, the greyed button and the static tap counter. The debug getters are
 * checked before and after the debug flag opens. The label lookups are checked by index, at random
 * and with formatting.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class StartAndMenuTests : GameTest {
	const string Menu = "UICanvas/Offset/Bottom/Background/";

	[Fact]
	public void StartOpensWorkingWithItsButtonGreyed () {
		string screen = Game.Start ();
		Assert.Contains ("== Working ==", screen);
		Assert.Contains (Menu + "Working/Image: grey, button", screen);
		Assert.Contains (Menu + "Equipment/Image: white, button", screen);
	}

	[Fact]
	public void MenuOpensEachSceneOnceAndCountsTheTaps () {
		Game.Start ();
		// The tap counter is static and Game.Start does not reset it, so the test counts from
		// whatever earlier tests left.
		int taps = MenuButtonView.menuTapCnt;
		foreach (string scene in new[] { "IllustratedBook", "Equipment", "Record", "Working" }) {
			string screen = Game.Do ("tap " + scene + "/Image");
			Assert.Contains ("== " + scene + " ==", screen);
			Assert.Contains (Menu + scene + "/Image: grey", screen);
			Assert.Contains ("(sound) SE_Yes", screen);
			Assert.Equal (++taps, MenuButtonView.menuTapCnt);
		}
		// Tapping the scene already shown plays no sound and leaves the count unchanged.
		string again = Game.Do ("tap Working/Image");
		Assert.DoesNotContain ("(sound)", again);
		Assert.Contains ("== Working ==", again);
		Assert.Equal (taps, MenuButtonView.menuTapCnt);
	}

	[Fact]
	public void DebugUtilsAnswerReleaseUnlessDebugIsOpen () {
		Game.Start ();
		// Every debug source is set to the debug server, so any getter that ignored the closed
		// flag would answer debug.
		RootContext.Instance.debugModel = new DebugModel { dbAsseceServer = DBAsseceServer.DebugServer, loadAssetbundleJsonFrom = LoadJsonFrom.DebugServer, loadAssetbundleFileFrom = LoadAssetFrom.DebugServer, loadJsonFrom = LoadJsonFrom.DebugServer };
		Assert.False (DebugUtils.IsDebugMode ());
		Assert.Equal (LoadJsonFrom.ReleaseServer, DebugUtils.AssetbundleJsonLoadFrom ());
		Assert.Equal (LoadAssetFrom.ReleaseServer, DebugUtils.AssetbundleFileFrom ());
		Assert.Equal (LoadJsonFrom.ReleaseServer, DebugUtils.VersionCheckJsonLoadFrom ());
		Assert.Equal (DBAsseceServer.ReleaseServer, DebugUtils.DatabaseAsseceServer ());
		// Object loading answers Resources in both states, since the debug model has no setting
		// for it.
		Assert.Equal (LoadObjectFrom.Resources, DebugUtils.ObjectLoadFrom ());

		RootContext.Instance.isOpenDebug = true;
		Assert.Equal (LoadJsonFrom.DebugServer, DebugUtils.AssetbundleJsonLoadFrom ());
		Assert.Equal (LoadAssetFrom.DebugServer, DebugUtils.AssetbundleFileFrom ());
		Assert.Equal (LoadJsonFrom.DebugServer, DebugUtils.VersionCheckJsonLoadFrom ());
		Assert.Equal (DBAsseceServer.DebugServer, DebugUtils.DatabaseAsseceServer ());
		Assert.Equal (LoadObjectFrom.Resources, DebugUtils.ObjectLoadFrom ());
	}

	[Fact]
	public void LabelUtilsGiveTheMessageByIndexOrAtRandom () {
		List<string> sns = Enumerable.Range (1, 11).Select (i => LabelUtils.GetSNSContants (i)).ToList ();
		List<string> advice = Enumerable.Range (1, 10).Select (i => LabelUtils.GetResultAdvice (i)).ToList ();
		Assert.Equal (11, sns.Distinct ().Count ());
		Assert.Equal (10, advice.Distinct ().Count ());
		Assert.StartsWith ("★ちりめんだよ！にぼしじゃないよ！★", sns[1]);
		Assert.Equal ("ゲームを休むばあいは、とりあえずしいれてから！", advice[1]);
		// Index 12 gives the same message as index 1.
		Assert.Equal (sns[0], LabelUtils.GetSNSContants (12));
		// Advice index 0 also falls back to index 1's advice.
		Assert.Equal (advice[0], LabelUtils.GetResultAdvice (0));
		// Each random pick must be one of the indexed messages, checked over 200 draws.
		for (int i = 0; i < 200; i++) {
			Assert.Contains (LabelUtils.GetSNSContants (), sns);
			Assert.Contains (LabelUtils.GetResultAdvice (), advice);
		}
		// The format follows string.Format, so {1:#,0} groups 1000 as 1,000.
		Assert.Equal ("レベル：3 / 1,000", LabelUtils.LabelFormat ("レベル：{0} / {1:#,0}", 3, 1000));
		// An empty or null format gives null, not an empty string.
		Assert.Null (LabelUtils.LabelFormat (""));
		Assert.Null (LabelUtils.LabelFormat (null));
	}
}

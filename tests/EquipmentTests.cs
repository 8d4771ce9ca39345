/*
 * Drives the Equipment scene from prepared save files through the tutorial unlock, normal unlocks,
 * refused unlocks, closing and resuming. Each test writes the record and tutorial JSON before
 * Game.Start, so the game loads them at startup. The tests then check the rendered screen text,
 * the saved files and the singletons, and a second Game.Start shows what survives a restart.
 */
using Xunit;

public class EquipmentTests : GameTest {
	const string Center = "UIContentCanvas/Offset/Center/";
	const string Confirm = "ConfirmCanvas/ConfirmOffset/Background/";

	/// <summary>
	/// Writes the save files before starting, so the game loads them. The opened level is one below
	/// nextLevel; for example, nextLevel 2 saves openedEquipmentLevel 1.
	/// </summary>
	static string OpenEquipment (double money, int rate, int nextLevel) {
		Game.Save ("UserOtherInfo.json", "{\"tutorialCompletion_1\":true}");
		Game.Save ("RecordInfo.json", "{\"totalMoney\":" + money + ",\"openedEquipmentLevel\":" + (nextLevel - 1) + ",\"nextOpenEquipmentLevel\":" + nextLevel + ",\"collectionRate\":" + rate + "}");
		Game.Start ();
		return Game.Do ("tap Equipment/Image");
	}

	[Fact]
	public void TutorialOpensLevelOneAndThenTheStory () {
		// With nothing saved, the tutorial is not complete, so level 1 shows and there is no close
		// button.
		Game.Start ();
		string screen = Game.Do ("tap Equipment/Image");
		Assert.Contains (Center + "Info_1/FactoryLebel: \"こうじょうレベル：1\"", screen);
		Assert.Contains (Center + "Info_3/Title: \"ちいさなこうば\"", screen);
		Assert.DoesNotContain ("CloseButton", screen);

		// During the tutorial, the confirm dialog blocks the content canvas and disables No, so
		// Yes is the only way out.
		screen = Game.Do ("tap Info_7/EntryButton");
		Assert.Contains ("UIContentCanvas: input blocked", screen);
		Assert.Contains (Confirm + "ContentPanel/Factory/Background/Image: white, sprite factory_1", screen);
		Assert.Contains (Confirm + "NoButton: grey, button (disabled)", screen);
		Assert.Contains ("(nothing to tap at NoButton)", Game.Do ("tap NoButton"));

		Assert.Contains ("== Story ==", Game.Do ("tap YesButton"));
		Assert.Equal ("{\"tutorialCompletion_1\":true,\"nowStoryID\":\"story1\"}", Game.Saved ("UserOtherInfo.json"));

		// A restart reloads the saved story and shows level 2 with the close button back.
		Game.Start ();
		screen = Game.Do ("tap Equipment/Image");
		Assert.Contains ("こうじょうレベル：2", screen);
		Assert.Contains ("CloseButton: white, button", screen);
		Assert.Equal ("story1", SingletonScriptableObject<UserOtherConst>.Instance.UserOtherInfo.nowStoryID);
	}

	[Fact]
	public void NextLevelIsShownAndOpenWhenMoneyAndRateSuffice () {
		// Money of 1000 exactly matches level 2's price and the entry button is white, so a price
		// equal to the money is enough.
		string screen = OpenEquipment (1000, 0, 2);
		Assert.Contains (Center + "Info_1/FactoryLebel: \"こうじょうレベル：2\"", screen);
		Assert.Contains (Center + "Info_3/Title: \"ベルトコンベア\"", screen);
		Assert.Contains (Center + "Info_4/FactoryContents: \"ながれてくるちりめんをせんべつする。\"", screen);
		Assert.Contains (Center + "Info_6/FactoryPrice: \"ずかん<color=red>0%</color>たっせい／<color=blue>1,000えん</color>\"", screen);
		Assert.Contains (Center + "Info_2/Factory/Image: white, sprite factory_2", screen);
		Assert.Contains (Center + "Info_7/EntryButton: white, button", screen);
	}

	[Theory]
	[InlineData (999, 100, 2)]		// money short
	[InlineData (20000, 9, 3)]		// collection rate short
	public void EntryIsGreyAndDeadWhenAConditionFalls (double money, int rate, int nextLevel) {
		string screen = OpenEquipment (money, rate, nextLevel);
		Assert.Contains (Center + "Info_7/EntryButton: grey, button (disabled)", screen);
		Assert.Contains ("(nothing to tap at EntryButton)", Game.Do ("tap EntryButton"));
	}

	[Fact]
	public void TopLevelHidesTheConditionAndCannotBeOpened () {
		// Level 4 is shown as the top level, so no price line appears and entry stays disabled
		// even with ample money and rate.
		string screen = OpenEquipment (1000000, 100, 4);
		Assert.Contains ("こうじょうレベル：4", screen);
		Assert.DoesNotContain ("FactoryPrice", screen);
		Assert.Contains (Center + "Info_7/EntryButton: grey, button (disabled)", screen);
	}

	[Fact]
	public void UnlockPaysSavesAndShowsTheNextLevelAfterARestart () {
		OpenEquipment (20000, 20, 2);
		// Choosing No plays SE_No, removes the dialog and unblocks input, with nothing paid.
		Game.Do ("tap EntryButton");
		string screen = Game.Do ("tap NoButton");
		Assert.Contains ("(sound) SE_No", screen);
		Assert.DoesNotContain ("ConfirmCanvas", screen);
		Assert.DoesNotContain ("input blocked", screen);

		Game.Do ("tap EntryButton");
		// Choosing Yes pays 1000 of the 20000, leaving 19000. It moves the levels to 2 opened and
		// 3 next, lists level 2 as bought and sets the story to story2.
		Assert.Contains ("== Story ==", Game.Do ("tap YesButton"));
		Assert.Equal ("{\"totalMoney\":19000.0,\"openedEquipmentLevel\":2,\"nextOpenEquipmentLevel\":3,\"collectionRate\":20}", Game.Saved ("RecordInfo.json"));
		Assert.Equal ("{\"shiireList\":[{\"level\":2}]}", Game.Saved ("MyShiireListInfo.json"));
		Assert.Contains ("\"story2\"", Game.Saved ("UserOtherInfo.json"));
		FactoryModel master = SingletonScriptableObject<Mst_FactoryConst>.Instance.GetFactoryModelByLebel (2);
		FactoryModel opened = SingletonScriptableObject<UserFactoryConst>.Instance.myFactory.myFactoryList[0];
		// The opened factory is a separate object whose JSON equals the level 2 master's.
		Assert.NotSame (master, opened);
		Assert.Equal (LitJson.JsonMapper.ToJson (master), LitJson.JsonMapper.ToJson (opened));

		Game.Start ();
		screen = Game.Do ("tap Equipment/Image");
		Assert.Contains ("こうじょうレベル：3", screen);
		// After the restart, level 3 costs 12,345. That is covered by the 19000 left, so entry is
		// white.
		Assert.Contains ("<color=blue>12,345えん</color>", screen);
		Assert.Contains ("EntryButton: white, button", screen);
		Assert.Equal (19000, SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.totalMoney);
		// Reloading after the restart must not add a second copy of the opened factory.
		Assert.Single (SingletonScriptableObject<UserFactoryConst>.Instance.myFactory.myFactoryList);
	}

	[Fact]
	public void CloseGoesToWorking () {
		OpenEquipment (0, 0, 2);
		// Closing plays SE_No and returns to the Working scene.
		string screen = Game.Do ("tap CloseButton");
		Assert.Contains ("(sound) SE_No", screen);
		Assert.Contains ("== Working ==", screen);
	}

	[Fact]
	public void ResumeStartsThePopupAd () {
		OpenEquipment (0, 0, 2);
		// Pausing shows no ad; only resuming starts the popup ad.
		Assert.DoesNotContain ("(ad)", Game.Do ("pause"));
		Assert.Contains ("(ad) text popup ad started", Game.Do ("resume"));
	}
}

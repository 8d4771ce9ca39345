/*
 * Checks the record scene's story list, both with no saved record file and with saved stories.
 * Each story is shown as "no. title：description" on its own line.
 */
using Xunit;

public class RecordTests : GameTest {
	const string RecordText = "Record/UIContentCanvas/RecordView/RecordText: ";

	[Fact]
	public void WithNothingSavedFactoryOnesStoryIsListed () {
		Game.Start ();
		Assert.Contains (RecordText + "\"1. こうばのはじまり：ねことこうじょうちょうが、ちいさなこうばをひらく。\"", Game.Do ("tap Record/Image"));
	}

	[Fact]
	public void TheSavedStoriesAreListedInTheirOrder () {
		// Stories are saved here with number 3 before number 1. The listing keeps that saved order
		// instead of sorting by number.
		Game.Save ("RecordStoryInfo.record", "{\"recordStorySetList\":[" +
			"{\"recordStoryInfo\":{\"no\":3,\"story_id\":\"story3\",\"title\":\"かわかすのだ\",\"Description\":\"ひなた\"}}," +
			"{\"recordStoryInfo\":{\"no\":1,\"story_id\":\"story1\",\"title\":\"はじまり\",\"Description\":\"こうば\"}}]}");
		Game.Start ();
		Assert.Contains (RecordText + "\"3. かわかすのだ：ひなた\n1. はじまり：こうば\"", Game.Do ("tap Record/Image"));
	}
}

/*
 * Supplies the game's Japanese message texts: eleven share messages ending in hashtags and ten
 * short advice lines, each picked either at random or by index. Each group has two overloads. The
 * parameterless one draws an index with UnityEngine.Random.Range and returns a literal. The
 * indexed one returns the same literals passed through LabelFormat. The overloads keep separate
 * copies of every text, so an edit made in one must be repeated in the other, or the random and
 * indexed results will differ.
 */
using UnityEngine;

/// <summary>
/// Holds only static members and no fields, so no state carries over between calls and callers
/// never need an instance.
/// </summary>
public class LabelUtils
{
	/* ==========================================================================
	 * Format
	 * ========================================================================== */
	/*-------------------------------------------------------
	 * Format.
	 *-------------------------------------------------------*/
	public static string LabelFormat(string label, params object[] args){
		// A null or empty label returns null before string.Format is reached, so that input gives
		// callers a null result instead of an exception.
		if(string.IsNullOrEmpty(label))
		{
			return null;
		}
		// string.Format replaces {0}, {1} and so on with the matching entries of args. A
		// placeholder whose index is at or beyond args.Length throws FormatException, and a
		// literal brace must be doubled. None of the texts in this class contain braces, so the
		// output equals the label and args has no effect.
		return string.Format(label, args);
	}
	
	/* ==========================================================================
	 * Constants
	 * ========================================================================== */
	/*-------------------------------------------------------
	 * SNS Constants.
	 *-------------------------------------------------------*/
	public static string GetSNSContants()
	{
		string result = null;
		// The int overload of Random.Range excludes its upper bound, so this yields 1 through 11,
		// exactly the case labels below. Adding a twelfth text therefore means raising 12 to 13,
		// or the new case is never drawn.
		int labelIndex = UnityEngine.Random.Range(1, 12);
		switch (labelIndex) {
		case 1:
			// All eleven texts share their last three lines and differ only in the starred first
			// line.
			result = 
				"★もんすたあがいっぱい★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 2:
			result = 
				"★ちりめんだよ！にぼしじゃないよ！★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 3:
			result = 
				"★こうじょうちょうがくずすぎる★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 4:
			result = 
				"★あざといねこのかわいさ★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 5:
			result = 
				"★えいせいめん？フィクションだ★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 6:
			result = 
				"★べんきょうにもなる！…かも★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 7:
			result = 
				"★ねこがたくさん！あつｍ★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 8:
			result = 
				"★めざせちりめんますたー★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 9:
			result = 
				"★ねこのてもかりたい！かりた！★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 10:
			result = 
				"★ちりめんたべて、まんぞくさん★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		case 11:
			result = 
				"★どうも、じもとのいいおじさんです★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		// Repeats the case 1 text. With the current range, this branch is reached only if the
		// Random.Range bounds are widened past the case labels.
		default:
			result = 
				"★もんすたあがいっぱい★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/"
				;
			break;
		}
		return result;
	}
	/// <summary>
	/// Chooses the text by _labelIndex instead of at random, then formats it with args. Any index
	/// outside 1–11, for example 0 or 12, falls to the default and gets the case 1 text. Every
	/// label here is non-empty, so the result is never null.
	/// </summary>
	public static string GetSNSContants(int _labelIndex, params object[] args){
		string result = null;
		switch (_labelIndex) {
		case 1:
			result = LabelFormat(
				"★もんすたあがいっぱい★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 2:
			result = LabelFormat(
				"★ちりめんだよ！にぼしじゃないよ！★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 3:
			result = LabelFormat(
				"★こうじょうちょうがくずすぎる★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 4:
			result = LabelFormat(
				"★あざといねこのかわいさ★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 5:
			result = LabelFormat(
				"★えいせいめん？フィクションだ★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 6:
			result = LabelFormat(
				"★べんきょうにもなる！…かも★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 7:
			result = LabelFormat(
				"★ねこがたくさん！あつｍ★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 8:
			result = LabelFormat(
				"★めざせちりめんますたー★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 9:
			result = LabelFormat(
				"★ねこのてもかりたい！かりた！★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 10:
			result = LabelFormat(
				"★ちりめんたべて、まんぞくさん★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		case 11:
			result = LabelFormat(
				"★どうも、じもとのいいおじさんです★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		// Catches every index other than 1–11, giving out-of-range callers the first message
		// instead of null.
		default:
			result = LabelFormat(
				"★もんすたあがいっぱい★\n" +
				"ねことこうじょうちょうのゆるゆるゲーム。\n" +
				"ちりめんをせんべつして、ストーリーをすすめよう。\n" +
				"#ゆるねこ日和 #アプリ #放置 #ねこ #にゃんこ\n" +
				"http://www.gamestudio.example/special/chirimen/", args);
			break;
		}
		return result;
	}
	
	/*-------------------------------------------------------
	 * Result Advice Constants.
	 *-------------------------------------------------------*/
	public static string GetResultAdvice()
	{
		string result = null;
		// Yields 1 through 10 because the upper bound is exclusive, matching the ten advice cases,
		// so the default below is unreachable from this call.
		int labelIndex = UnityEngine.Random.Range(1, 11);
		switch (labelIndex) {
		case 1:
			result = "タップでこうじょうちょうががんばる！";
			break;
		case 2:
			result = "ゲームを休むばあいは、とりあえずしいれてから！";
			break;
		case 3:
			result = "あたらしいしいれさきは、きほんてきにかせげる！";
			break;
		case 4:
			result = "どうがこうこくをみると、ウィンウィンだ！";
			break;
		case 5:
			result = "ずかんのもんすたあしょうかいを見ると、なごむ！";
			break;
		case 6:
			result = "テレビを見ながらでも、タップしてればふえてる！";
			break;
		case 7:
			result = "レビューとか書いてくれると、ねこが！…なんもない！";
			break;
		case 8:
			result = "シェアとかしてくれると、売上がふえる！ともだち少なくてもかまわない！";
			break;
		case 9:
			result = "わるいけど、そんなにこつはない！シンプルなゲームなのだ！";
			break;
		case 10:
			result = "せつびどうにゅうでストーリーがすすむ！せつびじたいはいみない！";
			break;
		// Duplicates the case 1 advice, so any unexpected index still produces a displayable line.
		default:
			result = "タップでこうじょうちょうががんばる！";
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Indexed counterpart of the random advice picker, with texts that must stay in step with the
	/// literals above. Valid indices are 1–10. Note that 11, valid for GetSNSContants, falls to the
	/// default here and returns the case 1 advice.
	/// </summary>
	public static string GetResultAdvice(int _labelIndex, params object[] args){
		string result = null;
		switch (_labelIndex) {
		case 1:
			// LabelFormat returns these literals unchanged, because no advice text has a
			// placeholder for args to fill.
			result = LabelFormat(
				"タップでこうじょうちょうががんばる！", args);
			break;
		case 2:
			result = LabelFormat(
				"ゲームを休むばあいは、とりあえずしいれてから！", args);
			break;
		case 3:
			result = LabelFormat(
				"あたらしいしいれさきは、きほんてきにかせげる！", args);
			break;
		case 4:
			result = LabelFormat(
				"どうがこうこくをみると、ウィンウィンだ！", args);
			break;
		case 5:
			result = LabelFormat(
				"ずかんのもんすたあしょうかいを見ると、なごむ！", args);
			break;
		case 6:
			result = LabelFormat(
				"テレビを見ながらでも、タップしてればふえてる！", args);
			break;
		case 7:
			result = LabelFormat(
				"レビューとか書いてくれると、ねこが！…なんもない！", args);
			break;
		case 8:
			result = LabelFormat(
				"シェアとかしてくれると、売上がふえる！ともだち少なくてもかまわない！", args);
			break;
		case 9:
			result = LabelFormat(
				"わるいけど、そんなにこつはない！シンプルなゲームなのだ！", args);
			break;
		case 10:
			result = LabelFormat(
				"せつびどうにゅうでストーリーがすすむ！せつびじたいはいみない！", args);
			break;
		default:
			result = LabelFormat(
				"タップでこうじょうちょうががんばる！", args);
			break;
		}
		return result;
	}
}

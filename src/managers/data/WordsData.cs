/*
 * Masks banned words in text, using the list given to InitData.
 */
namespace managers.data {
	using System.Collections.Generic;
	using static protobufdata.Param;
	
	
public class WordsData {
	
	
	private static List<string> badwords;
	
public WordsData() {
}

	public static void InitData(List<string> badwordsSelravik) {
		WordsData.badwords = badwordsSelravik;
	}
	
	/// <summary>
	/// Replaces each banned word's occurrences with asterisks of equal length, in list order, so
	/// later words see the earlier masking. With "bc" banned, "abcd" becomes "a**d".
	/// </summary>
	public static string ProcessBad(string word) {
		foreach (string bad in badwords) {
			if (word.Contains(bad)) {
				word = word.Replace(bad, string.Empty.PadRight(bad.Length, '*'));
			}
		}
		return word;
	}
}
}

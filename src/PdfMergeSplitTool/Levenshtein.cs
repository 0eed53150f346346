/*
 * Computes the edit distance with a full dynamic-programming table, where d[i, j] is the distance
 * between the first i chars of s and the first j of t.
 */
namespace PdfMergeSplitTool
{
	using System;

	/// <summary>
	/// Edit distance between two strings.
	/// </summary>
	public class Levenshtein
	{
		public int iLD(string s, string t)
		{
			int[,] d = new int[s.Length + 1, t.Length + 1];
			for (int i = 0; i <= s.Length; i++)
				d[i, 0] = i;
			for (int j = 0; j <= t.Length; j++)
				d[0, j] = j;
			for (int i = 1; i <= s.Length; i++)
			{
				for (int j = 1; j <= t.Length; j++)
				{
					int cost = s[i - 1] == t[j - 1] ? 0 : 1;
					// Each cell takes the cheapest of a delete, an insert or a match/substitution;
					// for example, "cat" to "cut" ends at 1.
					d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
				}
			}
			return d[s.Length, t.Length];
		}
	}
}

// Stand-in replacement for the ArabicSupport library, written from the game's callers
// (StaticLanguage.ReturnRTLString and FixGUITextCS) and the Unicode Arabic tables.
// It turns logical-order Arabic into joined presentation forms (Arabic Presentation
// Forms-B) ordered for a renderer that lays text out left to right.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	/// <summary>
	/// Shapes and reorders Arabic text for renderers without their own Arabic support.
	/// </summary>
	public static class ArabicFixer
	{
		// Letter -> isolated presentation form. For every letter the final form is isolated + 1;
		// for letters that join on both sides the initial form is isolated + 2 and the medial
		// form is isolated + 3.
		private static readonly Dictionary<char, char> IsolatedForms = new Dictionary<char, char>
		{
			{ '\u0621', '\uFE80' }, // hamza (joins neither side)
			{ '\u0622', '\uFE81' }, // alef with madda above
			{ '\u0623', '\uFE83' }, // alef with hamza above
			{ '\u0624', '\uFE85' }, // waw with hamza above
			{ '\u0625', '\uFE87' }, // alef with hamza below
			{ '\u0626', '\uFE89' }, // yeh with hamza above
			{ '\u0627', '\uFE8D' }, // alef
			{ '\u0628', '\uFE8F' }, // beh
			{ '\u0629', '\uFE93' }, // teh marbuta
			{ '\u062A', '\uFE95' }, // teh
			{ '\u062B', '\uFE99' }, // theh
			{ '\u062C', '\uFE9D' }, // jeem
			{ '\u062D', '\uFEA1' }, // hah
			{ '\u062E', '\uFEA5' }, // khah
			{ '\u062F', '\uFEA9' }, // dal
			{ '\u0630', '\uFEAB' }, // thal
			{ '\u0631', '\uFEAD' }, // reh
			{ '\u0632', '\uFEAF' }, // zain
			{ '\u0633', '\uFEB1' }, // seen
			{ '\u0634', '\uFEB5' }, // sheen
			{ '\u0635', '\uFEB9' }, // sad
			{ '\u0636', '\uFEBD' }, // dad
			{ '\u0637', '\uFEC1' }, // tah
			{ '\u0638', '\uFEC5' }, // zah
			{ '\u0639', '\uFEC9' }, // ain
			{ '\u063A', '\uFECD' }, // ghain
			{ '\u0641', '\uFED1' }, // feh
			{ '\u0642', '\uFED5' }, // qaf
			{ '\u0643', '\uFED9' }, // kaf
			{ '\u0644', '\uFEDD' }, // lam
			{ '\u0645', '\uFEE1' }, // meem
			{ '\u0646', '\uFEE5' }, // noon
			{ '\u0647', '\uFEE9' }, // heh
			{ '\u0648', '\uFEED' }, // waw
			{ '\u0649', '\uFEEF' }, // alef maksura
			{ '\u064A', '\uFEF1' }, // yeh
		};

		// Letters that join only to the letter before them, breaking the join after them.
		private const string RightJoiningOnly = "\u0622\u0623\u0624\u0625\u0627\u0629\u062F\u0630\u0631\u0632\u0648\u0649";

		private const char Hamza = '\u0621';
		private const char Lam = '\u0644';
		private const char Tatweel = '\u0640';

		/// <summary>
		/// Turns logical-order Arabic into joined presentation forms ordered for left-to-right
		/// layout. Each line (split on '\n') is handled on its own; runs of Latin letters and
		/// digits keep their own order.
		/// </summary>
		/// <param name="str">Text in logical (typing) order.</param>
		/// <param name="showTashkeel">Keep the short-vowel marks (harakat) instead of dropping them.</param>
		/// <param name="useHinduNumbers">Write the digits 0-9 as Arabic-Indic digits.</param>
		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(str))
			{
				return str;
			}

			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				bool carriageReturn = line.EndsWith("\r");
				if (carriageReturn)
				{
					line = line.Substring(0, line.Length - 1);
				}
				lines[i] = FixLine(line, showTashkeel, useHinduNumbers) + (carriageReturn ? "\r" : "");
			}
			return string.Join("\n", lines);
		}

		private static string FixLine(string line, bool showTashkeel, bool useHinduNumbers)
		{
			// Shape in logical order: one cluster per base character, with its marks after it.
			var clusters = new List<StringBuilder>();
			bool hasArabic = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (IsTashkeel(c))
				{
					if (showTashkeel)
					{
						if (clusters.Count == 0)
						{
							clusters.Add(new StringBuilder());
						}
						clusters[clusters.Count - 1].Append(c);
					}
					continue;
				}

				if (c >= '\u0600' && c <= '\u06FF')
				{
					hasArabic = true;
				}

				if (c == Lam)
				{
					int alefIndex = NextBase(line, i);
					char ligature = alefIndex >= 0 ? LamAlefIsolated(line[alefIndex]) : '\0';
					if (ligature != '\0')
					{
						bool joinsBefore = JoinsToNext(PreviousBase(line, i), line);
						var cluster = new StringBuilder().Append((char)(ligature + (joinsBefore ? 1 : 0)));
						// Marks between lam and alef stay with the ligature.
						for (int j = i + 1; j < alefIndex; j++)
						{
							if (showTashkeel)
							{
								cluster.Append(line[j]);
							}
						}
						clusters.Add(cluster);
						i = alefIndex;
						continue;
					}
				}

				clusters.Add(new StringBuilder().Append(Shape(line, i, useHinduNumbers)));
			}

			if (!hasArabic)
			{
				// Nothing right-to-left here: keep the order as it is.
				var plain = new StringBuilder();
				foreach (StringBuilder cluster in clusters)
				{
					plain.Append(cluster);
				}
				return plain.ToString();
			}

			// Reverse the clusters, keeping each maximal run of Latin letters / digits (with
			// internal . , : -) in its own order and mirroring brackets.
			var result = new StringBuilder(line.Length);
			int end = clusters.Count;
			while (end > 0)
			{
				int last = end - 1;
				if (IsLeftToRight(clusters[last]))
				{
					int start = last;
					while (start > 0 && (IsLeftToRight(clusters[start - 1])
						|| (start > 1 && IsRunInternal(clusters[start - 1]) && IsLeftToRight(clusters[start - 2]))))
					{
						start--;
					}
					for (int k = start; k <= last; k++)
					{
						result.Append(clusters[k]);
					}
					end = start;
				}
				else
				{
					StringBuilder cluster = clusters[last];
					if (cluster.Length == 1)
					{
						result.Append(Mirror(cluster[0]));
					}
					else
					{
						result.Append(cluster);
					}
					end = last;
				}
			}
			return result.ToString();
		}

		/// <summary>Picks the presentation form of the character at index, or converts a digit.</summary>
		private static char Shape(string line, int index, bool useHinduNumbers)
		{
			char c = line[index];
			if (c >= '0' && c <= '9')
			{
				return useHinduNumbers ? (char)('\u0660' + (c - '0')) : c;
			}

			char isolated;
			if (!IsolatedForms.TryGetValue(c, out isolated))
			{
				return c;
			}
			if (c == Hamza)
			{
				return isolated;
			}

			bool joinsBefore = JoinsToNext(PreviousBase(line, index), line);
			bool joinsAfter = JoinsToNext(index, line) && JoinsToPrevious(NextBase(line, index), line);
			if (joinsBefore && joinsAfter)
			{
				return (char)(isolated + 3);
			}
			if (joinsBefore)
			{
				return (char)(isolated + 1);
			}
			if (joinsAfter)
			{
				return (char)(isolated + 2);
			}
			return isolated;
		}

		/// <summary>True when the letter at index can join the letter after it.</summary>
		private static bool JoinsToNext(int index, string line)
		{
			if (index < 0)
			{
				return false;
			}
			char c = line[index];
			if (c == Tatweel)
			{
				return true;
			}
			return c != Hamza && IsolatedForms.ContainsKey(c) && RightJoiningOnly.IndexOf(c) < 0;
		}

		/// <summary>True when the letter at index can join the letter before it.</summary>
		private static bool JoinsToPrevious(int index, string line)
		{
			if (index < 0)
			{
				return false;
			}
			char c = line[index];
			return c == Tatweel || (c != Hamza && IsolatedForms.ContainsKey(c));
		}

		private static int PreviousBase(string line, int index)
		{
			for (int i = index - 1; i >= 0; i--)
			{
				if (!IsTashkeel(line[i]))
				{
					return i;
				}
			}
			return -1;
		}

		private static int NextBase(string line, int index)
		{
			for (int i = index + 1; i < line.Length; i++)
			{
				if (!IsTashkeel(line[i]))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>Isolated lam-alef ligature for an alef variant (final form is + 1), or '\0'.</summary>
		private static char LamAlefIsolated(char alef)
		{
			switch (alef)
			{
				case '\u0622': return '\uFEF5';
				case '\u0623': return '\uFEF7';
				case '\u0625': return '\uFEF9';
				case '\u0627': return '\uFEFB';
				default: return '\0';
			}
		}

		private static bool IsTashkeel(char c)
		{
			return (c >= '\u064B' && c <= '\u0652') || c == '\u0670';
		}

		private static bool IsLeftToRight(StringBuilder cluster)
		{
			if (cluster.Length == 0)
			{
				return false;
			}
			char c = cluster[0];
			if (c >= '0' && c <= '9')
			{
				return true;
			}
			if (c >= '\u0660' && c <= '\u0669')
			{
				return true;
			}
			return char.IsLetter(c) && c < '\u0590';
		}

		private static bool IsRunInternal(StringBuilder cluster)
		{
			return cluster.Length == 1 && ".,:-".IndexOf(cluster[0]) >= 0;
		}

		private static char Mirror(char c)
		{
			switch (c)
			{
				case '(': return ')';
				case ')': return '(';
				case '[': return ']';
				case ']': return '[';
				case '{': return '}';
				case '}': return '{';
				default: return c;
			}
		}
	}
}

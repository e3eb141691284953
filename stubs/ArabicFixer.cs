// Stand-in for the ArabicSupport plug-in (ArabicSupport.ArabicFixer), which no package serves: a small
// real one. Arabic letters take their joined forms (isolated, final, initial, medial, and the lam-alef
// ligatures), read from Unicode's presentation forms; a line with right-to-left letters (Arabic or
// Hebrew) is reversed for a left-to-right renderer, keeping runs of digits and Latin letters in order.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        /// <summary>Each letter's forms in Unicode's order: isolated, final, initial, medial.</summary>
        static readonly Dictionary<char, string> forms = new Dictionary<char, string>();
        /// <summary>The lam-alef ligature for each alef: isolated, final.</summary>
        static readonly Dictionary<char, string> lamAlef = new Dictionary<char, string>();

        static ArabicFixer()
        {
            for (char c = '\uFE80'; c <= '\uFEFC'; c++)
            {
                string letter = c.ToString().Normalize(NormalizationForm.FormKC);
                var table = letter.Length == 1 ? forms : lamAlef;
                char key = letter[letter.Length - 1];
                table[key] = (table.TryGetValue(key, out string known) ? known : "") + c;
            }
        }

        static bool IsMark(char c) { return char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.NonSpacingMark; }
        static bool IsRightToLeft(char c) { return (c >= '\u0590' && c <= '\u06FF') || (c >= '\uFB1D' && c <= '\uFEFC'); }
        static bool KeepsOrder(char c) { return (c < 128 && char.IsLetterOrDigit(c)) || (c >= '\u0660' && c <= '\u0669'); }

        public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
        {
            if (text == null) return "";
            return string.Join("\n", text.Split('\n').Select(line => Reverse(Shape(line, showTashkeel, useHinduNumbers))));
        }

        static string Shape(string line, bool showTashkeel, bool useHinduNumbers)
        {
            string source = showTashkeel ? line : new string(line.Where(c => !(IsMark(c) && IsRightToLeft(c))).ToArray());
            var shaped = new StringBuilder();
            for (int i = 0; i < source.Length; i++)
            {
                char c = source[i];
                if (useHinduNumbers && c >= '0' && c <= '9') c = (char)('\u0660' + c - '0');
                if (!forms.ContainsKey(c))
                {
                    shaped.Append(c);
                    continue;
                }
                int previous = i - 1, next = i + 1;
                while (previous >= 0 && IsMark(source[previous])) previous--;
                while (next < source.Length && IsMark(source[next])) next++;
                bool joinsBefore = forms[c].Length > 1 && previous >= 0 && forms.TryGetValue(source[previous], out string before) && before.Length == 4;
                if (c == '\u0644' && next < source.Length && lamAlef.ContainsKey(source[next]))
                {
                    shaped.Append(lamAlef[source[next]][joinsBefore ? 1 : 0]);
                    shaped.Append(source, i + 1, next - i - 1);
                    i = next;
                    continue;
                }
                bool joinsAfter = forms[c].Length == 4 && next < source.Length && forms.ContainsKey(source[next]);
                shaped.Append(forms[c][joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0)]);
            }
            return shaped.ToString();
        }

        /// <summary>Reverses a right-to-left line by letter with its marks, runs kept in order.</summary>
        static string Reverse(string line)
        {
            if (!line.Any(IsRightToLeft)) return line;
            var tokens = new List<string>();
            for (int i = 0; i < line.Length;)
            {
                int end = i + 1;
                if (KeepsOrder(line[i]))
                {
                    while (end < line.Length && (KeepsOrder(line[end]) || IsMark(line[end]))) end++;
                }
                else
                {
                    while (end < line.Length && IsMark(line[end])) end++;
                }
                tokens.Add(line.Substring(i, end - i));
                i = end;
            }
            tokens.Reverse();
            return string.Concat(tokens);
        }
    }
}

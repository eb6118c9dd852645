// Stand-in for Microsoft Word's spelling checker (Microsoft.Office.Interop.Word SpellingSuggestions): words are looked up in Debian's word lists (wspanish, wamerican).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class SpellingSuggestion
    {
        internal SpellingSuggestion(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class SpellingSuggestions : IEnumerable
    {
        private readonly List<SpellingSuggestion> items;

        internal SpellingSuggestions(IEnumerable<string> names)
        {
            items = names.Select(n => new SpellingSuggestion(n)).ToList();
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    internal static class WordLists
    {
        private static readonly string[] Files = { "/usr/share/dict/spanish", "/usr/share/dict/american-english" };
        private static HashSet<string> words;

        private static HashSet<string> Words
        {
            get
            {
                if (words == null)
                    words = new HashSet<string>(Files.Where(File.Exists).SelectMany(File.ReadLines), StringComparer.Ordinal);
                return words;
            }
        }

        private static string Clean(string word) => new string(word.Trim().SkipWhile(c => !char.IsLetterOrDigit(c)).Reverse().SkipWhile(c => !char.IsLetterOrDigit(c)).Reverse().ToArray());

        internal static bool IsKnown(string word, bool ignoreUppercase)
        {
            word = Clean(word);
            if (word.Length == 0 || word.Any(char.IsDigit) || (ignoreUppercase && word == word.ToUpper()))
                return true;
            return Words.Contains(word) || Words.Contains(word.ToLower());
        }

        // The closest listed words, at most two edits away, nearest first.
        internal static IEnumerable<string> Suggest(string word)
        {
            word = Clean(word);
            string lower = word.ToLower();
            var found = Words.Where(w => Math.Abs(w.Length - lower.Length) <= 2)
                .Select(w => new { Word = w, Distance = Distance(lower, w.ToLower()) })
                .Where(c => c.Distance <= 2)
                .OrderBy(c => c.Distance).ThenBy(c => c.Word, StringComparer.Ordinal)
                .Select(c => word.Length > 0 && char.IsUpper(word[0]) ? char.ToUpper(c.Word[0]) + c.Word.Substring(1) : c.Word);
            return found.Distinct().Take(8).ToList();
        }

        // Edit distance counting insertions, deletions, substitutions and swaps of neighbours.
        private static int Distance(string a, string b)
        {
            var d = new int[a.Length + 1, b.Length + 1];
            for (int i = 0; i <= a.Length; i++)
                d[i, 0] = i;
            for (int j = 0; j <= b.Length; j++)
                d[0, j] = j;
            for (int i = 1; i <= a.Length; i++)
                for (int j = 1; j <= b.Length; j++)
                {
                    int cost = a[i - 1] == b[j - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                    if (i > 1 && j > 1 && a[i - 1] == b[j - 2] && a[i - 2] == b[j - 1])
                        d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + 1);
                }
            return d[a.Length, b.Length];
        }
    }
}

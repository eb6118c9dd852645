// Stand-in for Microsoft Word's spelling checker (Microsoft.Office.Interop.Word SpellingSuggestions): words are checked and suggested by Hunspell (WeCantSpell.Hunspell) with Debian's dictionaries (hunspell-es, hunspell-en-us).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WeCantSpell.Hunspell;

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

    /// <summary>
    /// Only enumeration is offered in this stub, while Word's SpellingSuggestions collection also
    /// has Count and Item.
    /// </summary>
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
        private static readonly string[] Files = { "/usr/share/hunspell/es_ES.dic", "/usr/share/hunspell/en_US.dic" };
        private static List<WordList> dictionaries;

        private static List<WordList> Dictionaries
        {
            get
            {
                if (dictionaries == null)
                    dictionaries = Files.Where(File.Exists).Select(f => WordList.CreateFromFiles(f)).ToList();
                return dictionaries;
            }
        }

        private static string Clean(string word) => new string(word.Trim().SkipWhile(c => !char.IsLetterOrDigit(c)).Reverse().SkipWhile(c => !char.IsLetterOrDigit(c)).Reverse().ToArray());

        internal static bool IsKnown(string word, bool ignoreUppercase)
        {
            word = Clean(word);
            if (word.Length == 0 || word.Any(char.IsDigit) || (ignoreUppercase && word == word.ToUpper()))
                return true;
            return Dictionaries.Any(d => d.Check(word));
        }

        // Hunspell's suggestions, Spanish first, then English; each keeps the signs round the word ("¡Proseso" gives "¡Proceso"), so that it replaces the whole selection.
        internal static IEnumerable<string> Suggest(string word)
        {
            string clean = Clean(word);
            string before = word.Substring(0, word.IndexOf(clean, System.StringComparison.Ordinal)), after = word.Substring(before.Length + clean.Length);
            return Dictionaries.SelectMany(d => d.Suggest(clean)).Distinct().Take(8).Select(s => before + s + after).ToList();
        }
    }
}

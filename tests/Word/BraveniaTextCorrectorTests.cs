using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bravenia.TalviVan.CommonControls.Corrector;
using Xunit;

namespace BPMNDesigner.Tests.Word
{
    public class BraveniaTextCorrectorTests
    {
        [Fact]
        public void MisspeltWordIsMarkedAndAChosenSuggestionReplacesIt()
        {
            using (var form = new Form())
            {
                var corrector = new BraveniaTextCorrector();
                form.Controls.Add(corrector);
                form.Show();
                corrector.SetNormalText("un proseso nuevo");

                Assert.False(corrector.CheckSpelling());
                corrector.TextBox.Select(3, 7);
                Assert.True(corrector.TextBox.SelectionFont.Strikeout);
                corrector.TextBox.Select(0, 2);
                Assert.False(corrector.TextBox.SelectionFont.Strikeout);

                List<string[]> stops = Walk(corrector, () => corrector.CheckSpellingSuggestAll(), "proceso");

                Assert.Contains("proceso", stops.Single());
                Assert.Equal("un proceso nuevo", corrector.GetText());

                // The opening sign is selected with the word and kept by the suggestion that replaces it.
                corrector.SetNormalText("¡Proseso terminado!");
                Assert.Contains("¡Proceso", Walk(corrector, () => corrector.CheckSpellingSuggestAll(), "¡Proceso").Single());
                Assert.Equal("¡Proceso terminado!", corrector.GetText());

                // Conjugated and accented words are known; only the two misspelt ones are marked, and Spanish suggestions come first.
                corrector.SetNormalText(Sentence);
                Assert.False(corrector.CheckSpelling());
                Assert.Equal(new[] { "solisitud", "aprovada" }, Regex.Matches(Sentence, @"\w+").Cast<Match>().Where(m => { corrector.TextBox.Select(m.Index, m.Length); return corrector.TextBox.SelectionFont.Strikeout; }).Select(m => m.Value));
                AssertStopsAtTheMisspeltWords(Walk(corrector, () => corrector.CheckSpellingSuggestAll(), "Ignorar."));
            }
        }

        internal const string Sentence = "El perito revisó la solisitud del cliente y el comité técnico dejó la póliza aprovada.";

        internal static void AssertStopsAtTheMisspeltWords(List<string[]> stops)
        {
            Assert.Equal(new[] { "solisitud", "aprovada" }, stops.Select(s => s[0]));
            Assert.Equal(new[] { "solicitud", "aprobada" }, stops.Select(s => s[1]));
        }

        /// <summary>
        /// Runs a spelling walk; each suggestion menu it opens is modal, so the answer is posted to run inside its loop and
        /// posts the answer to the next one. Returns, per menu, the word selected and the items offered; <paramref name="choice"/> is clicked.
        /// </summary>
        internal static List<string[]> Walk(BraveniaTextCorrector corrector, Action check, string choice)
        {
            var menu = (ContextMenu)typeof(BraveniaTextCorrector).GetField("_ctxMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(corrector);
            var stops = new List<string[]>();
            Action answer = null;
            answer = () =>
            {
                var wnd = (Control)typeof(Menu).GetField("Wnd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
                if (wnd == null || !wnd.Visible)
                    return;
                wnd.Hide();
                stops.Add(new[] { corrector.TextBox.SelectedText }.Concat(menu.MenuItems.Cast<MenuItem>().Select(m => m.Text)).ToArray());
                corrector.BeginInvoke(answer);
                menu.MenuItems.Cast<MenuItem>().FirstOrDefault(m => m.Text == choice)?.PerformClick();
            };
            corrector.BeginInvoke(answer);
            check();
            return stops;
        }
    }
}

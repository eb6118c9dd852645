using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

                // The suggestion menu is modal: the user's choice is posted to run inside its loop.
                var menu = (ContextMenu)typeof(BraveniaTextCorrector).GetField("_ctxMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(corrector);
                var offered = new List<string>();
                form.BeginInvoke((Action)(() =>
                {
                    ((Control)typeof(Menu).GetField("Wnd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu)).Hide();
                    offered.AddRange(menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
                    menu.MenuItems.Cast<MenuItem>().FirstOrDefault(m => m.Text == "proceso")?.PerformClick();
                }));
                corrector.CheckSpellingSuggestAll();

                Assert.Contains("proceso", offered);
                Assert.Equal("un proceso nuevo", corrector.GetText());
            }
        }
    }
}

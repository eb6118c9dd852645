// Stand-in for the Visual Studio status bar (IVsStatusbar): text and a busy indicator at the bottom of the main window.
using System;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace VisualStudioHost
{
    internal class HostStatusBar : IVsStatusbar
    {
        private readonly System.Windows.Forms.ToolStripStatusLabel text;
        private readonly System.Windows.Forms.ToolStripProgressBar busy;

        public HostStatusBar(System.Windows.Forms.StatusStrip strip)
        {
            text = new System.Windows.Forms.ToolStripStatusLabel { Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            busy = new System.Windows.Forms.ToolStripProgressBar { Style = System.Windows.Forms.ProgressBarStyle.Marquee, Visible = false };
            strip.Items.Add(text);
            strip.Items.Add(busy);
        }

        public int SetText(string pszText)
        {
            text.Text = pszText;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// pvIcon is ignored, so any animation shows the same marquee bar; Visual Studio plays the
        /// icon that pvIcon names.
        /// </summary>
        public int Animation(int fOnOff, ref object pvIcon)
        {
            busy.Visible = fOnOff != 0;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// Clear, Progress, GetText and the other status bar members throw here, whereas Visual
        /// Studio implements each of them.
        /// </summary>
        int IVsStatusbar.Clear() => throw new NotImplementedException();
        int IVsStatusbar.Progress(ref uint pdwCookie, int fInProgress, string pwszLabel, uint nComplete, uint nTotal) => throw new NotImplementedException();
        int IVsStatusbar.SetSelMode(ref object pvSelMode) => throw new NotImplementedException();
        int IVsStatusbar.SetInsMode(ref object pvInsMode) => throw new NotImplementedException();
        int IVsStatusbar.SetLineChar(ref object pvLine, ref object pvChar) => throw new NotImplementedException();
        int IVsStatusbar.SetXYWH(ref object pvX, ref object pvY, ref object pvW, ref object pvH) => throw new NotImplementedException();
        int IVsStatusbar.SetLineColChar(ref object pvLine, ref object pvCol, ref object pvChar) => throw new NotImplementedException();
        int IVsStatusbar.IsCurrentUser(IVsStatusbarUser pUser, ref int pfCurrent) => throw new NotImplementedException();
        int IVsStatusbar.SetColorText(string pszText, uint crForeColor, uint crBackColor) => throw new NotImplementedException();
        int IVsStatusbar.GetText(out string pszText) => throw new NotImplementedException();
        int IVsStatusbar.FreezeOutput(int fFreeze) => throw new NotImplementedException();
        int IVsStatusbar.IsFrozen(out int pfFrozen) => throw new NotImplementedException();
        int IVsStatusbar.GetFreezeCount(out int plCount) => throw new NotImplementedException();
    }
}

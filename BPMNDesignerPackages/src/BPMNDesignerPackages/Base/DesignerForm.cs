/*
 * Lets any thread drive a designer window: each public setter checks InvokeRequired and, if
 * needed, re-runs itself synchronously on the UI thread through Invoke. The shell status bar is
 * fetched from global services on every use, and when that lookup gives null the text and
 * animation calls do nothing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace BPMNDesignerPackages.Base
{
    public class DesignerForm : Form
    {
        public enum StatusBarIconAnimation { Deploy, Synch, Build }

        private IVsStatusbar StatusBar
        {
            get { return Package.GetGlobalService(typeof(SVsStatusbar)) as IVsStatusbar; }
        }

        public void SetStatusBarText(string pText)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<string>(SetStatusBarText), pText); return; }
            IVsStatusbar oStatusBar = StatusBar;
            if (oStatusBar != null)
            {
                oStatusBar.SetText(pText);
            }
        }

        public void SetStatusBarAnimation(int pOnOff, StatusBarIconAnimation pAnimation)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<int, StatusBarIconAnimation>(SetStatusBarAnimation), pOnOff, pAnimation); return; }
            IVsStatusbar oStatusBar = StatusBar;
            if (oStatusBar != null)
            {
                // Animation takes the icon as a ref object, so the constant is boxed as a short;
                // any value other than Deploy and Synch picks the build icon.
                object oIcon = (short)(pAnimation == StatusBarIconAnimation.Deploy ? Constants.SBAI_Deploy
                    : pAnimation == StatusBarIconAnimation.Synch ? Constants.SBAI_Synch : Constants.SBAI_Build);
                oStatusBar.Animation(pOnOff, ref oIcon);
            }
        }

        public void CloseDesignerForm()
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(CloseDesignerForm)); return; }
            this.Close();
        }

        public void makeMouse(Cursor pCursor)
        {
            if (this.InvokeRequired) { this.Invoke(new Action<Cursor>(makeMouse), pCursor); return; }
            this.Cursor = pCursor;
        }

        /// <summary>LastUpdate's DateValue and TimeValue are the OADate's digits before and after its decimal separator (frmSync.GenNodeServer).</summary>
        public double MergeDateTime(string pDate, string pTime)
        {
            // Invariant culture keeps '.' as the separator under any thread culture; for example
            // "45000" and "25" give 45000.25.
            return double.Parse(pDate + "." + pTime, CultureInfo.InvariantCulture);
        }

        public DialogResult ShowDialog(Package pPackage)
        {
            // The package argument is not used; the form opens modally with no explicit owner.
            return base.ShowDialog();
        }
    }
}

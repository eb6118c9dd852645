/*
 * Runs queued dialog steps against the topmost form, polling on a 50 ms WinForms timer. Only the
 * head of the queue is tested, so steps run in the order they were queued. Each step is posted to
 * its form's message loop, and no further step is posted until it has run. A modal form that no
 * step matches for over 20 seconds after the last posted step is recorded in Failure and disposed.
 * The static helpers use reflection to reach non-public fields and methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BPMNDesigner.Tests.BusinessRules
{
    /// <summary>
    /// Drives the modal dialogs and message boxes a click opens: each queued step waits until its
    /// form is the topmost one, then runs from the message loop of that modal form.
    /// </summary>
    sealed class Ui : IDisposable
    {
        /// <summary>
        /// Key tests whether the topmost form is the one the step waits for; Value acts on that
        /// form.
        /// </summary>
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> m_oSteps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly Timer m_oTimer = new Timer { Interval = 50 };
        /// <summary>
        /// Set from posting until the posted action starts, so Tick cannot post a second step to a
        /// form that has not yet run the first.
        /// </summary>
        private bool m_bPosted;
        /// <summary>
        /// Set at construction and at each posted step; the 20-second limit counts from this time.
        /// </summary>
        private DateTime m_dtWaiting = DateTime.Now;
        public readonly List<string> Messages = new List<string>();
        public string Failure;

        public Ui()
        {
            m_oTimer.Tick += Tick;
            m_oTimer.Start();
        }

        public void On<TForm>(Action<TForm> pfAction, Func<TForm, bool> pfReady = null) where TForm : Form
        {
            // The type test comes before the cast, so pfReady only sees forms of TForm; it lets a
            // step wait until such a form reaches a given state.
            m_oSteps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is TForm && (pfReady == null || pfReady((TForm)f)), f => pfAction((TForm)f)));
        }

        /// <summary>Answers the next message box (Mono's MessageBoxForm) and records its text.</summary>
        public void Answer(DialogResult peResult)
        {
            m_oSteps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                // The handler name comes from the result: OK gives "OkClick", and Yes gives
                // "YesClick"; a result with no such method makes GetMethod return null, and Invoke
                // then throws.
                f.GetType().GetMethod((peResult == DialogResult.OK ? "Ok" : peResult.ToString()) + "Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { f, EventArgs.Empty });
            }));
        }

        public int Pending { get { return m_oSteps.Count; } }

        /// <summary>Drops the steps not taken and the messages recorded after the first piMessages.</summary>
        public void Drop(int piMessages)
        {
            m_oSteps.Clear();
            // piMessages must not exceed Messages.Count, or RemoveRange throws; with 3 messages,
            // Drop(1) keeps only the first.
            Messages.RemoveRange(piMessages, Messages.Count - piMessages);
        }

        private void Tick(object sender, EventArgs e)
        {
            // The last visible form in OpenForms is taken as the topmost one; forms owned by
            // another thread are skipped.
            Form oTop = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.InvokeRequired);
            if (m_bPosted || oTop == null) return;
            if (m_oSteps.Count > 0 && m_oSteps.Peek().Key(oTop))
            {
                Action<Form> fAction = m_oSteps.Dequeue().Value;
                m_bPosted = true;
                m_dtWaiting = DateTime.Now;
                // The flag is cleared before the action runs, so an action that opens another
                // modal dialog and blocks there still lets later ticks serve that dialog.
                oTop.BeginInvoke((Action)(() => { m_bPosted = false; fAction(oTop); }));
            }
            else if (oTop.Modal && (DateTime.Now - m_dtWaiting).TotalSeconds > 20)
            {
                // Only the first failure is kept; the message text is added only for forms that
                // have a msgbox_text field.
                Failure = Failure ?? "Unexpected or stuck form: " + oTop.GetType().Name + " " + oTop.Text + " " + oTop.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(oTop);
                // Clearing the queue keeps the remaining steps from acting on the forms that come
                // after; disposing the modal form ends its dialog so the test can go on.
                m_oSteps.Clear();
                oTop.Dispose();
            }
        }

        public static T Get<T>(object poForm, string pszField)
        {
            // GetField here finds only fields of the runtime type itself; private fields declared
            // on a base class are not returned.
            return (T)poForm.GetType().GetField(pszField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poForm);
        }

        /// <summary>Raises a control's event as its own handler would (the control's On&lt;event&gt; method).</summary>
        public static void Raise(Control poControl, string pszEvent, EventArgs poArgs)
        {
            // Picks the On<event> overload whose parameter type is exactly the runtime type of
            // poArgs, so a MouseEventArgs selects OnMouseDown(MouseEventArgs) and not an EventArgs
            // overload.
            poControl.GetType().GetMethod("On" + pszEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { poArgs.GetType() }, null).Invoke(poControl, new object[] { poArgs });
        }

        public static void Click(object poForm, string pszButton)
        {
            object oButton = poForm.GetType().GetField(pszButton, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poForm);
            // The field must hold a ToolStripItem or a Button; any other type makes the cast
            // throw.
            if (oButton is ToolStripItem) ((ToolStripItem)oButton).PerformClick();
            else ((Button)oButton).PerformClick();
        }

        public void Dispose()
        {
            // Stops polling, so queued steps that have not run are never taken.
            m_oTimer.Dispose();
        }
    }
}

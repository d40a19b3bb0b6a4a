using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Calranex.UnityConnection.TenantManager.Tests
{
    /// <summary>
    /// Drives the program's own modal windows from inside their message loops, as a user would: each
    /// step waits for its condition, then its action is posted to the UI thread, so an action may open
    /// another modal window (splash, message box, add dialog) while the script goes on.
    /// </summary>
    internal class UiScript
    {
        private readonly List<Tuple<Func<bool>, Action>> _steps = new List<Tuple<Func<bool>, Action>>();
        private Exception _failure;
        private bool _lastStarted = true;

        /// <summary>The text of every message box that was answered, in order.</summary>
        public readonly List<string> MessageBoxTexts = new List<string>();

        public UiScript Then(Func<bool> pCondition, Action pAction)
        {
            _steps.Add(Tuple.Create(pCondition, pAction));
            return this;
        }

        public UiScript Then(Action pAction)
        {
            return Then(() => true, pAction);
        }

        /// <summary>Waits for a message box and presses the button with the given text.</summary>
        public UiScript Answer(string pButton)
        {
            return Then(() => OpenMessageBox() != null, () =>
            {
                Form box = OpenMessageBox();
                MessageBoxTexts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == pButton).PerformClick();
            });
        }

        public static Form OpenMessageBox()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Picks the tenant in the form's tenant drop-down, as a user does.</summary>
        public static void SelectTenant(Form pForm, string pAlias)
        {
            ComboBox tenants = Field<ComboBox>(pForm, "comboBoxTenants");
            tenants.SelectedItem = tenants.Items.Cast<object>().First(t => t.ToString() == pAlias);
        }

        public static T Field<T>(object pOwner, string pName)
        {
            return (T)pOwner.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pOwner);
        }

        /// <summary>
        /// Shows the form with ShowDialog, as the program does, and runs the steps.
        /// </summary>
        public void Run(Form pForm)
        {
            Run(() => pForm.ShowDialog());
        }

        /// <summary>
        /// Runs the steps while pShow runs a modal window. Past the time limit, or on an exception,
        /// every open window is closed and the test fails.
        /// </summary>
        public void Run(Action pShow, int pSeconds = 60)
        {
            var host = new Control();
            host.CreateControl();
            DateTime deadline = DateTime.Now.AddSeconds(pSeconds);
            int next = 0;
            ThreadExceptionEventHandler onError = (s, e) => _failure = _failure ?? e.Exception;
            Application.ThreadException += onError;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (_failure != null || DateTime.Now > deadline)
                {
                    _failure = _failure ?? new TimeoutException("UI script stopped at step " + next + "; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        f.Close();
                    return;
                }

                if (!_lastStarted || next >= _steps.Count || !_steps[next].Item1())
                    return;

                Action action = _steps[next++].Item2;
                _lastStarted = false;
                host.BeginInvoke(new MethodInvoker(() =>
                {
                    _lastStarted = true;
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        _failure = _failure ?? ex;
                    }
                }));
            };
            timer.Start();
            try
            {
                pShow();
            }
            finally
            {
                timer.Dispose();
                host.Dispose();
                Application.ThreadException -= onError;
            }

            if (_failure != null)
                throw new Exception("UI script failed", _failure);
        }
    }
}

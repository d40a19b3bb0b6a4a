// Stand-in for the maker's utility library: logging, combo box helpers, a string-to-number
// extension and the "please wait" splash window, with only the members the forms use.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Calranex.Utility
{
    /// <summary>
    /// Writes lines to TenantManager.log in the program's folder and counts error and warning
    /// lines. Safe to call from worker threads.
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();
        private static int _errorCount;
        private static int _warningCount;

        private static readonly string _logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TenantManager.log");

        /// <summary>
        /// Lines starting "(error)" since the last ClearErrorAndWarningCounts.
        /// </summary>
        public static int ErrorCount
        {
            get { lock (_lock) { return _errorCount; } }
        }

        /// <summary>
        /// Lines starting "(warning)" since the last ClearErrorAndWarningCounts.
        /// </summary>
        public static int WarningCount
        {
            get { lock (_lock) { return _warningCount; } }
        }

        public static void ClearErrorAndWarningCounts()
        {
            lock (_lock)
            {
                _errorCount = 0;
                _warningCount = 0;
            }
        }

        /// <summary>
        /// Writes the text to the log file only.
        /// </summary>
        public static void Log(string pText)
        {
            Log(pText, true, false, false, false, true);
        }

        /// <summary>
        /// The file line always carries a time stamp; pAddTimeStamp adds it to the console and
        /// debug output too. The message box shows the text alone and blocks the calling thread
        /// until it is dismissed.
        /// </summary>
        public static void Log(string pText, bool pWriteToFile, bool pShowMessageBox, bool pWriteToConsole,
            bool pWriteToDebug, bool pAddTimeStamp)
        {
            pText = pText ?? string.Empty;
            string stampedText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + pText;

            lock (_lock)
            {
                if (pText.StartsWith("(error)", StringComparison.OrdinalIgnoreCase))
                {
                    _errorCount++;
                }
                else if (pText.StartsWith("(warning)", StringComparison.OrdinalIgnoreCase))
                {
                    _warningCount++;
                }

                if (pWriteToFile)
                {
                    try
                    {
                        File.AppendAllText(_logFilePath, stampedText + Environment.NewLine);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Could not write log file " + _logFilePath + ": " + ex.Message);
                    }
                }

                if (pWriteToConsole)
                {
                    Console.WriteLine(pAddTimeStamp ? stampedText : pText);
                }

                if (pWriteToDebug)
                {
                    Debug.WriteLine(pAddTimeStamp ? stampedText : pText);
                }
            }

            // Outside the lock, so other threads keep logging while the box is open.
            if (pShowMessageBox)
            {
                MessageBox.Show(pText);
            }
        }
    }

    public static class ComboBoxHelper
    {
        /// <summary>
        /// Replaces the items with the objects (shown by ToString) and selects none.
        /// </summary>
        public static void FillDropDownWithObjects<T>(ref ComboBox pCombo, List<T> pObjects)
        {
            pCombo.BeginUpdate();
            pCombo.Items.Clear();

            foreach (T item in pObjects)
            {
                pCombo.Items.Add(item);
            }

            pCombo.SelectedIndex = -1;
            pCombo.EndUpdate();
        }

        /// <summary>
        /// True and the selected object when it is a T; otherwise false and default.
        /// </summary>
        public static bool GetCurrentComboBoxSelection<T>(ComboBox pCombo, out T pItem)
        {
            if (pCombo.SelectedItem is T)
            {
                pItem = (T)pCombo.SelectedItem;
                return true;
            }

            pItem = default(T);
            return false;
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// The number in the text, or 0 when it is not one.
        /// </summary>
        public static int ToInt(this string pText)
        {
            int value;
            return int.TryParse(pText, out value) ? value : 0;
        }
    }

    /// <summary>
    /// Small modal "please wait" window.
    /// </summary>
    public class FrmSplashScreen : Form
    {
        private readonly Label _label;

        public FrmSplashScreen()
        {
            _label = new Label
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "  Please wait..."
            };

            Controls.Add(_label);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(220, 60);
        }

        public string SplashLabelText
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }
    }
}

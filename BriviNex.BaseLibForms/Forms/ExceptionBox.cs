using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>Shows an exception to the user.</summary>
    public static class ExceptionBox
    {
        public static DialogResult Show([NotNull] Exception exception)
        {
            return Show(null, exception);
        } // Show

        public static DialogResult Show([CanBeNull] IWin32Window owner, [NotNull] Exception exception)
        {
            if (exception == null)
                throw new ArgumentNullException(nameof(exception));
            return MessageBox.Show(owner, exception.Message + Environment.NewLine + Environment.NewLine + exception,
                exception.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        } // Show
    } // ExceptionBox


    /// <summary>A form that lists exceptions and shows the details of the chosen one.</summary>
    public class ErrorListForm : Form
    {
        public ErrorListForm()
        {
            _list = new ListBox { Dock = DockStyle.Top, Height = 160, IntegralHeight = false };
            _details = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
            var closeButton = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(_details);
            Controls.Add(_list);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            CancelButton = closeButton;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 400);
            _list.SelectedIndexChanged += (sender, e) =>
                _details.Text = (_list.SelectedItem as ExceptionItem)?.Exception.ToString() ?? "";
        } // ErrorListForm

        /// <summary>The exceptions listed.</summary>
        [NotNull]
        public IEnumerable<Exception> Exceptions
        {
            get { return _list.Items.Cast<ExceptionItem>().Select(item => item.Exception).ToList(); }
            set
            {
                _list.Items.Clear();
                foreach (var exception in (value ?? Enumerable.Empty<Exception>()).Where(exception => exception != null))
                    _list.Items.Add(new ExceptionItem(exception));
                if (_list.Items.Count != 0)
                    _list.SelectedIndex = 0;
            }
        }

        private sealed class ExceptionItem
        {
            public ExceptionItem(Exception exception) { Exception = exception; }
            public Exception Exception { get; }
            public override string ToString() => Exception.Message;
        } // ExceptionItem

        [NotNull] private readonly ListBox _list;
        [NotNull] private readonly TextBox _details;
    } // ErrorListForm


    /// <summary>A control that shows a message with buttons, to be placed in a notification area.</summary>
    public class MessageControl : UserControl
    {
        /// <summary>Creates the control with the message text and the buttons.</summary>
        [NotNull]
        public static MessageControl Create([NotNull] string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            var control = new MessageControl();
            control._label.Text = text ?? "";
            var results = Results(buttons);
            int defaultIndex = DefaultIndex(defaultButton);
            for (int i = results.Length - 1; i >= 0; i--)
            {
                var result = results[i];
                var button = new Button { Text = result.ToString(), Width = 75, Dock = DockStyle.Right };
                button.Click += (sender, e) =>
                {
                    control.Result = result;
                    control.ResultChosen?.Invoke(control, EventArgs.Empty);
                };
                control._buttons.Controls.Add(button);
                if (i == Math.Min(defaultIndex, results.Length - 1))
                    button.Select();
            }
            return control;
        } // Create

        /// <summary>The result of the default button.</summary>
        public static DialogResult GetDefaultResult(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            var results = Results(buttons);
            return results[Math.Min(DefaultIndex(defaultButton), results.Length - 1)];
        } // GetDefaultResult

        /// <summary>The result of the button the user pressed.</summary>
        public DialogResult Result { get; private set; }

        /// <summary>Raised when the user presses a button.</summary>
        public event EventHandler ResultChosen;

        private MessageControl()
        {
            _label = new Label { Dock = DockStyle.Fill, AutoEllipsis = true };
            _buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            Controls.Add(_label);
            Controls.Add(_buttons);
        } // MessageControl

        [NotNull]
        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        } // Results

        private static int DefaultIndex(MessageBoxDefaultButton defaultButton)
        {
            return (defaultButton == MessageBoxDefaultButton.Button3) ? 2 : (defaultButton == MessageBoxDefaultButton.Button2) ? 1 : 0;
        } // DefaultIndex

        [NotNull] private readonly Label _label;
        [NotNull] private readonly Panel _buttons;
    } // MessageControl
} // BriviNex.BaseLib.Forms

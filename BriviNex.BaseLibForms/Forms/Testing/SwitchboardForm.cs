using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.Forms.Testing
{
    /// <summary>
    /// The main window of a test program: one button per command of <see cref="CommandDictionary"/>, which runs it.
    /// Closing it ends the program.
    /// </summary>
    public class SwitchboardForm : Form
    {
        public SwitchboardForm()
        {
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false,
                AutoScroll = true, Padding = new Padding(8) };
            Controls.Add(_panel);
            Text = "Switchboard";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 320);
        } // SwitchboardForm

        /// <summary>The commands by their names; each becomes a button when the form loads.</summary>
        [NotNull]
        public IDictionary<string, Action> CommandDictionary { get; } = new Dictionary<string, Action>();

        /// <summary>Runs the command of the given name, showing an exception it throws.</summary>
        public void RunCommand([NotNull] string name)
        {
            Action action;
            if (!CommandDictionary.TryGetValue(name, out action) || action == null)
                return;
            try
            {
                action();
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.GetDescendLines(), name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // RunCommand

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _panel.Controls.Clear();
            foreach (var pair in CommandDictionary)
            {
                string name = pair.Key;
                var button = new Button { Text = name, Name = name, Width = 260, Height = 30 };
                button.Click += (sender, args) => RunCommand(name);
                _panel.Controls.Add(button);
            }
        } // OnLoad

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Application.Exit();
        } // OnFormClosed

        [NotNull] private readonly FlowLayoutPanel _panel;
    } // SwitchboardForm
} // BriviNex.BaseLib.Forms.Testing

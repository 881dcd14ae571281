using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// A form that shows the properties of an object (<see cref="GridObject"/>) in a property grid, for editing in place.
    /// </summary>
    public class PropertyGridForm : Form
    {
        public PropertyGridForm()
        {
            _grid = new PropertyGrid { Dock = DockStyle.Fill };
            var closeButton = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 80 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(3) };
            buttons.Controls.Add(closeButton);
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = closeButton;
            CancelButton = closeButton;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 500);
        } // PropertyGridForm

        /// <summary>The object whose properties are shown.</summary>
        [CanBeNull]
        public object GridObject
        {
            get { return _grid.SelectedObject; }
            set { _grid.SelectedObject = value; }
        }

        [NotNull]
        public PropertyGrid PropertyGrid => _grid;

        [NotNull] private readonly PropertyGrid _grid;
    } // PropertyGridForm
} // BriviNex.BaseLib.Forms

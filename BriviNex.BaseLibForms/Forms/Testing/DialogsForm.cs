using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.Forms.Testing
{
    /// <summary>
    /// Lists dialog types; opens the chosen one with ShowDialog and shows what it returned.
    /// </summary>
    public class DialogsForm : Form
    {
        public DialogsForm()
        {
            _typesList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            _resultLabel = new Label { Dock = DockStyle.Top, Height = 20 };
            _grid = new PropertyGrid { Dock = DockStyle.Fill };
            var showButton = new Button { Text = "Show Dialog", Dock = DockStyle.Bottom, Height = 28 };
            showButton.Click += (sender, e) => ShowSelectedDialog();
            _typesList.DoubleClick += (sender, e) => ShowSelectedDialog();
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 260 };
            split.Panel1.Controls.Add(_typesList);
            split.Panel1.Controls.Add(showButton);
            split.Panel2.Controls.Add(_grid);
            split.Panel2.Controls.Add(_resultLabel);
            Controls.Add(split);
            Text = "Dialogs";
            ClientSize = new Size(700, 450);
        } // DialogsForm

        /// <summary>The dialog types listed.</summary>
        [NotNull]
        public List<Type> Types { get; } = new List<Type>();

        /// <summary>The public, concrete dialog types of the assembly that can be created with no arguments.</summary>
        [NotNull]
        public static IEnumerable<Type> GetConcreteDialogTypes([NotNull] Assembly assembly)
        {
            if (assembly == null)
                throw new ArgumentNullException(nameof(assembly));
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(type => type != null).ToArray();
            }
            return types.Where(type => type.IsPublic && type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters
                    && typeof(CommonDialog).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(type => type.FullName).ToList();
        } // GetConcreteDialogTypes

        /// <summary>Creates the dialog of the given type, shows it, and shows what it returned.</summary>
        public DialogResult ShowDialogOfType([NotNull] Type type)
        {
            var dialog = (CommonDialog)Activator.CreateInstance(type);
            DialogResult result;
            try
            {
                result = dialog.ShowDialog(this);
            }
            catch (Exception exception)
            {
                _resultLabel.Text = type.Name + ": " + exception.GetType().Name;
                MessageBox.Show(this, exception.GetDescendLines(), type.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Abort;
            }
            _resultLabel.Text = type.Name + " returned " + result;
            _grid.SelectedObject = dialog;
            return result;
        } // ShowDialogOfType

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _typesList.Items.Clear();
            foreach (var type in Types.Distinct().OrderBy(type => type.FullName))
                _typesList.Items.Add(new TypeItem(type));
            if (_typesList.Items.Count != 0)
                _typesList.SelectedIndex = 0;
        } // OnLoad

        private void ShowSelectedDialog()
        {
            var item = _typesList.SelectedItem as TypeItem;
            if (item != null)
                ShowDialogOfType(item.Type);
        } // ShowSelectedDialog

        private sealed class TypeItem
        {
            public TypeItem(Type type) { Type = type; }
            public Type Type { get; }
            public override string ToString() => Type.FullName;
        } // TypeItem

        [NotNull] private readonly ListBox _typesList;
        [NotNull] private readonly Label _resultLabel;
        [NotNull] private readonly PropertyGrid _grid;
    } // DialogsForm
} // BriviNex.BaseLib.Forms.Testing

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Persistence;

namespace BriviNex.BaseLib.Forms.Testing
{
    /// <summary>What the object testbed does when it opens.</summary>
    public enum ObjectTestbedFormAction
    {
        /// <summary>Nothing.</summary>
        None,
        /// <summary>Constructs an instance of the current type and shows its properties.</summary>
        Construct,
        /// <summary>Shows the static properties of the current type.</summary>
        BindProperties,
    } // ObjectTestbedFormAction


    /// <summary>
    /// Lets the user choose a type among the usable ones, construct an instance or take a named one from
    /// <see cref="Instances"/>, and show and edit its properties in a property grid.
    /// </summary>
    public class ObjectTestbedForm : Form
    {
        public ObjectTestbedForm()
        {
            _typeBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
            _instanceBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
            _grid = new PropertyGrid { Dock = DockStyle.Fill };
            _status = new Label { Dock = DockStyle.Bottom, Height = 20, AutoEllipsis = true };
            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 4, RowCount = 2, Height = 62 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.Controls.Add(new Label { Text = "Type:", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 0);
            table.Controls.Add(_typeBox, 1, 0);
            table.Controls.Add(NewButton("Construct", () => PerformAction(ObjectTestbedFormAction.Construct)), 2, 0);
            table.Controls.Add(NewButton("Static Properties", () => PerformAction(ObjectTestbedFormAction.BindProperties)), 3, 0);
            table.Controls.Add(new Label { Text = "Instance:", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, 1);
            table.Controls.Add(_instanceBox, 1, 1);
            table.Controls.Add(NewButton("Load", LoadInstance), 2, 1);
            table.Controls.Add(NewButton("Save", SaveInstance), 3, 1);
            Controls.Add(_grid);
            Controls.Add(table);
            Controls.Add(_status);
            _typeBox.SelectedIndexChanged += (sender, e) =>
            {
                var item = _typeBox.SelectedItem as TypeItem;
                if (item != null)
                    _currentType = item.Type;
            };
            Text = "Object Testbed";
            ClientSize = new Size(640, 560);
        } // ObjectTestbedForm

        /// <summary>Types shown first in the list of types.</summary>
        [NotNull]
        public IEnumerable<Type> FavoriteTypes
        {
            get { return _favoriteTypes; }
            set { _favoriteTypes = (value ?? Enumerable.Empty<Type>()).ToList(); }
        }

        /// <summary>The type chosen (or to be chosen when the form opens).</summary>
        [CanBeNull]
        public Type CurrentType
        {
            get { return _currentType; }
            set
            {
                _currentType = value;
                if (value != null && IsHandleCreated)
                    SelectType(value);
            }
        }

        /// <summary>The object whose properties are shown.</summary>
        [CanBeNull]
        public object CurrentObject
        {
            get { return _currentObject; }
            set
            {
                _currentObject = value;
                _grid.SelectedObject = value;
            }
        }

        /// <summary>Named instances that can be loaded and saved.</summary>
        [NotNull]
        public IInstanceStore Instances
        {
            get { return _instances; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _instances = value;
            }
        }

        /// <summary>The action performed when the form opens.</summary>
        public ObjectTestbedFormAction InitialAction { get; set; }

        /// <summary>Namespaces in which a typed type name is looked up.</summary>
        [NotNull]
        public IEnumerable<string> ImportedNamespaces
        {
            get { return _importedNamespaces; }
            set { _importedNamespaces = (value ?? Enumerable.Empty<string>()).ToList(); }
        }

        /// <summary>Limits the types offered to the public, non-generic ones of the given types.</summary>
        public void SetOnlyUsableTypes([NotNull] IEnumerable<Type> types)
        {
            if (types == null)
                throw new ArgumentNullException(nameof(types));
            _usableTypes = types.Where(type => type != null && type.IsPublic && !type.ContainsGenericParameters).Distinct().ToList();
        } // SetOnlyUsableTypes

        /// <summary>Performs the action on the current type.</summary>
        public void PerformAction(ObjectTestbedFormAction action)
        {
            var type = ResolveTypedType();
            if (action == ObjectTestbedFormAction.None)
                return;
            if (type == null && _typeBox.Text.Trim().Length != 0)
            {
                SetStatus("Type '" + _typeBox.Text.Trim() + "' was not found.");
                return;
            }
            type = type ?? CurrentType;
            if (type == null)
                return;
            try
            {
                switch (action)
                {
                    case ObjectTestbedFormAction.Construct:
                        CurrentObject = Activator.CreateInstance(type);
                        SetStatus("Constructed " + type.FullName + ".");
                        break;
                    case ObjectTestbedFormAction.BindProperties:
                        CurrentObject = new StaticPropertiesView(type);
                        SetStatus("Static properties of " + type.FullName + ".");
                        break;
                }
                _currentType = type;
            }
            catch (Exception exception)
            {
                SetStatus((exception is TargetInvocationException && exception.InnerException != null ? exception.InnerException : exception).Message);
            }
        } // PerformAction

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var types = (_usableTypes ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeGetTypes).Where(type => type.IsPublic)).ToList();
            _typeBox.Items.Clear();
            foreach (var type in _favoriteTypes.Concat(types.Except(_favoriteTypes).OrderBy(type => type.FullName)))
                _typeBox.Items.Add(new TypeItem(type));
            if (_currentType != null)
                SelectType(_currentType);
            RefreshInstanceNames();
            PerformAction(InitialAction);
        } // OnLoad

        private void LoadInstance()
        {
            string name = _instanceBox.Text;
            if (string.IsNullOrEmpty(name))
                return;
            try
            {
                if (!Instances.InstanceExists(name))
                {
                    SetStatus("No saved instance is named '" + name + "'.");
                    return;
                }
                CurrentObject = Instances.LoadInstance(name);
                SetStatus("Loaded instance '" + name + "'.");
            }
            catch (Exception exception)
            {
                SetStatus(exception.Message);
            }
        } // LoadInstance

        private void SaveInstance()
        {
            string name = _instanceBox.Text;
            if (string.IsNullOrEmpty(name))
                return;
            try
            {
                Instances.SaveInstance(name, CurrentObject is StaticPropertiesView ? null : CurrentObject);
                RefreshInstanceNames();
                SetStatus("Saved instance '" + name + "'.");
            }
            catch (Exception exception)
            {
                SetStatus(exception.Message);
            }
        } // SaveInstance

        private void RefreshInstanceNames()
        {
            _instanceBox.Items.Clear();
            foreach (string name in (Instances.ListInstances() ?? Enumerable.Empty<string>()).OrderBy(name => name))
                _instanceBox.Items.Add(name);
        } // RefreshInstanceNames

        [CanBeNull]
        private Type ResolveTypedType()
        {
            var item = _typeBox.SelectedItem as TypeItem;
            if (item != null && item.ToString() == _typeBox.Text)
                return item.Type;
            string name = _typeBox.Text.Trim();
            if (name.Length == 0)
                return null;
            var candidates = _typeBox.Items.Cast<TypeItem>().Select(typeItem => typeItem.Type).ToList();
            return candidates.FirstOrDefault(type => type.FullName == name)
                ?? _importedNamespaces.Select(ns => candidates.FirstOrDefault(type => type.FullName == ns + "." + name)).FirstOrDefault(type => type != null)
                ?? Type.GetType(name, false);
        } // ResolveTypedType

        private void SelectType([NotNull] Type type)
        {
            foreach (TypeItem item in _typeBox.Items)
                if (item.Type == type)
                {
                    _typeBox.SelectedItem = item;
                    return;
                }
            _typeBox.Text = type.FullName;
        } // SelectType

        private void SetStatus([CanBeNull] string text)
        {
            _status.Text = text ?? "";
        } // SetStatus

        [NotNull]
        private static Button NewButton([NotNull] string text, [NotNull] Action action)
        {
            var button = new Button { Text = text, Dock = DockStyle.Fill };
            button.Click += (sender, e) => action();
            return button;
        } // NewButton

        [NotNull]
        private static IEnumerable<Type> SafeGetTypes([NotNull] Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(type => type != null);
            }
            catch (Exception)
            {
                return Type.EmptyTypes;
            }
        } // SafeGetTypes

        private sealed class TypeItem
        {
            public TypeItem(Type type) { Type = type; }
            public Type Type { get; }
            public override string ToString() => Type.FullName;
        } // TypeItem

        /// <summary>Shows the public static properties of a type as the properties of an object.</summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        private sealed class StaticPropertiesView : ICustomTypeDescriptor
        {
            public StaticPropertiesView([NotNull] Type type) { _type = type; }

            public PropertyDescriptorCollection GetProperties(Attribute[] attributes) => GetProperties();

            public PropertyDescriptorCollection GetProperties()
            {
                return new PropertyDescriptorCollection(_type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                    .Where(property => property.GetIndexParameters().Length == 0)
                    .Select(property => (PropertyDescriptor)new StaticPropertyDescriptor(property)).ToArray());
            } // GetProperties

            public AttributeCollection GetAttributes() => AttributeCollection.Empty;
            public string GetClassName() => _type.FullName;
            public string GetComponentName() => _type.Name;
            public TypeConverter GetConverter() => new ExpandableObjectConverter();
            public EventDescriptor GetDefaultEvent() => null;
            public PropertyDescriptor GetDefaultProperty() => null;
            public object GetEditor(Type editorBaseType) => null;
            public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;
            public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;
            public object GetPropertyOwner(PropertyDescriptor pd) => this;
            public override string ToString() => _type.FullName;

            [NotNull] private readonly Type _type;
        } // StaticPropertiesView

        private sealed class StaticPropertyDescriptor : PropertyDescriptor
        {
            public StaticPropertyDescriptor([NotNull] PropertyInfo property)
                : base(property.Name, property.GetCustomAttributes(true).OfType<Attribute>().ToArray())
            {
                _property = property;
            } // StaticPropertyDescriptor

            public override Type ComponentType => _property.DeclaringType;
            public override bool IsReadOnly => !_property.CanWrite || _property.GetSetMethod() == null;
            public override Type PropertyType => _property.PropertyType;
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => _property.GetValue(null, null);
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) => _property.SetValue(null, value, null);
            public override bool ShouldSerializeValue(object component) => false;

            [NotNull] private readonly PropertyInfo _property;
        } // StaticPropertyDescriptor

        [NotNull] private readonly ComboBox _typeBox;
        [NotNull] private readonly ComboBox _instanceBox;
        [NotNull] private readonly PropertyGrid _grid;
        [NotNull] private readonly Label _status;
        [NotNull] private List<Type> _favoriteTypes = new List<Type>();
        [CanBeNull] private List<Type> _usableTypes;
        [NotNull] private List<string> _importedNamespaces = new List<string>();
        [NotNull] private IInstanceStore _instances = new DictionaryInstanceStore();
        [CanBeNull] private Type _currentType;
        [CanBeNull] private object _currentObject;
    } // ObjectTestbedForm
} // BriviNex.BaseLib.Forms.Testing

using System;
using System.ComponentModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>
    /// The settings of a browsing mode common to all kinds of browsing; a change of a setting raises
    /// <see cref="PropertyChanged"/>.
    /// </summary>
    [Serializable]
    public class BrowseMode : INotifyPropertyChanged
    {
        public BrowseMode()
        {
        } // BrowseMode

        public BrowseMode([NotNull] BrowseMode browseMode)
        {
            if (browseMode == null)
                throw new ArgumentNullException(nameof(browseMode));
            _manualNodes = browseMode.ManualNodes;
            _multiSelect = browseMode.MultiSelect;
            _showListBranches = browseMode.ShowListBranches;
        } // BrowseMode

        /// <summary>Determines whether the user can enter nodes manually.</summary>
        [DefaultValue(false)]
        [Description("Determines whether the user can enter nodes manually.")]
        public bool ManualNodes
        {
            get { return _manualNodes; }
            set
            {
                if (value == _manualNodes)
                    return;
                _manualNodes = value;
                OnPropertyChanged(nameof(ManualNodes));
            }
        }

        /// <summary>Determines whether the user can select multiple elements.</summary>
        [DefaultValue(false)]
        [Description("Determines whether the user can select multiple elements.")]
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set
            {
                if (value == _multiSelect)
                    return;
                _multiSelect = value;
                OnPropertyChanged(nameof(MultiSelect));
            }
        }

        /// <summary>Determines whether branches are shown in the list.</summary>
        [DefaultValue(false)]
        [Description("Determines whether branches are shown in the list.")]
        public bool ShowListBranches
        {
            get { return _showListBranches; }
            set
            {
                if (value == _showListBranches)
                    return;
                _showListBranches = value;
                OnPropertyChanged(nameof(ShowListBranches));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public override bool Equals(object obj)
        {
            var other = obj as BrowseMode;
            if (other == null || other.GetType() != GetType())
                return false;
            return ManualNodes == other.ManualNodes && MultiSelect == other.MultiSelect &&
                ShowListBranches == other.ShowListBranches;
        } // Equals

        public override int GetHashCode()
        {
            return (ManualNodes ? 1 : 0) | (MultiSelect ? 2 : 0) | (ShowListBranches ? 4 : 0);
        } // GetHashCode

        protected virtual void OnPropertyChanged([NotNull] string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        } // OnPropertyChanged

        private bool _manualNodes;
        private bool _multiSelect;
        private bool _showListBranches;
    } // BrowseMode
} // BriviNex.BaseLib.Forms.Browsing

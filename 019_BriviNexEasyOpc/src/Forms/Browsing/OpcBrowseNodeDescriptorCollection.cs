using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;


namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// A collection of OpcBrowseNodeDescriptors. It is observable: the browse inputs/outputs follow its changes.
    /// </summary>
    [Serializable]
    [Description("A collection of OpcBrowseNodeDescriptors.")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_OpcBrowseNodeDescriptorCollection))]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [Designable]
    public class OpcBrowseNodeDescriptorCollection : ObservableCollection<OpcBrowseNodeDescriptor>,
        _OpcBrowseNodeDescriptorCollection
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public OpcBrowseNodeDescriptorCollection()
        {
        }

        /// <summary>
        /// Creates and initializes a new instance of the class with the items of a list.
        /// </summary>
        public OpcBrowseNodeDescriptorCollection([NotNull] IList<OpcBrowseNodeDescriptor> list)
            : base(list ?? throw new ArgumentNullException(nameof(list)))
        {
        }

        #endregion

        #region _OpcBrowseNodeDescriptorCollection Members

        // The COM interface takes plain objects; each member checks for null and casts.

        void _OpcBrowseNodeDescriptorCollection.Add(object item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            Add((OpcBrowseNodeDescriptor)item);
        }

        bool _OpcBrowseNodeDescriptorCollection.Contains(object item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            return Contains((OpcBrowseNodeDescriptor)item);
        }

        IEnumerator _OpcBrowseNodeDescriptorCollection.GetEnumerator()
        {
            return GetEnumerator();
        }

        int _OpcBrowseNodeDescriptorCollection.IndexOf(object item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            return IndexOf((OpcBrowseNodeDescriptor)item);
        }

        void _OpcBrowseNodeDescriptorCollection.Insert(int index, object item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            Insert(index, (OpcBrowseNodeDescriptor)item);
        }

        bool _OpcBrowseNodeDescriptorCollection.Remove(object item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            return Remove((OpcBrowseNodeDescriptor)item);
        }

        #endregion
    } // OpcBrowseNodeDescriptorCollection
}

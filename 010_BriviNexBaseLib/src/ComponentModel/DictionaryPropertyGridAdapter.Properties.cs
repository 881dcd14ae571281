using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BriviNex.BaseLib.ComponentModel
{
    // The properties of the adapter: one for each entry of the dictionary.
    public partial class DictionaryPropertyGridAdapter
    {
        /// <summary>
        /// Gets a property descriptor for each entry of the dictionary, named by the key of the entry.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var propertyDescriptors = new List<PropertyDescriptor>();
            foreach (DictionaryEntry entry in _dictionary)
                propertyDescriptors.Add(new DictionaryPropertyDescriptor(_dictionary, entry.Key, ReadOnly));
            return new PropertyDescriptorCollection(propertyDescriptors.ToArray());
        }
    } // DictionaryPropertyGridAdapter
}

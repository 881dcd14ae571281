using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// The editor for collections of strings.
    /// </summary>
    public class StringCollectionEditor : CollectionEditor2
    {
        //------------------------------------------------------------------------------------
        // Methods that provide for customizations

        /// <summary>
        /// Creates a new form to display and edit the current collection.
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId="0#")]
        protected override object CreateInstance(Type itemType)
        {
            // New entries start as an empty string, because string has no parameterless
            // constructor for the base editor to call.
            return "";
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public StringCollectionEditor() : base(typeof(StringCollection))
        {
            // Applied to the form caption by ModifyControls.
            this.Title = "String Collection Editor";
        }
    }
}

/*
 * Edits a NodeCollection of data access server nodes. It passes NodeCollection as the collection
 * type to the NodeCollectionEditor base. The only override is the set of item types the editor
 * offers to create. EasyDAServerDesigner launches it on a server's Nodes collection.
 */
#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.ObjectSpace;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.TypeSafe;

#endregion

namespace BriviNex.EasyOpc.Design.DataAccess
{
    /// <summary>
    /// Provides a user interface for editing a <see cref="NodeCollection"/> object.
    /// </summary>
    public class DANodeCollectionEditor : NodeCollectionEditor
    {
        /// <summary>
        /// Constructs a <c>DANodeCollectionEditor</c>.
        /// </summary>
        public DANodeCollectionEditor()
            : base(typeof (NodeCollection))
        {
        }

        /// <summary>
        /// Gets the data types that this collection editor can create.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        protected override Type[] CreateNewItemTypes()
        {
            // A fresh array is built on each call, with 26 types in a fixed order: the untyped
            // leaf, the branch, 12 leaves typed by scalar type, and 12 leaves for arrays of those
            // same scalar types. With more than one type, the collection editor lets the user pick
            // which one to add. Adding a node kind to the editor means appending its type here.
            return new[]
            {
                typeof (DAServerLeaf),
                typeof (DAServerBranch),
                typeof (DABooleanServerLeaf),
                typeof (DAByteServerLeaf),
                typeof (DADateTimeServerLeaf),
                typeof (DADecimalServerLeaf),
                typeof (DADoubleServerLeaf),
                typeof (DAInt16ServerLeaf),
                typeof (DAInt32ServerLeaf),
                typeof (DASByteServerLeaf),
                typeof (DASingleServerLeaf),
                typeof (DAStringServerLeaf),
                typeof (DAUInt16ServerLeaf),
                typeof (DAUInt32ServerLeaf),
                typeof (DAArrayOfBooleanServerLeaf),
                typeof (DAArrayOfByteServerLeaf),
                typeof (DAArrayOfDateTimeServerLeaf),
                typeof (DAArrayOfDecimalServerLeaf),
                typeof (DAArrayOfDoubleServerLeaf),
                typeof (DAArrayOfInt16ServerLeaf),
                typeof (DAArrayOfInt32ServerLeaf),
                typeof (DAArrayOfSByteServerLeaf),
                typeof (DAArrayOfSingleServerLeaf),
                typeof (DAArrayOfStringServerLeaf),
                typeof (DAArrayOfUInt16ServerLeaf),
                typeof (DAArrayOfUInt32ServerLeaf),
            };
        }
    }
}

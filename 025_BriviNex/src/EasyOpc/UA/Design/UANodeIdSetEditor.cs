#define CODE_ANALYSIS
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Design
{
    ////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Defines a UI type editor for hash sets of <see cref="UANodeId"/> structures.
    /// .
    /// </summary>
    /// 
    /// <remarks>
    /// Applications do not typically call methods in this class directly. Instead, they pass it to an
    /// attribute constructor or some other means to associate it with a component. A typical use would
    /// be to pass it to the <see cref="EditorAttribute"/> constructor, associating it with a
    /// <see cref="T:System.Type"/> that specifies what type of object the editor can edit,
    /// and a type that derives from <see cref="T:System.Drawing.Design.UITypeEditor"/> or
    /// <see cref="T:System.ComponentModel.ComponentEditor"/>.
    /// Most UI-based type editors are indirectly derived from <see cref="T:System.Drawing.Design.UITypeEditor"/>,
    /// which provides generic services for creating specialized editors.
    /// <para/>
    /// The following example shows how you can use the <see cref="UANodeIdSetEditor"/> class in the development
    /// environment by applying a <see cref="T:System.ComponentModel.EditorAttribute"/>:
    /// <code source="Shared/SnippetsCS.cs" region="UANodeIdSetEditor"/>
    /// <para/>
    /// You can also set the editor for a property dynamically at run-time. The following example shows how to
    /// use the <see cref="UANodeIdSetEditor"/> class to edit a <see cref="HashSet{UANodeId}"/> property:
    /// <code source="Shared/SnippetsCS.cs" region="UANodeIdSetEditor-Dynamic"/>
    /// </remarks>
    /// 
    public class UANodeIdSetEditor : HashSetEditor<UANodeId>
    {
    }
}

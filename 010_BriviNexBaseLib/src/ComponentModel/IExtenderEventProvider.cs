using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Provides extender events to other components, as <see cref="System.ComponentModel.IExtenderProvider"/>
    /// provides extender properties; an <see cref="EventSource"/> may name one to reach such events.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public interface IExtenderEventProvider
    {
    } // IExtenderEventProvider
}

using System;
using System.ComponentModel;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Parameters of the engine that all <see cref="EasyUAClient"/> objects share.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Parameters of the OPC-UA client engine.")]
    public class EasyUAEngineParameters : UASmartEngineParameters
    {
        /// <summary>
        /// Creates parameters with default values.
        /// </summary>
        public EasyUAEngineParameters()
        {
        }
    } // EasyUAEngineParameters
}

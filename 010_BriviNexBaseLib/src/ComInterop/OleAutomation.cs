using System;

namespace BriviNex.BaseLib.ComInterop
{
    /// <summary>
    /// Facts about OLE Automation data types.
    /// </summary>
    [CLSCompliant(true)]
    public static class OleAutomation
    {
        /// <summary>
        /// Determines whether the VARTYPE code can be the element type of a SAFEARRAY.
        /// </summary>
        public static bool IsValidInSafeArray(int varType)
        {
            switch ((VarTypes) varType)
            {
                case VarTypes.I1: case VarTypes.UI1: case VarTypes.I2: case VarTypes.UI2:
                case VarTypes.I4: case VarTypes.UI4: case VarTypes.I8: case VarTypes.UI8:
                case VarTypes.Int: case VarTypes.UInt: case VarTypes.R4: case VarTypes.R8:
                case VarTypes.Cy: case VarTypes.Date: case VarTypes.Bstr: case VarTypes.Dispatch:
                case VarTypes.Error: case VarTypes.Bool: case VarTypes.Variant: case VarTypes.Unknown:
                case VarTypes.Decimal: case VarTypes.Record:
                    return true;
                default:
                    return false;
            }
        }
    } // OleAutomation
}

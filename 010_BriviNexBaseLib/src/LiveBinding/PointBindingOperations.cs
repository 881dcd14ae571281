/*
 * Lists point binding operations as bit flags, so single operations combine with bitwise OR into
 * the named combinations.
 */
namespace BriviNex.BaseLib.LiveBinding
{
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Runtime.InteropServices;

  using BriviNex.BaseLib.Annotations;

  /// <summary>
  /// Defines operations available for point binding.
  /// </summary>
  [Flags, ComVisible(false)]
  [Designable]
  [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
  public enum PointBindingOperations
  {
    /// <summary>
    /// No operation.
    /// </summary>
    None = 0,
    Read = 1,
    Write = 2,
    /// <summary>
    /// Combined values: ReadAndWrite is 1 | 2 = 3, ReadAndSubscribe is 5, WriteAndSubscribe is 6,
    /// and All is 7, with every defined bit set.
    /// </summary>
    ReadAndWrite = Read | Write,

    Subscribe = 4,
    ReadAndSubscribe = Read | Subscribe,
    WriteAndSubscribe = Write | Subscribe,
    All = Read | Write | Subscribe
  }
}

/*
 * Holds one optional text string in a plain mutable class that is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    public class UALocalizedText
    {
        /// <summary>
        /// No default is set, so Text is null after default construction.
        /// </summary>
        [CanBeNull]
        public string Text { get; set; }
    }
}

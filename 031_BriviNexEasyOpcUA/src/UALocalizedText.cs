namespace BriviNex.EasyOpc.UA
{
    using System.Runtime.InteropServices;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Optionally localized text.
    /// </summary>
    [ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UALocalizedText
    {
        /// <summary>
        /// Text.
        /// </summary>
        [CanBeNull]
        public string Text { get; set; }
    }
}

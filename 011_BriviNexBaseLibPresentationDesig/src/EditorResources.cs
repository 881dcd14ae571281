using BriviNex.BaseLib.Testing;
using System.Windows;
namespace BriviNex.BaseLib.Presentation.Design
{
    /// <summary>
    /// Resources such as DataTemplate used by property editors in this component.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class EditorResources : ResourceDictionary
    {
        public EditorResources()
        {
            // Loads the compiled XAML dictionary; every editor and selector creates its own
            // instance, so the XAML is parsed once per consumer.
            InitializeComponent();
        }
    }
}

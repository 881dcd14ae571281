using JetBrains.Annotations;

using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Represents the method that handles a change of a subscribed OPC item.
    /// </summary>
    public delegate void EasyDAItemChangedEventHandler([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs e);
}

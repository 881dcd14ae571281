namespace BriviNex.BaseLib
{
	partial class ObjectDescriptor
	{
		#region Private and Protected Members

		private void OnPropertyChanged([JetBrains.Annotations.NotNull] object sender, [JetBrains.Annotations.NotNull] System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Both the sender and the event arguments are required; null for either raises
			// ArgumentNullException.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(sender, "sender");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(propertyChangedEventArgs, "propertyChangedEventArgs");

			// Only changes to "Uri" are mirrored here; the segment properties propagate their own
			// changes.
			if (propertyChangedEventArgs.PropertyName == "Uri")
				UpdateSegmentsFromUri();
		}

		#endregion
	}
}

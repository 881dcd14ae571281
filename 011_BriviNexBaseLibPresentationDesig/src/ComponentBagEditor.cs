using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design
{
	// Cannot be abstract, or VS will not use this editor
	// It will use the default editor instead.
	[UsedImplicitly]
	// ReSharper disable once RedundantNameQualifier
	internal class ComponentBagEditor : NamedValueCollectionEditor
	{
		public override bool ValidateObjectsBeforeSave(IEnumerable<object> objects)
		{
			// Routed through a static method so the same check can be called without an editor
			// instance.
			return ValidateComponents(objects);
		}

		public static bool ValidateComponents([NotNull] IEnumerable<object> objects)
		{
			// Every set of components is accepted, so the validation loop always ends after the
			// first editing round.
			return true;
		}

	}
}

using JetBrains.Annotations;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Interaction;

namespace BriviNex.BaseLib.Presentation.Design
{
	/// <summary>
	/// Shares the services of the original context but keeps its own context items, so a separate
	/// Selection can be set without changing the original.
	/// </summary>
	internal class SelectionEditingContext : EditingContext
	{
		// Lazily constructed
		[CanBeNull]
		private ContextItemManager _contextItemManager;
		[CanBeNull]
		private readonly EditingContext _originaleditingContext;

		[CanBeNull]
		private readonly Selection _selection;

		public SelectionEditingContext(
			[CanBeNull] EditingContext originalEditingContext,
			[CanBeNull] Selection selection)
		{
			_originaleditingContext = originalEditingContext;
			_selection = selection;
		}

		protected override ServiceManager CreateServiceManager()
		{
			// Services are shared with the original context, so services added through this
			// context also land there.
			return _originaleditingContext?.Services ?? base.CreateServiceManager();
		}

		// ReSharper disable once RedundantOverriddenMember
		protected override ContextItemManager CreateContextItemManager()
		{
			// The manager is cached, so later calls return the same instance and the copy below
			// runs only once.
			if (_contextItemManager != null)
				return _contextItemManager;

			_contextItemManager = base.CreateContextItemManager();

			// We did not know the right spot to set the selection. Checking in WindowsEditorShell's ObjectList.cs or ObjectsView.cs.
			// WindowsFormsEditorShell's ObjectsView.cs showed us the right direction.
			// <sigh> it took also a discussion on: http://connect.microsoft.com/feedback/ViewFeedback.aspx?FeedbackID=615803</sigh> 
			// It still did not work.
			// It only starts to work with the workaround: http://social.msdn.microsoft.com/Forums/en-IE/ddprideprecated/thread/93fe9970-2b7b-4d8e-9422-98110108b40a
			// The created _contenxItemManager is being ignored by the VisualStudio when created in this way.
			// See the discussion on: http://connect.microsoft.com/feedback/ViewFeedback.aspx?FeedbackID=547227

			if (_contextItemManager != null)
			{
				// ReSharper disable once ConditionIsAlwaysTrueOrFalse
				if (_selection != null)
					_contextItemManager.SetValue(_selection);
				var originalContextItems = _originaleditingContext?.Items;
				if (originalContextItems != null)
				{
					foreach (var contextItem in originalContextItems)
					{
						if (contextItem == null)
							continue;
						// The original Selection is skipped so it does not overwrite the one set
						// above.
						if (contextItem.ItemType == typeof(Selection))
							continue;
						_contextItemManager.SetValue(contextItem);
					}
				}
			}

			return _contextItemManager;
		}

	}

}

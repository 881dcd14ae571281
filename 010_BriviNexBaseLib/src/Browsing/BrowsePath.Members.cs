using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Browsing
{
	public partial class BrowsePath
	{
		/// <summary>
		/// Initializes this object from a sequence of browse names, starting from the root.
		/// </summary>
		public BrowsePath([NotNull] IEnumerable<string> browseNames)
		{
			ContractUtils.RequiresNotNull(browseNames, nameof(browseNames));
			_browseNames = new StringCollection(browseNames.ToList());
		}

		/// <summary>
		/// Initializes this object from browse names given one by one, starting from the root.
		/// </summary>
		public BrowsePath([NotNull] params string[] browseNames)
			: this((IEnumerable<string>)browseNames)
		{
		}

		/// <summary>
		/// The number of browse names in the path; 0 for the root.
		/// </summary>
		public int Length
		{
			[JetBrains.Annotations.Pure]
			[System.Diagnostics.Contracts.Pure]
			get { return _browseNames.Count; }
		}

		/// <summary>
		/// Attempts to compute a relative path string that leads from the current browse path to a given browse
		/// path, going up at most <paramref name="maximumParentDepth"/> parents.
		/// </summary>
		public bool TryRelativeTo([NotNull] BrowsePath toPath, int maximumParentDepth, [CanBeNull] out string relativeResult)
		{
			ContractUtils.RequiresNotNull(toPath, nameof(toPath));
			Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");

			// Every name of this path past the common prefix is one step up to a parent.
			if (Length - CommonPrefixLength(toPath) > maximumParentDepth)
			{
				relativeResult = null;
				return false;
			}
			relativeResult = RelativeTo(toPath, maximumParentDepth);
			return true;
		}
	} // BrowsePath
} // BriviNex.BaseLib.Browsing

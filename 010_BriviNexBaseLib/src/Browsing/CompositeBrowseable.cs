using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Browsing
{
	/// <summary>
	/// Combines several other <see cref="IBrowseable"/>s that act as associated browseables for parents of certain type.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[ComVisible(false)]
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
	public class CompositeBrowseable : MultiBrowseable
	{
		/// <summary>
		/// Translation table from parent types to associated browseables.
		/// </summary>
		[NotNull]
		private readonly IDictionary<Type, ISet<IBrowseable>> _associations =
			new Dictionary<Type, ISet<IBrowseable>>();

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="CompositeBrowseable"/> class.
		/// </summary>
		public CompositeBrowseable()
		{
		}
		#endregion

		/// <summary>
		/// Determines whether the specified parent type should be associated with the specified browseables.
		/// </summary>
		/// <param name="parentType">Type of the parent that should be tested.</param>
		/// <param name="typeToTest">The type to test.</param>
		private static bool ShouldAssociateParentType([NotNull] Type parentType, [NotNull] Type typeToTest)
		{
			// Associating is a subtype test: a source registered for a base type or interface
			// applies to every parent type assignable to it.
			ContractUtils.RequiresNotNull(parentType, "parentType");
			ContractUtils.RequiresNotNull(typeToTest, "typeToTest");

			// Example: registering for object would match any parent, while a parent typed as
			// string matches a registration for string or IComparable.
			return typeToTest.IsAssignableFrom(parentType);
		}

		/// <summary>
		/// Adds an association for the specified parent type.
		/// If an association that matches this type already exists, then the new
		/// association is added to the existing association.
		/// </summary>
		/// <param name="parentType">The parent type that the associated <see cref="IBrowseable"/> is registered for.</param>
		/// <param name="browseable">A <see cref="IBrowseable"/> to register.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		public void AddAssociation([NotNull] Type parentType, [NotNull] IBrowseable browseable)
		{
			ContractUtils.RequiresNotNull(parentType, "parentType");
			ContractUtils.RequiresNotNull(browseable, "browseable");

			ISet<IBrowseable> browseables;
			// The lookup is by exact type, so registering a base type and a derived type creates
			// two separate sets.
			if (!this.FindAssociation(parentType, out browseables))
			{
				// Create a new set and add it to the collection. 
				browseables = new HashSet<IBrowseable>();
				// Dictionary.Add is safe here because the lookup just reported the key as absent;
				// the set is placed in the map before the first source is added to it.
				this._associations.Add(parentType, browseables);
			}

			// Add the browseable to the set.
			browseables.Add(browseable);
		}

		/// <summary>
		/// Gets the browseables associated with the type of the parent node (or with any of its base types and
		/// interfaces); with no parent node, all associated browseables.
		/// </summary>
		protected override IEnumerable<IBrowseable> GetBrowseables(object parentNode)
		{
			if (parentNode == null)
				return this._associations.Values.SelectMany(browseables => browseables).Distinct().ToList();

			Type parentType = parentNode.GetType();
			return this._associations
				.Where(pair => ShouldAssociateParentType(parentType, pair.Key))
				.SelectMany(pair => pair.Value)
				.Distinct()
				.ToList();
		}

		/// <summary>
		/// Tries to find association for the specified parent type.
		/// </summary>
		/// <param name="parentType">The parent type that the associated <see cref="IBrowseable"/> is registered for.</param>
		/// <param name="browseables">The browseable set.</param>
		/// <returns>True when association was found.</returns>
		private bool FindAssociation([NotNull] Type parentType, [CanBeNull] out ISet<IBrowseable> browseables)
		{
			ContractUtils.RequiresNotNull(parentType, "parentType");

			// An exact key match; derived parent types are not found here.
			return this._associations.TryGetValue(parentType, out browseables);
		}
	}
}

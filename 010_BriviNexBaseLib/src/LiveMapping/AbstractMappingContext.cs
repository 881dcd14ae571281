namespace BriviNex.BaseLib.LiveMapping
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics.Contracts;
	using System.Runtime.InteropServices;

	using JetBrains.Annotations;

	using BriviNex.BaseLib.Diagnostics.Contracts;

	/// <summary>
	/// Defines a basis for a mapping context of a specific type.
	/// </summary>
	/// <threadsafety instance="false" static="true"/>
	[SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings",
		Justification = "Custom Uri scheme (not system).")]
	[ComVisible(false)]
	[CLSCompliant(true)]
	public abstract class AbstractMappingContext
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AbstractMappingContext"/> class.
		/// </summary>
		protected AbstractMappingContext()
		{
		}

		/// <summary>
		/// Overloaded. Initializes a new instance of the <see cref="AbstractMappingContext"/> class
		/// by cloning an template.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected AbstractMappingContext(
			[NotNull] AbstractMappingContext template
			)
			: this()
		{
			// The template must be non-null even though this base class copies nothing from it.
			ContractUtils.RequiresNotNull(template, "template");
		}

		/// <summary>
		/// Gets a mapping object this object is a context of.
		/// </summary>
		[CanBeNull]
		public AbstractMapping ParentMapping { get; internal set; }

		/// <summary>
		/// Hook for derived contexts; the base only enforces a non-null definition.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
		public virtual void ApplyMemberMappingDefinition(
			[NotNull] AbstractMemberMappingDefinition memberMappingDefinition)
		{
			ContractUtils.RequiresNotNull(memberMappingDefinition, "memberMappingDefinition");

			// Prepared for override.
		}

		/// <summary>
		/// Hook for derived contexts; the base only enforces a non-null definition.
		/// </summary>
		public virtual void ApplyTypeMappingDefinition(
			[NotNull] AbstractTypeMappingDefinition typeMappingDefinition)
		{
			ContractUtils.RequiresNotNull(typeMappingDefinition, "typeMappingDefinition");

			// Prepared for override.
		}

		/// <summary>
		/// The equality operators forward to object.Equals, which handles null on either side
		/// before calling the virtual Equals.
		/// </summary>
		public static bool operator ==([CanBeNull] AbstractMappingContext left,
			[CanBeNull] AbstractMappingContext right)
		{
			return Equals(left, right);
		}

		public static bool operator !=([CanBeNull] AbstractMappingContext left,
			[CanBeNull] AbstractMappingContext right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Exact runtime types must match, so a base-class context never equals a derived-class
		/// one.
		/// </summary>
		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// Comparing GetType instead of using "is" keeps equality symmetric across subclasses.
			if (obj.GetType() != GetType())
				return false;
			return Equals((AbstractMappingContext) obj);
		}

		/// <summary>
		/// A context with no parent mapping hashes to 0; otherwise the hash follows ParentMapping,
		/// so changing ParentMapping changes the hash.
		/// </summary>
		public override int GetHashCode()
		{
			if ((ParentMapping == null))
				return 0;
			return ParentMapping.GetHashCode();
		}

		/// <summary>
		/// Typed comparison called only after the null, reference and type checks in
		/// Equals(object).
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool Equals(
			[NotNull] AbstractMappingContext other
			)
		{
			ContractUtils.RequiresNotNull(other, "other");

			return Equals(ParentMapping, other.ParentMapping);
		}
	}
}

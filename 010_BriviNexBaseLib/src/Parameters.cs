using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
	/// <summary>
	///   Base class for parameter objects, providing functionality such as standard names.
	///   An instance of a class inheriting from this class can be used as a reading/writing parameter for any
	///   class based on <see cref="Connectivity.Point.IOperatePointService"/>.
	/// </summary>
	#region Tests

	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(BriviNex.BaseLib._Parameters))]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Base class for parameter objects, providing functionality such as standard names.")]
	[Annotations.Designable]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	#endregion
	#region IntelliSense Support

	[ComVisible(true)]
	[Guid("960F47F1-015D-46A1-A692-A532523B926E")]

	#endregion
	[CLSCompliant(true)]
	public partial class Parameters : _Parameters, IStandardNamed
	{
		/// <summary>
		///   Standard name to be used if StandardName is not set.
		/// </summary>
		public const string DefaultStandardName = "Default";

		/// <summary>
		///   Class invariant.
		/// </summary>
		[UsedImplicitly]
		[ContractInvariantMethod]
		private static void ClassInvariant()
		{
			// The lookup dictionary and its lock object are static readonly and set when the type
			// loads, so neither can ever be null.
			Contract.Invariant(NamedValuesDictionary != null);
			Contract.Invariant(Serialize != null);
		}

		/// <summary>
		///   Creates an instance of an object that retrieves names and values of the static fields
		///   of the specified <i>providingType</i>.
		/// </summary>
		[NotNull]
		private static INamedValues GetNamedValues([NotNull] Type providingType)
		{
			// The returned object is never null, even for a type that has no static fields.
			ContractUtils.RequiresNotNull(providingType, "providingType");
			
			ContractUtils.EnsuresNotNullResult<INamedValues>();
			lock (Serialize)
			{
				INamedValues namedValues;
				if (!NamedValuesDictionary.TryGetValue(providingType, out namedValues))
				{
					namedValues = new PropertyNamedValues(providingType);
					NamedValuesDictionary.Add(providingType, namedValues);
				}
				return namedValues;
			}
		}

		/// <summary>
		///   Dictionary of singletons with their NamedValue’s.
		/// </summary>
		[NotNull]
		private static readonly Dictionary<Type, INamedValues> NamedValuesDictionary = new Dictionary<Type, INamedValues>();

		/// <summary>
		///   Object used for synchronized reading and writing of NamedValuesDictionary members.
		/// </summary>
		[NotNull]
		private static readonly object Serialize = new object();

		#region _Parameters Members

		// The COM display string is whatever ToString gives, so overriding ToString also changes
		// what COM clients see.
		string _Parameters.DisplayString
		{
			get { return ToString(); }
		}

		string _Parameters.StandardName
		{
			get { return StandardName; }
			// A null from a COM client is stored as an empty string, so the standard name held
			// here is never null.
			set { StandardName = value ?? ""; }
		}

		#endregion

		/// <summary>
		///   Copies all property values from the <i>parameters</i>.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		///   <i>parameters</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		protected virtual void CopyFrom([NotNull] Parameters parameters)
		{
			// An override should copy the values of its own properties and call the base method.
			ContractUtils.RequiresNotNull(parameters, "parameters");
		}

		/// <summary>
		///   Returns default standard name.
		/// </summary>		
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected virtual string GetDefaultStandardName()
		{
			// Overrides must return a non-null name. ShouldSerializeStandardName compares against
			// this value.
			ContractUtils.EnsuresNotNullResult<string>();
			return DefaultStandardName;
		}

		/// <summary>
		///   Resets the standard name (to proper default).
		/// </summary>
		protected void ResetStandardName()
		{
			// This is the Reset method that designers and serializers find by naming pattern for
			// StandardName.
			StandardName = GetDefaultStandardName();
		}

		/// <summary>
		///   Determines whether the standard name should be serialized.
		/// </summary>
		/// <returns>If the value returned is <see langword="true" />, the standard name should be serialized.</returns>
		protected bool ShouldSerializeStandardName()
		{
			// The name is serialized only when it differs from the default, so a default name is
			// not written out.
			return (StandardName != GetDefaultStandardName());
		}

		#region _Parameters Members

		Type _Parameters.GetType()
		{
			// Calls object.GetType through base, so the explicit COM member returns the runtime
			// type.
			return base.GetType();
		}

		#endregion
	}
}

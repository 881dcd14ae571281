using System;
using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib
{
	public partial class Parameters
	{
		/// <summary>
		/// A symbolic name of the current value if it has a standard name. Setting a name that the type
		/// provides as a standard value (a static property) also copies that value into this object.
		/// </summary>
		[NotNull]
		[Description("A symbolic name of the current value if it has a standard name. Empty otherwise.")]
		public string StandardName
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return _standardName ?? GetDefaultStandardName();
			}
			set
			{
				ContractUtils.RequiresNotNull(value, "value");
				object standardValue;
				var standardParameters = (value.Length != 0) && GetNamedValues(GetType()).FindValue(value, out standardValue)
					? standardValue as Parameters
					: null;
				if ((standardParameters != null) && !ReferenceEquals(standardParameters, this))
					CopyFrom(standardParameters);
				_standardName = value;
			}
		}

		[CanBeNull]
		private string _standardName;
	} // Parameters
} // BriviNex.BaseLib

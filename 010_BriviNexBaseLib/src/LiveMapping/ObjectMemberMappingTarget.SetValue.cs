using System;
using System.Globalization;
using BriviNex.BaseLib.Reflection.Extensions;

namespace BriviNex.BaseLib.LiveMapping
{
    // The writing member of the mapping target.
    public partial class ObjectMemberMappingTarget
    {
        /// <summary>
        /// Sets the data to the target, converted from the specified type.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="value">The data.</param>
        public override void SetValue(Type dataType, object value)
        {
            var memberDataType = DetermineMemberDataType();
            try
            {
                // The value is converted before the member is written, so a conversion failure
                // leaves the target unchanged.
                var targetValue = ConvertToTarget(value, dataType, memberDataType);
                MemberInfo.SetValue(TargetObject, targetValue, null);
            }
            catch (Exception exception)
            {
                throw new TargetAccessException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        Resource1.ObjectMemberMappingTarget_SetValue_Failure,
                        MemberInfo,
                        TargetObject.GetType()
                        ),
                    exception, this);
            }
        }
    } // ObjectMemberMappingTarget
}

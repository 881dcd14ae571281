using System;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// The mapping definition of a type mapped to OPC Data Access.
    /// </summary>
    public sealed class DATypeMappingDefinition : AbstractTypeMappingDefinition
    {
        public override bool ShouldLoadFromType(Type type)
        {
            ContractUtils.RequiresNotNull(type, "type");

            // A type is mapped when any of its members carries an OPC-DA mapping attribute.
            return base.ShouldLoadFromType(type) || type
                .GetMembers(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Any(memberInfo => Attribute.IsDefined(memberInfo, typeof(DAItemAttribute), true)
                    || Attribute.IsDefined(memberInfo, typeof(DAPropertyAttribute), true)
                    || Attribute.IsDefined(memberInfo, typeof(DAFolderAttribute), true));
        }

        protected override AbstractMemberMappingDefinition NewMemberMappingDefinition([NotNull] string name)
        {
            ContractUtils.RequiresNotNull(name, "name");
            return new DAMemberMappingDefinition(name);
        }
    } // DATypeMappingDefinition
}

using System.ComponentModel;
using JetBrains.Annotations;
using BriviNex.EasyOpc.LiveMapping;

namespace BriviNex.EasyOpc.LiveBinding
{
    /// <content>
    /// Current.
    /// </content>
    partial class CommonBinding
    {
        /// <summary>
        /// The <see cref="CommonMapper"/> instance currently used for mapping this binding.
        /// May be null if not mapped at the moment.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        public new CommonMapper CurrentMapper
        {
            get
            {
                // The cast throws if the base mapper is set but is not a CommonMapper.
                return (CommonMapper)base.CurrentMapper;
            }
        }
    }
}

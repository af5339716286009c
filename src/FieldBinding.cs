/*
 * A data binding that also keeps the FieldBase object it was made for, so code that holds only the
 * binding can reach that field.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    class FieldBinding : Binding
    {
        private FieldBase m_FieldBase;

        internal FieldBase FieldBase
        {
            get
            {
                return m_FieldBase;
            }
        }

        public FieldBinding(FieldBase FieldBase, string propName, object ds, string dataMbr)
            : base(propName, ds, dataMbr)
        {
			m_FieldBase = FieldBase;
        }
    }
}

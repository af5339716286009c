/*
 * Describes the busarea table with TableBase's default SQL; GetForm returns m_Form without
 * creating one.
 */
using System.Text;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TimeTrackMobile
{
    internal class TableBusarea : TableBase
    {
        internal TableBusarea() : base("busarea")
        {
            this.Caption = TTSystem.ResourceManager.GetString("cbSerBusarea");
        }

        protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
        {
            return (m_Form);
        }
    }
}

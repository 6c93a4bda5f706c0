using System;
using System.Windows.Forms;
using SytaVio;

namespace AppLogic
{
    public class ReportTools
    {
        /// <summary>
        /// The id in the first, hidden column of the grid's selected row.
        /// </summary>
        public static Container getReportID(DataGridView grid)
        {
            return new Container(TypeCode.Int32, grid.SelectedRows[0].Cells[0].Value, grid.Columns[0].Name);
        }
    }
}

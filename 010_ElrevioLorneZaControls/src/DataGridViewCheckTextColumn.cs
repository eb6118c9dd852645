using System.Windows.Forms;

namespace Elrevio.LorneZa.Controls
{
    public class DataGridViewCheckTextColumn : System.Windows.Forms.DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// Each read of the template builds a fresh cell, so each column gets its own
        /// check-and-caption cell.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new DataGridViewCheckTextCell();
            }
        }

    }
}

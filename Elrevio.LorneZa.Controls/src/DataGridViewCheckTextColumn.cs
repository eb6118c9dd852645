using System.Windows.Forms;

namespace Elrevio.LorneZa.Controls
{
    public class DataGridViewCheckTextColumn : System.Windows.Forms.DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckTextColumn()
        {
            base.CellTemplate = new DataGridViewCheckTextCell();
        }

        /// <summary>
        /// The template is a cell held by the column, so each column gets its own
        /// check-and-caption cell.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
        }

    }
}

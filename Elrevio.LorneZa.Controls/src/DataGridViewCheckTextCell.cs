using System.Windows.Forms;

namespace Elrevio.LorneZa.Controls
{
    public class DataGridViewCheckTextCell : System.Windows.Forms.DataGridViewCheckBoxCell
    {
        string checkBoxText;

        public string CheckBoxText
        {
            set
            {
                checkBoxText = value;
            }
            get
            {
                return checkBoxText;
            }
        }
        /// <summary>
        /// Every cell starts with its own left-aligned, padded style.
        /// </summary>
        public DataGridViewCheckTextCell()
            : base()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // Left align the checkbox so there is room for the text beside it.
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The default checkbox column has no padding, so 
            // the default options don't leave enough room for our text.
            style.Padding = new Padding(7, 0, 0, 0);
            // Setting the style on the cell makes it take precedence over the column's default
            // style.
            this.Style = style;
        }
        /// <summary>
        /// New rows get clones of the column's template cell, so the caption goes with the clone.
        /// </summary>
        public override object Clone()
        {
            DataGridViewCheckTextCell cell = (DataGridViewCheckTextCell)base.Clone();
            cell.checkBoxText = this.checkBoxText;
            return cell;
        }
        /// <summary>
        /// The base paint runs first so the caption is drawn on top of the background and checkbox
        /// rather than being covered by them.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics graphics,
          System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds,
          int rowIndex, DataGridViewElementStates elementState, object value,
          object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
          DataGridViewAdvancedBorderStyle advancedBorderStyle,
          DataGridViewPaintParts paintParts)
        {
            // Let the DataGridViewCheckBoxCell class handle the normal
            // checkbox painting.
            base.Paint(
              graphics, clipBounds, cellBounds, rowIndex,
              elementState, value, formattedValue, errorText,
              cellStyle, advancedBorderStyle, paintParts);

            // Identify the location for the checkbox painted by the 
            // DataGridViewCheckBoxCell class.
            System.Drawing.Rectangle checkBoxBounds = base.GetContentBounds(rowIndex);

            // Determine the location for painting our custom content.
            System.Drawing.Point textLocation = new System.Drawing.Point();
            // Offset the caption 2 pixels below the cell's top edge.
            textLocation.Y = cellBounds.Y + 2;
            // The content bounds are relative to the cell, so adding cellBounds.X places the
            // caption in grid coordinates. For example, a cell at X=100 with a box ending at 20
            // puts the text at 122.
            textLocation.X = cellBounds.X + checkBoxBounds.Right + 2;

            // Create a format object for right-aligning the text.
            System.Drawing.StringFormat fmt =
              new System.Drawing.StringFormat();
            fmt.Alignment = System.Drawing.StringAlignment.Far;

            // Change text color based upon whether the cell is selected.
            if ((elementState & DataGridViewElementStates.Selected) ==
               DataGridViewElementStates.Selected)
            {
               // White text keeps the caption readable on the selection highlight.
               graphics.DrawString(CheckBoxText,
                   Control.DefaultFont,
                   System.Drawing.Brushes.White ,textLocation);
            }
            else
            {
                graphics.DrawString(CheckBoxText,
                    Control.DefaultFont,
                    System.Drawing.Brushes.Black ,textLocation);
            }
        }
    }
}

/*
 * Supplies a DataGridView text column whose cells draw an optional image at their left edge, ahead
 * of the text. The column installs TextAndImageCell as its template, and the grid clones that
 * template for new cells. Each cell widens its left padding to fit its image, so the base text
 * painting starts to the right of it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elrevio.LorneZa.Controls
{
    /// <summary>
    /// Columna de texto cuyas celdas muestran una imagen delante del texto.
    /// </summary>
    public class TextAndImageColumn : DataGridViewTextBoxColumn
    {
        public TextAndImageColumn()
        {
            this.CellTemplate = new TextAndImageCell();
        }
    }

    public class TextAndImageCell : DataGridViewTextBoxCell
    {
        private Image image;

        public Image Image
        {
            get { return this.image; }
            set
            {
                this.image = value;
                if (value != null)
                {
                    Padding oPadding = this.Style.Padding;
                    // Left padding becomes image width plus 2, so a 16-pixel image gives 18; the
                    // other sides are kept. Setting null leaves the earlier padding in place.
                    this.Style.Padding = new Padding(value.Width + 2, oPadding.Top, oPadding.Right, oPadding.Bottom);
                }
            }
        }

        public override object Clone()
        {
            TextAndImageCell oCell = (TextAndImageCell)base.Clone();
            // base.Clone copies only the standard cell state, so the image is copied here; without
            // this, cells cloned from the template would have no image.
            oCell.image = this.image;
            return oCell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (this.image != null)
            {
                // Drawn after the base paint, one pixel in from the left and centered vertically:
                // a 16-pixel image in a 24-pixel row sits at Top + 4.
                graphics.DrawImage(this.image, cellBounds.Left + 1, cellBounds.Top + (cellBounds.Height - this.image.Height) / 2, this.image.Width, this.image.Height);
            }
        }
    }
}

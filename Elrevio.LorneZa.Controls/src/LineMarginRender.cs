using System.Drawing;

namespace Elrevio.LorneZa.Controls
{
    /// <summary>
    /// Zona del margen de números de línea de un editor de código.
    /// </summary>
    public class LineMarginRender
    {
        public Rectangle Bounds { get; set; }
    }
}

using System;
using System.CodeDom;
using System.Xml.Serialization;
using System.Linq;
using System.Drawing;
using System.Reflection;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.TextTemplating.VSHost;
using Microsoft.VisualStudio.ComponentModelHost;


using Jalrevik.TeldeRa.XPDL;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;

namespace Jalrevik.TeldeRa
{
    /// <summary> Clase que maneja métodos estáticos para asignar tamaño y posición a shapes </summary>
    public static class ShapeHelper
    {
        /// <summary> Asigna la posición y tamaño de un shape, para pools y lanes </summary>
        /// <param name="pPoolSwin">Shape a validar</param>
        /// <param name="pNodeGraphicsInfos">NodeGraphicsInfo de XPDL</param>
        /// <param name="pfDpiX">Factor de conversión DPI</param>
        /// <param name="pfDpiY">Factor de conversión DPI</param>
        public static void SetAbsoluteBounds(PoolSwin pPoolSwin, NodeGraphicsInfos pNodeGraphicsInfos, float pfDpiX, float pfDpiY)
        {
            if (pNodeGraphicsInfos != null && pNodeGraphicsInfos.NodeGraphicsInfo != null
                     && pNodeGraphicsInfos.NodeGraphicsInfo.Length > 0)
            {
                // Only the first NodeGraphicsInfo entry is read; with a null or empty array the
                // pool keeps its current bounds.
                RectangleD lRectForPool = new RectangleD();
                // Only the height is copied: X, Y and Width stay at zero on the new rectangle, so
                // the pool is placed at the origin with no width. The double is truncated to int
                // before conversion, e.g. 120.9 px at 96 dpi gives 120 / 96 = 1.25 in.
                lRectForPool.Height = PixelToInches(pfDpiY, (int)pNodeGraphicsInfos.NodeGraphicsInfo[0].Height);
                pPoolSwin.AbsoluteBounds = lRectForPool;
            }
        }
        /// <summary> Asigna la posición y tamaño de un shape, para cajas de texto, texto de anotaciones y textos </summary>
        /// <param name="pShape">Shape a validar</param>
        /// <param name="pNodeGraphicsInfos">NodeGraphicsInfo de XPDL</param>
        /// <param name="pfDpiX">Factor de conversión DPI</param>
        /// <param name="pfDpiY">Factor de conversión DPI</param>
        internal static void SetBounds(NodeShape pShape, NodeGraphicsInfos pNodeGraphicsInfos, float pfDpiX, float pfDpiY)
        {
            if (pNodeGraphicsInfos != null && pNodeGraphicsInfos.NodeGraphicsInfo != null
                     && pNodeGraphicsInfos.NodeGraphicsInfo.Length > 0)
            {
                RectangleD rect = new RectangleD();
                // Vertical values use the Y factor and horizontal ones the X factor; swapping them
                // skews shapes on screens where the two DPI values differ.
                rect.Height = PixelToInches(pfDpiY, (int)pNodeGraphicsInfos.NodeGraphicsInfo[0].Height);
                rect.Width = PixelToInches(pfDpiX, (int)pNodeGraphicsInfos.NodeGraphicsInfo[0].Width);
                // Coordinates is read without a null check, so an entry with size but no
                // coordinates throws here.
                rect.X = PixelToInches(pfDpiX, (int)pNodeGraphicsInfos.NodeGraphicsInfo[0].Coordinates.XCoordinate);
                rect.Y = PixelToInches(pfDpiY, (int)pNodeGraphicsInfos.NodeGraphicsInfo[0].Coordinates.YCoordinate);
                pShape.Bounds = rect;
            }
        }
        /// <summary> Asigna la posición y tamaño de un shape, cuando no existe información de tamaño </summary>
        /// <param name="pShape">Shape a validar </param>
        /// <param name="pNodeGraphicsInfos">NodeGraphicsInfo de XPDL</param>
        /// <param name="pfDpiX">Factor de conversión DPI</param>
        /// <param name="pfDpiY">Factor de conversión DPI</param>
        internal static void SetBoundsDefSize(NodeShape pShape, NodeGraphicsInfos pNodeGraphicsInfos, float pfDpiX, float pfDpiY)
        {
            if (pNodeGraphicsInfos != null && pNodeGraphicsInfos.NodeGraphicsInfo != null
                 && pNodeGraphicsInfos.NodeGraphicsInfo.Length > 0)
            {
                RectangleD lRect = new RectangleD();
                // The imported file gives no usable size here, so the shape's own default size is
                // used and only the position comes from the file.
                lRect.Size = pShape.DefaultSize;
                lRect.X = PixelToInches(pfDpiX, (int)pNodeGraphicsInfos.NodeGraphicsInfo[0].Coordinates.XCoordinate);
                lRect.Y = PixelToInches(pfDpiY, (int)pNodeGraphicsInfos.NodeGraphicsInfo[0].Coordinates.YCoordinate);

                pShape.Bounds = lRect;
            }
        }
        /// <summary>
        /// Fills the shape from the first NodeGraphicsInfo's "R,G,B" FillColor text, e.g.
        /// "255,128,0", set through reflection on a public FillColor property; shapes without that
        /// property are left unchanged.
        /// </summary>
        internal static void SetColor(ShapeElement pShape, NodeGraphicsInfos pNodeGraphicsInfos)
        {
            if (pNodeGraphicsInfos != null && pNodeGraphicsInfos.NodeGraphicsInfo != null && pNodeGraphicsInfos.NodeGraphicsInfo.Length > 0)
            {
                Type lType = pShape.GetType();
                PropertyInfo lpropDescriptorColor = lType.GetProperties().FirstOrDefault(p => p.Name == "FillColor");

                if (lpropDescriptorColor != null)
                {
                    // A null FillColor throws here; the null test on the split result below never
                    // fails, because Split never returns null.
                    string[] lColor = pNodeGraphicsInfos.NodeGraphicsInfo[0].FillColor.Split(new
                        char[] { ',' });
                    int Red, Green, Blue;
                    // Parts past the third are ignored and any unparsable part leaves the colour
                    // as it was. Values outside 0 to 255 make Color.FromArgb throw.
                    if (lColor != null && lColor.Length >= 3 && int.TryParse(lColor[0], out Red) && int.TryParse(lColor[1], out Green) && int.TryParse(lColor[2], out Blue))
                    {
                        Color lColorEstablecer = Color.FromArgb(Red, Green, Blue);
                        lpropDescriptorColor.SetValue(pShape, lColorEstablecer, null);
                    }
                }
            }
        }

        /// <summary> Convierte un número de pixeles en pulgadas </summary>
        /// <param name="pfDpi">DPI a utilizar (DPI o DPIY, dependiendo del caso) </param>
        /// <param name="piPixels">Número de pixeles a convertir</param>
        /// <returns>Retorna las equivalencias en pulgadas</returns>
        public static double PixelToInches(float pfDpi, int piPixels)
        {
            // A dpi of zero gives infinity rather than an exception, because the division is done
            // in floating point. For example, 96 px at 96 dpi is 1.0 in.
            return piPixels / pfDpi;
        }
        /// <summary> Convierte de pulgadas a pixeles</summary>
        /// <param name="pfDpi">DPI a utilizar (DPI o DPIY, dependiendo del caso)</param>
        /// <param name="pfInches">Número de pulgadas a convertir</param>
        /// <returns>Retorna la equivalencia en pixeles</returns>
        public static int InchesToPixel(float pfDpi, float pfInches)
        {
            // Truncates toward zero: 1.5 in at 96 dpi gives 144 px, and 1.51 in gives 144.96,
            // which becomes 144. The decimal cast throws OverflowException for results beyond the
            // decimal range or for NaN.
            return (int)decimal.Truncate((decimal)(pfDpi * pfInches));
        }
    }
}

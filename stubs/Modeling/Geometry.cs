// Stand-in for the DSL Modeling SDK diagram geometry and styles: PointD, SizeD, RectangleD, pens and brushes kept as data, style sets, geometries.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
    [Serializable]
    public struct PointD
    {
        public PointD(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public static readonly PointD Empty = new PointD(0, 0);
        public bool IsEmpty => X == 0 && Y == 0;
        public void Offset(double dx, double dy) { X += dx; Y += dy; }
        public PointF ToPointF() => new PointF((float)X, (float)Y);
        public static bool operator ==(PointD a, PointD b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(PointD a, PointD b) => !(a == b);
        public override bool Equals(object obj) => obj is PointD p && p == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();
        public override string ToString() => X.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Y.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    [Serializable]
    public struct SizeD
    {
        public SizeD(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static readonly SizeD Empty = new SizeD(0, 0);
        public bool IsEmpty => Width == 0 && Height == 0;
        public static bool operator ==(SizeD a, SizeD b) => a.Width == b.Width && a.Height == b.Height;
        public static bool operator !=(SizeD a, SizeD b) => !(a == b);
        public override bool Equals(object obj) => obj is SizeD s && s == this;
        public override int GetHashCode() => Width.GetHashCode() ^ Height.GetHashCode();
    }

    [Serializable]
    public struct RectangleD
    {
        public RectangleD(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public RectangleD(PointD location, SizeD size) : this(location.X, location.Y, size.Width, size.Height) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left => X;
        public double Top => Y;
        public double Right => X + Width;
        public double Bottom => Y + Height;
        public PointD Location { get => new PointD(X, Y); set { X = value.X; Y = value.Y; } }
        public SizeD Size { get => new SizeD(Width, Height); set { Width = value.Width; Height = value.Height; } }
        public PointD Center => new PointD(X + Width / 2, Y + Height / 2);
        public static readonly RectangleD Empty = new RectangleD(0, 0, 0, 0);
        public bool IsEmpty => Width == 0 && Height == 0 && X == 0 && Y == 0;
        public bool Contains(PointD p) => p.X >= X && p.X <= Right && p.Y >= Y && p.Y <= Bottom;
        public bool Contains(RectangleD r) => r.X >= X && r.Right <= Right && r.Y >= Y && r.Bottom <= Bottom;
        public bool IntersectsWith(RectangleD r) => r.X < Right && X < r.Right && r.Y < Bottom && Y < r.Bottom;
        public void Offset(double dx, double dy) { X += dx; Y += dy; }
        public void Offset(PointD p) => Offset(p.X, p.Y);
        public void Inflate(double dx, double dy) { X -= dx; Y -= dy; Width += 2 * dx; Height += 2 * dy; }
        public static RectangleD Union(RectangleD a, RectangleD b)
        {
            double x = Math.Min(a.X, b.X), y = Math.Min(a.Y, b.Y);
            return new RectangleD(x, y, Math.Max(a.Right, b.Right) - x, Math.Max(a.Bottom, b.Bottom) - y);
        }
        public RectangleF ToRectangleF() => new RectangleF((float)X, (float)Y, (float)Width, (float)Height);
        public static bool operator ==(RectangleD a, RectangleD b) => a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
        public static bool operator !=(RectangleD a, RectangleD b) => !(a == b);
        public override bool Equals(object obj) => obj is RectangleD r && r == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode();
        public override string ToString()
        {
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            return X.ToString(c) + ", " + Y.ToString(c) + ", " + Width.ToString(c) + ", " + Height.ToString(c);
        }
        public static RectangleD Parse(string s)
        {
            string[] parts = s.Split(',');
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            return new RectangleD(double.Parse(parts[0], c), double.Parse(parts[1], c), double.Parse(parts[2], c), double.Parse(parts[3], c));
        }
    }

    public sealed class StyleSetResourceId
    {
        public StyleSetResourceId(string prefix, string name) { Name = prefix + name; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    public static class DiagramPens
    {
        public static readonly StyleSetResourceId ShapeOutline = new StyleSetResourceId("", "ShapeOutline");
        public static readonly StyleSetResourceId ConnectionLine = new StyleSetResourceId("", "ConnectionLine");
        public static readonly StyleSetResourceId ConnectionLineDecorator = new StyleSetResourceId("", "ConnectionLineDecorator");
        public static readonly StyleSetResourceId ShapeText = new StyleSetResourceId("", "ShapeTextPen");
        public static readonly StyleSetResourceId SwimlaneSeparator = new StyleSetResourceId("", "SwimlaneSeparator");
    }

    public static class DiagramBrushes
    {
        public static readonly StyleSetResourceId ShapeBackground = new StyleSetResourceId("", "ShapeBackground");
        public static readonly StyleSetResourceId ConnectionLineDecorator = new StyleSetResourceId("", "ConnectionLineDecoratorBrush");
        public static readonly StyleSetResourceId ShapeText = new StyleSetResourceId("", "ShapeText");
        public static readonly StyleSetResourceId DiagramBackground = new StyleSetResourceId("", "DiagramBackground");
        public static readonly StyleSetResourceId SwimlaneHeaderBackground = new StyleSetResourceId("", "SwimlaneHeaderBackground");
    }

    public static class DiagramFonts
    {
        public static readonly StyleSetResourceId ShapeText = new StyleSetResourceId("", "ShapeTextFont");
    }

    [Flags]
    public enum PenSettingsFlags { None = 0, Color = 1, Width = 2, DashStyle = 4 }
    [Flags]
    public enum BrushSettingsFlags { None = 0, Color = 1 }

    public class PenSettings
    {
        private Color color = Color.Black;
        private float width = 0.01f;
        private DashStyle dashStyle = DashStyle.Solid;
        internal PenSettingsFlags Flags;
        public Color Color { get => color; set { color = value; Flags |= PenSettingsFlags.Color; } }
        public float Width { get => width; set { width = value; Flags |= PenSettingsFlags.Width; } }
        public DashStyle DashStyle { get => dashStyle; set { dashStyle = value; Flags |= PenSettingsFlags.DashStyle; } }
        public bool IsOverridden(PenSettingsFlags flag) => (Flags & flag) == flag;
        internal PenSettings Merge(PenSettings over)
        {
            PenSettings r = new PenSettings { color = color, width = width, dashStyle = dashStyle, Flags = Flags };
            if (over == null) return r;
            if (over.IsOverridden(PenSettingsFlags.Color)) r.color = over.color;
            if (over.IsOverridden(PenSettingsFlags.Width)) r.width = over.width;
            if (over.IsOverridden(PenSettingsFlags.DashStyle)) r.dashStyle = over.dashStyle;
            r.Flags |= over.Flags;
            return r;
        }
    }

    public class BrushSettings
    {
        private Color color = Color.White;
        internal BrushSettingsFlags Flags;
        public Color Color { get => color; set { color = value; Flags |= BrushSettingsFlags.Color; } }
        public Type BrushType { get; set; } = typeof(SolidBrush);
        public bool IsOverridden(BrushSettingsFlags flag) => (Flags & flag) == flag;
    }

    public class FontSettings
    {
        public string Name { get; set; } = "Tahoma";
        public float Size { get; set; } = 8f;
        public FontStyle Style { get; set; }
    }

    public class StyleSet
    {
        private readonly StyleSet parent;
        private readonly Dictionary<string, PenSettings> pens = new Dictionary<string, PenSettings>();
        private readonly Dictionary<string, BrushSettings> brushes = new Dictionary<string, BrushSettings>();
        private readonly Dictionary<string, FontSettings> fonts = new Dictionary<string, FontSettings>();

        public StyleSet() { }
        public StyleSet(StyleSet parentStyleSet) { parent = parentStyleSet; }

        /// <summary>
        /// This stub ignores baseId and stores the given settings as they are, so no values are
        /// taken from the base pen. In the Modeling SDK, the new pen is derived from the base pen
        /// named by baseId.
        /// </summary>
        public void AddPen(StyleSetResourceId id, StyleSetResourceId baseId, PenSettings settings) => pens[id.Name] = settings;
        /// <summary>
        /// As with AddPen, baseId is ignored here and the settings are stored unchanged, so nothing
        /// is inherited from the base brush.
        /// </summary>
        public void AddBrush(StyleSetResourceId id, StyleSetResourceId baseId, BrushSettings settings) => brushes[id.Name] = settings;
        public void OverridePen(StyleSetResourceId id, PenSettings settings) => pens[id.Name] = settings;
        public void OverrideBrush(StyleSetResourceId id, BrushSettings settings) => brushes[id.Name] = settings;
        public void OverrideFont(StyleSetResourceId id, FontSettings settings) => fonts[id.Name] = settings;
        public void ClearPenOverride(StyleSetResourceId id) => pens.Remove(id.Name);
        public void ClearBrushOverride(StyleSetResourceId id) => brushes.Remove(id.Name);

        public PenSettings GetOverriddenPenSettings(StyleSetResourceId id) { pens.TryGetValue(id.Name, out PenSettings p); return p; }
        public BrushSettings GetOverriddenBrushSettings(StyleSetResourceId id) { brushes.TryGetValue(id.Name, out BrushSettings b); return b; }

        public PenSettings GetPenSettings(StyleSetResourceId id)
        {
            PenSettings baseSettings = parent?.GetPenSettings(id) ?? new PenSettings { Flags = PenSettingsFlags.None };
            return baseSettings.Merge(GetOverriddenPenSettings(id));
        }
        public BrushSettings GetBrushSettings(StyleSetResourceId id) => GetOverriddenBrushSettings(id) ?? parent?.GetBrushSettings(id);
        public Pen GetPen(StyleSetResourceId id)
        {
            PenSettings s = GetPenSettings(id);
            return new Pen(s.Color, s.Width) { DashStyle = s.DashStyle };
        }
        /// <summary>
        /// This stub always creates a SolidBrush, ignoring BrushSettings.BrushType, whereas the SDK
        /// uses that type to choose which brush class to build.
        /// </summary>
        public Brush GetBrush(StyleSetResourceId id) => new SolidBrush(GetBrushSettings(id)?.Color ?? Color.White);
        public Font GetFont(StyleSetResourceId id) => GetFont(id, GraphicsUnit.Point);
        internal Font GetFont(StyleSetResourceId id, GraphicsUnit unit)
        {
            fonts.TryGetValue(id.Name, out FontSettings f);
            f = f ?? parent?.FindFont(id) ?? new FontSettings();
            return unit == GraphicsUnit.World ? new Font(f.Name, f.Size / 72f, f.Style, GraphicsUnit.World) : new Font(f.Name, f.Size, f.Style);
        }
        private FontSettings FindFont(StyleSetResourceId id) { fonts.TryGetValue(id.Name, out FontSettings f); return f ?? parent?.FindFont(id); }
    }

    public class ShapeGeometry
    {
        internal readonly string Kind;
        public ShapeGeometry() : this("Rectangle") { }
        internal ShapeGeometry(string kind) { Kind = kind; }

        public virtual GraphicsPath GetPath(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            switch (Kind)
            {
                case "Circle": path.AddEllipse(bounds); break;
                case "RoundedRectangle":
                    float r = Math.Min(Math.Min(bounds.Width, bounds.Height) / 4, 0.1f);
                    if (r <= 0) { path.AddRectangle(bounds); break; }
                    path.AddArc(bounds.X, bounds.Y, 2 * r, 2 * r, 180, 90);
                    path.AddArc(bounds.Right - 2 * r, bounds.Y, 2 * r, 2 * r, 270, 90);
                    path.AddArc(bounds.Right - 2 * r, bounds.Bottom - 2 * r, 2 * r, 2 * r, 0, 90);
                    path.AddArc(bounds.X, bounds.Bottom - 2 * r, 2 * r, 2 * r, 90, 90);
                    path.CloseFigure();
                    break;
                default: path.AddRectangle(bounds); break;
            }
            return path;
        }
    }

    public static class ShapeGeometries
    {
        public static readonly ShapeGeometry Rectangle = new ShapeGeometry("Rectangle");
        public static readonly ShapeGeometry RoundedRectangle = new ShapeGeometry("RoundedRectangle");
        public static readonly ShapeGeometry Circle = new ShapeGeometry("Circle");
        public static readonly ShapeGeometry Ellipse = new ShapeGeometry("Circle");
    }

    public class LinkDecorator
    {
        internal readonly string Kind;
        private LinkDecorator(string kind) { Kind = kind; }
        public static readonly LinkDecorator DecoratorFilledArrow = new LinkDecorator("FilledArrow");
        public static readonly LinkDecorator DecoratorHollowArrow = new LinkDecorator("HollowArrow");
        public static readonly LinkDecorator DecoratorEmptyDiamond = new LinkDecorator("EmptyDiamond");
        public static readonly LinkDecorator DecoratorFilledDiamond = new LinkDecorator("FilledDiamond");
    }

    public static class ImageHelper
    {
        public static Image GetImage(object imageObject)
        {
            if (imageObject is Image image) return image;
            if (imageObject is Icon icon) return icon.ToBitmap();
            return null;
        }
    }
}

// Stand-in for PerpetuumSoft.Framework (Drawing, Text) of the SharpShooter Reports engine:
// only the geometry, unit, border, font and text-format types the program's report code uses.
using System;
using System.Drawing;
using System.Globalization;

namespace PerpetuumSoft.Framework
{
    internal static class NamespaceHolder { }
}

namespace PerpetuumSoft.Framework.Drawing
{
    /// <summary>A length unit; the value is the number of inches per unit.</summary>
    public sealed class Unit
    {
        private readonly double inches;
        private readonly string name;
        private Unit(string name, double inches) { this.name = name; this.inches = inches; }

        public static readonly Unit Centimeter = new Unit("Centimeter", 1.0 / 2.54);
        public static readonly Unit Pixel = new Unit("Pixel", 1.0 / 96.0);
        /// <summary>Document unit: 1/300 inch.</summary>
        public static readonly Unit InternalUnit = new Unit("InternalUnit", 1.0 / 300.0);

        public static double Convert(double value, Unit from, Unit to)
        {
            return value * from.inches / to.inches;
        }

        public override string ToString() { return name; }
    }

    public struct Vector
    {
        public double X;
        public double Y;
        public Vector(double x, double y) { X = x; Y = y; }
        public Vector(Size size) { X = size.Width; Y = size.Height; }
        public Vector ConvertUnits(Unit from, Unit to)
        {
            return new Vector(Unit.Convert(X, from, to), Unit.Convert(Y, from, to));
        }
        public override string ToString() { return X.ToString(CultureInfo.InvariantCulture) + ";" + Y.ToString(CultureInfo.InvariantCulture); }
    }

    public enum LineStyle { None, Solid }

    public class BorderLine
    {
        public LineStyle Style;
        public Color Color;
        public double Width;
        public BorderLine(LineStyle style, Color color, double width) { Style = style; Color = color; Width = width; }
    }

    public class Border
    {
        public BorderLine Left, Top, Right, Bottom;
        public Border(BorderLine left, BorderLine top, BorderLine right, BorderLine bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    public class FontDescriptor
    {
        public string FamilyName;
        public float Size;
        public bool Bold;
        public FontDescriptor(Font font)
        {
            if (font != null) { FamilyName = font.Name; Size = font.Size; Bold = font.Bold; }
        }
    }
}

namespace PerpetuumSoft.Framework.Text
{
    public enum TextFormatStyle { None, Number, ShortDate }

    public class TextFormat
    {
        public TextFormatStyle FormatStyle = TextFormatStyle.None;
        public int DecimalPlaces = 2;
        public int NumberNegativePattern = 1;
        public string DecimalSeparator = ",";
        public bool UseCultureSettings = true;

        /// <summary>Formats a value the way the style asks; other values keep their own text.</summary>
        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            switch (FormatStyle)
            {
                case TextFormatStyle.ShortDate:
                    if (value is DateTime) return ((DateTime)value).ToShortDateString();
                    break;
                case TextFormatStyle.Number:
                    double d;
                    if (value is IConvertible && !(value is string) && !(value is DateTime))
                        d = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    else if (!double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                        break;
                    NumberFormatInfo nfi = (NumberFormatInfo)(UseCultureSettings ? CultureInfo.CurrentCulture.NumberFormat : CultureInfo.InvariantCulture.NumberFormat).Clone();
                    if (!UseCultureSettings)
                    {
                        nfi.NumberDecimalSeparator = DecimalSeparator ?? ",";
                        nfi.NumberGroupSeparator = " ";
                        nfi.NumberNegativePattern = NumberNegativePattern;
                    }
                    return d.ToString("N" + DecimalPlaces, nfi);
            }
            return System.Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}

// Stand-in for SpreadsheetLight (SLStyle, SLPageSettings and the SL enums): the style and page
// settings members the program sets, kept as plain values and written by SLDocument.SaveAs.
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
    /// <summary>
    /// This stub has only these two theme colours, while SpreadsheetLight's SLThemeColorIndexValues
    /// also has the other dark, light, accent and hyperlink theme slots.
    /// </summary>
    public enum SLThemeColorIndexValues { Dark1Color, Light1Color }

    /// <summary>
    /// This stub offers only A4, while SpreadsheetLight's SLPaperSizeValues lists many paper sizes.
    /// </summary>
    public enum SLPaperSizeValues { A4Paper }

    public class SLAlignment
    {
        public HorizontalAlignmentValues? Horizontal { get; set; }
        public VerticalAlignmentValues? Vertical { get; set; }
        internal bool WrapText;

        internal SLAlignment Clone() { return new SLAlignment { Horizontal = Horizontal, Vertical = Vertical, WrapText = WrapText }; }
    }

    public class SLBorder
    {
        internal BorderStyleValues? Left, Right, Top, Bottom;
        internal SLThemeColorIndexValues LeftColor, RightColor, TopColor, BottomColor;

        public void SetLeftBorder(BorderStyleValues style, SLThemeColorIndexValues color) { Left = style; LeftColor = color; }
        public void SetRightBorder(BorderStyleValues style, SLThemeColorIndexValues color) { Right = style; RightColor = color; }
        public void SetTopBorder(BorderStyleValues style, SLThemeColorIndexValues color) { Top = style; TopColor = color; }
        public void SetBottomBorder(BorderStyleValues style, SLThemeColorIndexValues color) { Bottom = style; BottomColor = color; }

        internal SLBorder Clone() { return (SLBorder)MemberwiseClone(); }
    }

    public class SLStyle
    {
        public SLStyle()
        {
            Alignment = new SLAlignment();
            Border = new SLBorder();
            FontName = "Calibri";
            FontSize = 11;
        }

        public SLAlignment Alignment { get; set; }
        public SLBorder Border { get; set; }
        /// <summary>Number format code, e.g. "0.00" or "dd/mm/yyyy"; null for General.</summary>
        public string FormatCode { get; set; }

        internal string FontName;
        internal double FontSize;
        internal bool Bold;

        public void SetFont(string fontName, double fontSize) { FontName = fontName; FontSize = fontSize; }
        public void SetFontBold(bool isBold) { Bold = isBold; }
        public void SetWrapText(bool wrapText) { Alignment.WrapText = wrapText; }

        internal SLStyle Clone()
        {
            SLStyle s = (SLStyle)MemberwiseClone();
            s.Alignment = Alignment.Clone();
            s.Border = Border.Clone();
            return s;
        }

        internal string FontKey() { return FontName + "|" + FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "|" + Bold; }

        internal string BorderKey()
        {
            return K(Border.Left) + Border.LeftColor + "|" + K(Border.Right) + Border.RightColor + "|" + K(Border.Top) + Border.TopColor + "|" + K(Border.Bottom) + Border.BottomColor;
        }

        internal string Key()
        {
            return FontKey() + "#" + BorderKey() + "#" + (FormatCode ?? "") + "#" +
                   (Alignment.Horizontal.HasValue ? Alignment.Horizontal.Value.ToString() : "") + "|" +
                   (Alignment.Vertical.HasValue ? Alignment.Vertical.Value.ToString() : "") + "|" + Alignment.WrapText;
        }

        private static string K(BorderStyleValues? v) { return v.HasValue ? v.Value.ToString() : "-"; }
    }

    public class SLPageSettings
    {
        public SLPageSettings()
        {
            Orientation = OrientationValues.Default;
            PaperSize = SLPaperSizeValues.A4Paper;
            LeftMargin = RightMargin = 0.7; TopMargin = BottomMargin = 0.75; HeaderMargin = FooterMargin = 0.3;
        }

        public OrientationValues Orientation { get; set; }
        public SLPaperSizeValues PaperSize { get; set; }
        public bool PrintHorizontalCentered { get; set; }

        internal uint? Scale;
        internal int? FitToWidth, FitToHeight;
        internal double LeftMargin, RightMargin, TopMargin, BottomMargin, HeaderMargin, FooterMargin;

        /// <summary>Prints at the given percentage of normal size.</summary>
        public void ScalePage(uint scalePercentage) { Scale = scalePercentage; FitToWidth = FitToHeight = null; }

        /// <summary>Fits the printout to so many pages wide by so many tall.</summary>
        public void ScalePage(int numberOfPagesWide, int numberOfPagesTall) { FitToWidth = numberOfPagesWide; FitToHeight = numberOfPagesTall; Scale = null; }

        public void SetNarrowMargins()
        {
            LeftMargin = RightMargin = 0.25; TopMargin = BottomMargin = 0.75; HeaderMargin = FooterMargin = 0.3;
        }

        internal SLPageSettings Clone() { return (SLPageSettings)MemberwiseClone(); }
    }
}

// Stand-in for the section-report library's report model (controls and sections of a section report).
// Only the members the project's reports use; positions are in inches as in the original designer code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum PictureAlignment { TopLeft, TopRight, Center, BottomLeft, BottomRight }
    public enum SizeModes { Clip, Stretch, Zoom }
    public enum NewPage { None, Before, After, BeforeAfter }
    public enum SummaryType { None, GrandTotal, PageTotal, SubTotal, PageCount }
    public enum SummaryFunc { Sum, Avg, Count, Min, Max }
    public enum SummaryRunning { None, Group, All }
    public enum RepeatStyle { None, OnPage, OnColumn, All, OnPageIncludeNoDetail }
    public enum ColumnDirection { DownAcross, AcrossDown }
    public enum BarCodeStyle { None, Code_128auto, Code_128_A, Code_128_B, Code_128_C, Code_39, Code39x, Code_93, EAN_13, EAN_8, QRCode }
    public enum GroupKeepTogether { None, FirstDetail, All }
    public enum LineStyle { Solid, Dash, Dot, DashDot, DashDotDot, Transparent }

    /// <summary>Base of every report control.</summary>
    public abstract class ARControl : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public PointF Location { get { return new PointF(Left, Top); } set { Left = value.X; Top = value.Y; } }
        public SizeF Size { get { return new SizeF(Width, Height); } set { Width = value.Width; Height = value.Height; } }
        public string Style { get; set; }
        public string HyperLink { get; set; }
        public virtual string DataField { get; set; }
        public Section Parent { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Text the control prints (empty for lines and pictures).</summary>
        internal virtual string DruckText(SectionReport pReport) { return null; }
        /// <summary>Binds the control to the current record.</summary>
        internal virtual void Binde(SectionReport pReport) { }
    }

    /// <summary>Shared text properties of labels and text boxes.</summary>
    public abstract class TextControl : ARControl
    {
        public virtual string Text { get; set; }
        public object Value { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool MultiLine { get; set; } = true;
        public bool WrapMode { get; set; }
        public PaddingEx Padding { get; set; }
        public Document.Drawing.Font Font { get; set; }
        public string OutputFormat { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public string ClassName { get; set; }

        internal override void Binde(SectionReport pReport)
        {
            if (!string.IsNullOrEmpty(DataField) && pReport.Fields.Contains(DataField))
            {
                Value = pReport.Fields[DataField].Value;
                Text = Formatiere(Value);
            }
        }

        internal string Formatiere(object pWert)
        {
            if (pWert == null) return "";
            if (!string.IsNullOrEmpty(OutputFormat) && pWert is IFormattable f)
            {
                return f.ToString(OutputFormat, null);
            }
            return pWert.ToString();
        }

        internal override string DruckText(SectionReport pReport) { return Text; }
    }

    public class Label : TextControl { }

    public class TextBox : TextControl
    {
        public SummaryType SummaryType { get; set; }
        public SummaryFunc SummaryFunc { get; set; }
        public SummaryRunning SummaryRunning { get; set; }
        public string SummaryGroup { get; set; }
        public string DistinctField { get; set; }

        private decimal mSumme;

        internal override void Binde(SectionReport pReport)
        {
            // SummaryFunc, SummaryRunning, SummaryGroup and DistinctField are never read in this
            // stub: every summary box shows a plain decimal sum of its field, whereas
            // ActiveReports applies the chosen function, such as average, count, minimum or
            // maximum. A PageCount box is bound like a plain text box here instead of counting
            // pages.
            if (SummaryType == SummaryType.None || SummaryType == SummaryType.PageCount)
            {
                base.Binde(pReport);
                return;
            }
            // Summaries show what the report added up over the records of their group (see Sammle).
            if (!string.IsNullOrEmpty(DataField))
            {
                Value = mSumme;
                Text = Formatiere(Value);
            }
        }

        internal bool IstSumme { get { return SummaryType != SummaryType.None && SummaryType != SummaryType.PageCount; } }

        /// <summary>Adds the current record's bound field (the report calls it for every record).</summary>
        internal void Sammle(SectionReport pReport)
        {
            if (!string.IsNullOrEmpty(DataField) && pReport.Fields.Contains(DataField))
            {
                try { mSumme += Convert.ToDecimal(pReport.Fields[DataField].Value ?? 0); } catch (Exception) { }
            }
        }

        internal void SetzeSummeZurück() { mSumme = 0; }
    }

    public class RichTextBox : ARControl
    {
        public string RTF { get; set; }
        public string Text { get; set; }
        internal override string DruckText(SectionReport pReport) { return Text ?? RTF; }
    }

    public class Barcode : ARControl
    {
        public string Text { get; set; }
        public new BarCodeStyle Style { get; set; }
        public Document.Drawing.Font Font { get; set; }
        public float QuietZoneTop { get; set; }
        public float QuietZoneBottom { get; set; }
        public float QuietZoneLeft { get; set; }
        public float QuietZoneRight { get; set; }
        public bool CaptionPosition { get; set; }
        internal override void Binde(SectionReport pReport)
        {
            if (!string.IsNullOrEmpty(DataField) && pReport.Fields.Contains(DataField))
            {
                Text = Convert.ToString(pReport.Fields[DataField].Value);
            }
        }
        internal override string DruckText(SectionReport pReport) { return Text; }
    }

    public class Line : ARControl
    {
        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }
        public float LineWeight { get; set; } = 1F;
        public Color LineColor { get; set; } = Color.Black;
        public LineStyle LineStyle { get; set; }
    }

    public class CrossSectionLine : ARControl
    {
        public float LineWeight { get; set; } = 1F;
        public Color LineColor { get; set; } = Color.Black;
        public float Bottom { get; set; }
        public string StartSection { get; set; }
        public string EndSection { get; set; }
        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }
    }

    public class Picture : ARControl
    {
        private byte[] mImageBytes;
        public byte[] ImageBytes { get { return mImageBytes; } set { mImageBytes = value; } }
        public Document.Drawing.Image Image
        {
            get { return mImageBytes == null ? null : new Document.Drawing.Image(mImageBytes); }
            set { mImageBytes = value?.Bytes; }
        }
        /// <summary>The image as base64 text (as the designer stores it in the resx).</summary>
        public string ImageBase64String
        {
            get { return mImageBytes == null ? null : Convert.ToBase64String(mImageBytes); }
            set { mImageBytes = string.IsNullOrEmpty(value) ? null : Convert.FromBase64String(value); }
        }
        public Color LineColor { get; set; }
        public PictureAlignment PictureAlignment { get; set; }
        public SizeModes SizeMode { get; set; }
    }

    public class SubReport : ARControl
    {
        public SectionReport Report { get; set; }
        public bool CloseBorder { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public string ReportName { get; set; }
    }

    public class ReportInfo : TextControl
    {
        public string FormatString { get; set; }
        internal override string DruckText(SectionReport pReport)
        {
            // Page placeholders are filled in when the document is written.
            return FormatString ?? Text;
        }
    }

    public class Parameter
    {
        public enum DataType { String, Date, Boolean }
        public string Key { get; set; }
        public string Prompt { get; set; }
        public bool PromptUser { get; set; }
        public string DefaultValue { get; set; }
        public object Value { get; set; }
        public DataType Type { get; set; }
        public bool QueryCreated { get; set; }
        public object Tag { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter this[string pKey] { get { return Find(p => p.Key == pKey); } }
    }

    public class ControlCollection : CollectionBase
    {
        private readonly Section mSection;
        internal ControlCollection(Section pSection) { mSection = pSection; }
        public ARControl this[int pIndex] { get { return (ARControl)List[pIndex]; } }
        public ARControl this[string pName]
        {
            get
            {
                foreach (ARControl c in List) { if (c.Name == pName) return c; }
                return null;
            }
        }
        public int Add(ARControl pControl) { pControl.Parent = mSection; return List.Add(pControl); }
        public void AddRange(ARControl[] pControls) { foreach (ARControl c in pControls) Add(c); }
        public void Remove(ARControl pControl) { List.Remove(pControl); }
    }

    /// <summary>A band of the report; raises Format before it is printed.</summary>
    public abstract class Section : Component
    {
        protected Section() { Controls = new ControlCollection(this); }
        public string Name { get; set; }
        public ControlCollection Controls { get; }
        public float Height { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; } = Color.White;
        public NewPage NewPage { get; set; }
        public bool ColumnLayout { get; set; } = true;
        public object Tag { get; set; }
        public event EventHandler Format;
        public event EventHandler BeforePrint;
        public event EventHandler AfterPrint;

        /// <summary>
        /// Format and BeforePrint fire back to back in this stub. In ActiveReports, BeforePrint
        /// comes only after the section has been laid out and grown, so sizes seen in the two
        /// handlers never differ here.
        /// </summary>
        internal void LöseFormatAus()
        {
            Format?.Invoke(this, EventArgs.Empty);
            BeforePrint?.Invoke(this, EventArgs.Empty);
        }
        internal void LöseAfterPrintAus() { AfterPrint?.Invoke(this, EventArgs.Empty); }
    }

    public class Detail : Section
    {
        public ColumnDirection ColumnDirection { get; set; }
        public int ColumnCount { get; set; } = 1;
        public float ColumnSpacing { get; set; }
    }
    public class GroupHeader : Section
    {
        public string DataField { get; set; }
        public RepeatStyle RepeatStyle { get; set; }
        public GroupKeepTogether GroupKeepTogether { get; set; }
        public bool UnderlayNext { get; set; }
    }
    public class GroupFooter : Section { }
    public class ReportHeader : Section { }
    public class ReportFooter : Section { }
    public class PageHeader : Section { }
    public class PageFooter : Section { }

    public class SectionCollection : CollectionBase
    {
        public Section this[int pIndex] { get { return (Section)List[pIndex]; } }
        public Section this[string pName]
        {
            get
            {
                foreach (Section s in List) { if (s.Name == pName) return s; }
                return null;
            }
        }
        public int Add(Section pSection) { return List.Add(pSection); }
        public void Remove(Section pSection) { List.Remove(pSection); }
    }
}

// Stand-in for DevExpress printing, spreadsheet, scheduler and rich-edit parts that single program parts use: what those files call, no more.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    /// <summary>Export settings; the exporting controls take them as they are.</summary>
    public class ExportOptionsBase { }
    public class CsvExportOptions : ExportOptionsBase
    {
        public CsvExportOptions() { }
        public CsvExportOptions(string separator, System.Text.Encoding encoding) { Separator = separator; Encoding = encoding; }
        public string Separator { get; set; } = ";";
        public System.Text.Encoding Encoding { get; set; } = System.Text.Encoding.UTF8;
    }
    public class DocxExportOptions : ExportOptionsBase { }
    public class HtmlExportOptions : ExportOptionsBase { public string Title { get; set; } }
    public class RtfExportOptions : ExportOptionsBase { }
    public class XlsxExportOptions : ExportOptionsBase { }
}

namespace DevExpress.XtraSpreadsheet
{
    /// <summary>A spreadsheet view. Not rebuilt by this stand-in: it is an empty panel that lets its form open.</summary>
    public class SpreadsheetControl : Control
    {
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
    }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>A month calendar: the selected day is <see cref="DateTime"/> and <see cref="EditValue"/>.</summary>
    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        public DateNavigator() { MaxSelectionCount = 1; }
        public event EventHandler EditDateModified;
        public DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit CalendarTimeProperties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
        public DevExpress.XtraEditors.IStyleController StyleController { get; set; }
        public DevExpress.XtraEditors.Repository.CalendarSelectionMode SelectionMode
        {
            get => MaxSelectionCount > 1 ? DevExpress.XtraEditors.Repository.CalendarSelectionMode.Multiple : DevExpress.XtraEditors.Repository.CalendarSelectionMode.Single;
            set => MaxSelectionCount = value == DevExpress.XtraEditors.Repository.CalendarSelectionMode.Multiple ? 42 : 1;
        }
        public new DayOfWeek FirstDayOfWeek
        {
            get => base.FirstDayOfWeek == Day.Default ? DayOfWeek.Sunday : (DayOfWeek)(((int)base.FirstDayOfWeek + 1) % 7);
            set => base.FirstDayOfWeek = (Day)(((int)value + 6) % 7);
        }
        public Padding CellPadding { get; set; }
        public bool AllowAnimatedContentChange { get; set; }
        public DateTime DateTime { get => SelectionStart.Date; set => SetDate(value); }
        public object EditValue { get => DateTime; set { if (value is DateTime d) DateTime = d; } }
        protected override void OnDateChanged(DateRangeEventArgs drevent) { base.OnDateChanged(drevent); EditDateModified?.Invoke(this, EventArgs.Empty); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    /// <summary>The paragraph alignment chooser of a rich-edit bar: a combo box of alignments.</summary>
    public class RepositoryItemAlignment : DevExpress.XtraEditors.Repository.RepositoryItemComboBox
    {
        public bool HasArabic { get; set; }
        public bool HasDistribute { get; set; }
        public bool HasThaiDistribute { get; set; }
    }
}

namespace DevExpress.XtraRichEdit
{
    internal static class NamespaceAnchor { }
}

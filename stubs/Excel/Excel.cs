// Stand-in: the Excel interop types that UtilityFunction.ExportToExcel names, with only the members it
// calls. Excel itself is a host program this machine lacks; nothing here implements it.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3
    }

    /// <summary>
    /// The interop Application interface carries a CoClass, so new Application() starts Excel; this
    /// one has none, so it cannot be created that way.
    /// </summary>
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool Interactive { get; set; }
        bool Visible { get; set; }
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
        Sheets Sheets { get; }
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local);
    }

    public interface Sheets
    {
        int Count { get; }
        object this[object Index] { get; }
        object Add(object Before, object After, object Count, object Type);
    }

    public interface _Worksheet
    {
        void Activate();
    }

    public interface Worksheet : _Worksheet
    {
        Range Range { get; }
        Range Cells { get; }
        Range Columns { get; }
        Range UsedRange { get; }
        void Select(object Replace);
        Range get_Range(object Cell1, object Cell2);
        void Paste(object Destination, object Link);
    }

    public interface Range
    {
        Range this[object Cell1, object Cell2] { get; }
        Range Columns { get; }
        int Count { get; }
        Font Font { get; }
        object HorizontalAlignment { get; set; }
        object Select();
        object AutoFit();
    }

    public interface Font
    {
        object Bold { get; set; }
        object Color { get; set; }
    }
}

/*
 * Lists the kinds of rows the assembly error report can hold; it names one kind.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public enum ReportItemType
    {
        SettingAssemblyViewNameFailed,
    }
}

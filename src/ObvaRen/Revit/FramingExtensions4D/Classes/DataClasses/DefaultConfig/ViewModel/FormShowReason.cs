namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// Why a settings form is shown: to make a new element or to edit one.
    /// </summary>
    public enum FormShowReason
    {
        Create,
        Edit,
    }
}

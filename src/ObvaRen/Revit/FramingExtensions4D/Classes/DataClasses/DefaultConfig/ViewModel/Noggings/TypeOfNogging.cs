/*
 * The direction of the nogging a block view model edits.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    public enum TypeOfNogging
    {
        Horizontal,
        Vertical,
    }
}

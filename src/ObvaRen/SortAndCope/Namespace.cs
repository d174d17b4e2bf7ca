// Declares the namespace ObvaRen.SortAndCope, which SettingBindingExtension imports; none of its types is called yet.
namespace ObvaRen.SortAndCope
{
}

// Declares the namespace ObvaRen.SortAndCope, which SettingBindingExtension imports; it holds no types.
namespace ObvaRen.SortAndCope
{
}

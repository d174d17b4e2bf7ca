// Declares the namespace ObvaRen.Repository.Forms.ViewModels, which TreeNodesInfoVM imports; none of its types is called yet.
namespace ObvaRen.Repository.Forms.ViewModels
{
}

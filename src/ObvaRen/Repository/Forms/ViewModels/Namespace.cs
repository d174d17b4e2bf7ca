// Declares the namespace ObvaRen.Repository.Forms.ViewModels, which TreeNodesInfoVM imports; it holds no types.
namespace ObvaRen.Repository.Forms.ViewModels
{
}

// Declares the namespace ObvaRen.CollectionExtensions, which TreeNodesInfoVM imports; it holds no types.
namespace ObvaRen.CollectionExtensions
{
}

// Declares the namespace ObvaRen.CollectionExtensions, which TreeNodesInfoVM imports; none of its types is called yet.
namespace ObvaRen.CollectionExtensions
{
}

// Stand-in for the licence query of the product package (a licence service, not rebuilt). It
// always refuses: no package counts as a single-product licence.
namespace ObvaRen.Revit.Extentions.Nlm
{
    public static class Nl
    {
        public static bool IsSingle(Ac.Products.Package package)
        {
            return false;
        }
    }
}

// Stand-in for the licence check of the product package (a licence service, not rebuilt). It
// always refuses: no key, setting or date makes it pass.
namespace Ac.Mui.Utils
{
    public static class CheckCurrentPackageAndSoftware
    {
        /// <summary>
        /// True when the package is licensed for this software; the stand-in always refuses.
        /// </summary>
        public static bool Check()
        {
            return false;
        }
    }
}

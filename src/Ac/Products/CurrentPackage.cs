namespace Ac.Products
{
    public static class CurrentPackage
    {
        private static Package _package;

        /// <summary>
        /// The package is loaded on first use and then cached. A failed load leaves it unset, so
        /// the next access tries again.
        /// </summary>
        public static Package Package => _package ?? (_package = Package.Load());
    }
}

/*
 * Holds the agent's constant vendor, product name and version strings.
 */
namespace Sp.Agent {
    internal static class SpProduct
    {
        public const string Vendor = "Northbeam Software";
        public const string Name = "TOOLS 4 BIM";
        public const string Version = "2021";
    }
}

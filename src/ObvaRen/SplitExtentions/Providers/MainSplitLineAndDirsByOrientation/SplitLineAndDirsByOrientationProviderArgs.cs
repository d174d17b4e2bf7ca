/*
 * Bundles a profile and the requested split orientation into one argument object, set at
 * construction and read-only from outside.
 */
using ObvaRen.GeometryAnalyzer.ValueObjects;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.SplitExtentions.Providers.MainSplitLineAndDirsByOrientation
{
    public class SplitLineAndDirsByOrientationProviderArgs
    {
        /// <summary>
        /// Neither argument is checked, so a null profile is stored as it is.
        /// </summary>
        public SplitLineAndDirsByOrientationProviderArgs(ProfileByVectors profile, SplitDirection splitOrientation)
        {
            Profile = profile;
            SplitOrientation = splitOrientation;
        }

        public ProfileByVectors Profile { get; private set; }

        public SplitDirection SplitOrientation { get; private set; }
    }
}

namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// Contains the GenericMouseMoveChangeImageTabProviderBase class which is responsible for providing the tab images for the sheeting configuration tree.
    /// </summary>
    public class GenericMouseMoveChangeImageTabProviderBase : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Initializes a new instance of the GenericMouseMoveChangeImageTabProviderBase class.
        /// </summary>
        /// <param name="tag">The tag associated with the tab.</param>
        /// <param name="displayName">The display name associated with the tab.</param>
        /// <param name="baseImagePath">The base image path associated with the tab.</param>
        /// <param name="baseImageName">The base image name associated with the tab.</param>
        public GenericMouseMoveChangeImageTabProviderBase(string tag, string displayName, string baseImagePath, string baseImageName)
        {
            // All four fields are set before SetDefaultImages, because the image paths are built
            // from BaseImagePath and BaseImageName.
            TAG = tag;
            DisplayName = displayName;
            BaseImagePath = baseImagePath;
            BaseImageName = baseImageName;
            SetDefaultImages();
        }
    }
}

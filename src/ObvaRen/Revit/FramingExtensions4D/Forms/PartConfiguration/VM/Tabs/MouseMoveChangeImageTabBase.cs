namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
    using ObvaRen.Revit.WPFStyles.Base;
    using System.Windows.Input;
    using System.Xml.Serialization;

    /// <summary>
    /// MouseMoveChangeImageTabBase provides base functionality for a tab view in a sheathing configuration tree.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderBase
    {
        /// <summary>
        /// Backing field for property MouseEnterCommand.
        /// </summary>
        private ICommand _mouseEnterCommand;

        /// <summary>
        /// Backing field for property MouseLeaveCommand.
        /// </summary>
        private ICommand _mouseLeaveCommand;

        /// <summary>
        /// Base path of the image.
        /// </summary>
        public string BaseImagePath = "";

        /// <summary>
        /// The name of the base image file.
        /// </summary>
        public string BaseImageName = "";

        /// <summary>
        /// Sets the default tab outer image and inner image of the tab.
        /// </summary>
        public void SetDefaultImages()
        {
            // Passing empty keys gives the plain "_2D.png" and "_3D.png" pictures. This is also
            // what MouseLeave restores.
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// Sets the image of the sheathing configuration tree tab's secondary (outer) image.
        /// </summary>
        /// <param name="parameter">The parameter used in the button style that determines the secondary image.</param>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // For example, a base name of "X" with parameter "A" gives "X_3D_A.png", appended
                // directly to the base path, so that path must end with a separator.
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
                return;
            }

            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D" + ".png";
        }

        /// <summary>
        /// Gets the base image path for the tab.
        /// </summary>
        /// <returns>Returns the base image path for the tab.</returns>
        private string GetBaseImagePath()
        {
            string defaultImagesRoot = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images";

            // Only the part of the path that exactly matches the default root string is swapped.
            // If BaseImagePath does not start with that root, Replace leaves it unchanged.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                defaultImagesRoot = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images";
                // A frame host type selects the floor image sets, and steel or wood selects
                // between them.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.FRAME_HOST_TYPES.None)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultImagesRoot, @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(defaultImagesRoot, @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                    }

                }
                else
                {
                    // With no frame host, only the steel tool gets its own folder. Any other case
                    // falls through and uses BaseImagePath as given.
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultImagesRoot, @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
                    }
                }
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.FRAME_HOST_TYPES.None)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultImagesRoot, @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(defaultImagesRoot, @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(defaultImagesRoot, @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");
                    }
                }
            }

            // This is reached when no branch above returned, and the path is then used exactly as
            // set.
            return BaseImagePath;

        }

        /// <summary>
        /// Sets the image of the sheathing configuration tree tab's primary (inner) image.
        /// </summary>
        /// <param name="parameter">The parameter used in the button style that determines the primary image.</param>
        private void SetPrimaryImage(string parameter)
        {
            // Same naming as the secondary image, using "_2D" in place of "_3D".
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
                return;
            }

            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D" + ".png";
        }

        /// <summary>
        /// Gets or sets the mouse enter command.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                // The command is created once on first read and cached, and assigning a value
                // replaces it.
                if (_mouseEnterCommand == null)
                {
                    _mouseEnterCommand = new RelayCommandWithRS((param) =>
                    {
                        MouseEnter(param);
                    });
                }

                return _mouseEnterCommand;
            }

            set
            {
                _mouseEnterCommand = value;
            }
        }

        /// <summary>
        /// Gets or sets the mouse leave command.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS((param) =>
                    {
                        MouseLeave(param);
                    });
                }

                return _mouseLeaveCommand;
            }

            set
            {
                _mouseLeaveCommand = value;
            }
        }

        /// <summary>
        /// Handles the mouse enter event of a UI group caption.
        /// </summary>
        /// <param name="param">The parameter of the event.</param>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    // Parameters that are not UiGroupCaption are ignored, so the images stay as
                    // they were.
                    var childEditor = param as UiGroupCaption;
                    if (childEditor != null)
                    {
                        // A blank image key resets that preview to its default, so an option with
                        // only one key also clears the other picture.
                        if (!string.IsNullOrWhiteSpace(childEditor.DisplayImage))
                        {
                            SetPrimaryImage(childEditor.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!string.IsNullOrWhiteSpace(childEditor.DisplayImageSecondary))
                        {
                            SetSecondaryImage(childEditor.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the event when the mouse leaves the tab.
        /// </summary>
        /// <param name="param">Parameters of the event.</param>
        private void MouseLeave(object param)
        {
            // The parameter is not used, and both previews go back to their defaults.
            SetDefaultImages();
        }
    }
}

namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// A group of options shown under a caption. While the mouse is over the group, the tab
    /// shows the previews its image keys name.
    /// </summary>
    public class UiGroupCaption : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The header of the group.
        /// </summary>
        [XmlIgnore]
        public string DisplayName { get; set; } = "";

        /// <summary>
        /// The key of the 2D preview shown while the mouse is over the group (BaseImageName_2D_key).
        /// </summary>
        [XmlIgnore]
        public string DisplayImage { get; set; }

        /// <summary>
        /// The key of the 3D preview shown while the mouse is over the group (BaseImageName_3D_key).
        /// </summary>
        [XmlIgnore]
        public string DisplayImageSecondary { get; set; }

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    using System;
    using System.Windows;
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;

    /// <summary>
    /// The floating split window (DataContext: SplitSingleVM): the placement direction of
    /// horizontal sheets while the user picks the part to split; Esc closes it.
    /// </summary>
    public partial class SpliSinglePartForm : Window
    {
        public SpliSinglePartForm()
        {
            InitializeComponent();
            DirectionCaption.Text = Ac.Mui.Localization.GetString("globalCaptionHorizontalSheating");
            DirectionBox.ItemsSource = Enum.GetValues(typeof(HorizontalSheathingDirection));
        }
    }
}

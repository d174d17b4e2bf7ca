namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SpliSinglePart
{
    using ObvaRen.Common;
    using ObvaRen.Common.UI;
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
    using ObvaRen.Revit.WPFStyles.Base;
    using ObvaRen.Utilities;
    using ObvaRen.Utilities.AppDomainUtils;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Xml.Serialization;
    using WindowsInput;
    using WindowsInput.Native;

    /// <summary>
    /// This is the view model of the floating split window. Only one window can exist at a time,
    /// through the static modelessSplitForm.
    /// </summary>
    public class SplitSingleVM
    {
        private HorizontalSheathingDirection horizontalSheatingPlacementDirection;

        /// <summary>
        /// Static field that stores the last picked horizontal sheathing placement direction.
        /// </summary>
        [XmlIgnore]
        public static HorizontalSheathingDirection LastPickedHorizontalSheatingPlacementDirection;

        /// <summary>
        /// Static field for an instance of SpliSinglePartForm
        /// </summary>
        [XmlIgnore]
        public static SpliSinglePartForm modelessSplitForm;

        /// <summary>
        /// Horizontal split placement direction
        /// </summary>
        public HorizontalSheathingDirection HorizontalSheatingPlacementDirection
        {
            get => horizontalSheatingPlacementDirection; set
            {
                horizontalSheatingPlacementDirection = value;
                // Every change is also copied into the static field, so the last choice stays
                // available after this instance is gone.
                LastPickedHorizontalSheatingPlacementDirection = value;
            }
        }

        /// <summary>
        /// Property for the command to close the window when the Esc key is pressed.
        /// </summary>
        [XmlIgnore]
        public ICommand CloseCommand
        {
            get
            {
                // A new command object is made on every read, and the parameter has to be the
                // Window to close.
                return new RelayCommandWithRS((o) =>
                {
                    ((System.Windows.Window)o).Close();
                });
            }
        }

        /// <summary>
        /// Method to display the splitting window.
        /// </summary>
        /// <returns>True if the form was successfully shown, and false otherwise.</returns>
        public bool ShowSpliPartForm()
        {
            // Only one window is allowed, so a second call returns false and leaves the open
            // window alone.
            if (!IsFormShowing())
            {
                try
                {
                    // If reading the stored direction fails for any reason, the catch swallows the
                    // error and the current direction is kept.
                    var savedSettings = ApplicationData.DeserializeXml(typeof(SplitSingleVM), "SplitSingleWindowDataSettings.xml") as SplitSingleVM;
                    if (savedSettings is object)
                    {
                        // This goes through the property setter, so the loaded value also replaces
                        // LastPickedHorizontalSheatingPlacementDirection.
                        HorizontalSheatingPlacementDirection = savedSettings.HorizontalSheatingPlacementDirection;
                    }
                }
                catch
                {
                }

                // The static field is set before Show, so IsFormShowing reports true as soon as
                // the window is open.
                modelessSplitForm = new SpliSinglePartForm();
                modelessSplitForm.DataContext = this;
                modelessSplitForm.Title = Ac.Mui.Localization.GetString("globalMessageSelectPartToSplit");
                RevitOwnerWindowHandler.SetOwner(modelessSplitForm);
                ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(modelessSplitForm, "SplitSingleWindowSettings.xml");
                modelessSplitForm.Closing += FormClosing;
                // The window stays on top but does not take focus when it is shown, so keyboard
                // input stays with the Revit window.
                modelessSplitForm.Topmost = true;
                modelessSplitForm.ShowActivated = false;
                modelessSplitForm.Show();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines if the split single window is already showing.
        /// </summary>
        /// <returns>True if the window is already showing, otherwise false.</returns>
        public static bool IsFormShowing()
        {
            // This tracks the static field, which FormClosing sets back to null, not the actual
            // visibility of the window.
            return modelessSplitForm != null;
        }

        /// <summary>
        /// Closes the dialog if it's not null.
        /// </summary>
        public void Close()
        {
            if (IsFormShowing())
            {
                modelessSplitForm.Close();
            }
        }

        /// <summary>
        /// Handles the "FormClosing" event of the modelessSplitForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        public void FormClosing(object sender, CancelEventArgs e)
        {
            try
            {
                // The field is cleared first, so a later ShowSpliPartForm can open a new window
                // even if the key press below throws.
                modelessSplitForm = null;
                InputSimulator inputSimulator = new InputSimulator();
                // A simulated Esc key press is sent when the window closes, and any error from
                // sending it is ignored.
                inputSimulator.Keyboard.KeyPress(VirtualKeyCode.ESCAPE);
                // The chosen direction is saved where ShowSpliPartForm reads it back next time.
                ApplicationData.SerializeXml(this, System.IO.Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(ApplicationData.ToolFolderName, true), "SplitSingleWindowDataSettings.xml"));
            }
            catch
            {
            }
        }
    }
}

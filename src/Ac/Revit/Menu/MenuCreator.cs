using System.Linq;
using Autodesk.Revit.UI;

namespace Ac.Revit.Menu
{
    public static class MenuCreator
    {
        /// <summary>
        /// Makes the tab, unless it exists or no name is given (then the panel goes on the
        /// Add-Ins tab), makes the panel and puts the panel's dropdowns and commands on it.
        /// </summary>
        public static void Create(UIControlledApplication app, Panel panel, string ribbonTabName)
        {
            // A blank or whitespace name puts the panel on the Add-Ins tab.
            var tab = string.IsNullOrWhiteSpace(ribbonTabName) ? UIControlledApplication.AddInsTab : ribbonTabName;
            // A tab is created only if it is absent, so several panels can share one tab.
            if (!app.Tabs.Contains(tab))
            {
                app.CreateRibbonTab(tab);
            }

            // panel.Id names the ribbon panel; the title the user sees comes from panel.Name.
            panel.CreatedPanel = app.CreateRibbonPanel(tab, panel.Id);
            panel.CreatedPanel.Title = panel.Name;
            foreach (var item in panel.Items)
            {
                if (item is DropDownButton dropDown)
                {
                    var data = new PulldownButtonData(dropDown.Name, dropDown.Text);
                    if (dropDown.LargeImage != null)
                    {
                        SetImages(data, dropDown.LargeImage);
                    }

                    // The pulldown has to be on the panel before its push buttons can be added to
                    // it.
                    dropDown.CreatedButton = (PulldownButton)panel.CreatedPanel.AddItem(data);
                    foreach (var entry in dropDown.Items)
                    {
                        // Any entry that is not a Command becomes a separator, in list order.
                        if (entry is Command command)
                        {
                            command.CreatedButton = dropDown.CreatedButton.AddPushButton(GetButtonData(command));
                        }
                        else
                        {
                            dropDown.CreatedButton.AddSeparator();
                        }
                    }
                }
                else if (item is Command command)
                {
                    command.CreatedButton = (PushButton)panel.CreatedPanel.AddItem(GetButtonData(command));
                }
            }
        }

        private static PushButtonData GetButtonData(Command command)
        {
            var data = new PushButtonData(command.Name, command.Text, command.AssemblyPath, command.ClassName)
            {
                ToolTip = command.ToolTip,
                LongDescription = command.LongDescription,
            };
            if (command.LargeImage != null)
            {
                SetImages(data, command.LargeImage);
            }

            return data;
        }

        private static void SetImages(ButtonData data, System.Drawing.Bitmap image)
        {
            data.LargeImage = ObvaRen.Utilities.ImageUtils.BitmapToImageSource(image);
            // The same image serves as both the large and the small icon.
            data.Image = data.LargeImage;
        }
    }
}

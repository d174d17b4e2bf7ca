// Stand-in for the Revit API (the ribbon of Autodesk.Revit.UI): a CAD host, not rebuilt. Tabs,
// panels and their items are plain objects that can be listed. Images are kept untyped inside, so
// the classes load where WPF does not run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Autodesk.Revit.UI
{
    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public class UIControlledApplication
    {
        public const string AddInsTab = "Add-Ins";

        private readonly Dictionary<string, List<RibbonPanel>> _tabs = new Dictionary<string, List<RibbonPanel>> { { AddInsTab, new List<RibbonPanel>() } };

        public IEnumerable<string> Tabs => _tabs.Keys;

        public void CreateRibbonTab(string tabName)
        {
            if (_tabs.ContainsKey(tabName))
            {
                // This check and the other checks in this file throw System.ArgumentException.
                // Revit throws Autodesk.Revit.Exceptions.ArgumentException, which does not derive
                // from it, so a catch written for one misses the other.
                throw new ArgumentException("A tab with this name already exists.");
            }

            _tabs[tabName] = new List<RibbonPanel>();
        }

        public RibbonPanel CreateRibbonPanel(string panelName) => CreateRibbonPanel(AddInsTab, panelName);

        /// <summary>
        /// Unlike Revit, the stub accepts a panel name already used in the tab and adds a second
        /// panel with it.
        /// </summary>
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!_tabs.TryGetValue(tabName, out var panels))
            {
                throw new ArgumentException("The tab does not exist.");
            }

            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName) =>
            _tabs.TryGetValue(tabName, out var panels) ? panels.ToList() : throw new ArgumentException("The tab does not exist.");
    }

    public enum ContextualHelpType
    {
        Url,
        ChmFile,
    }

    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType type, string helpPath)
        {
            HelpType = type;
            HelpPath = helpPath;
        }

        public ContextualHelpType HelpType { get; }
        public string HelpPath { get; }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
        internal object ToolTipImageSource { get; private set; }
        internal ContextualHelp Help { get; private set; }

        public ImageSource ToolTipImage
        {
            get => (ImageSource)ToolTipImageSource;
            set => ToolTipImageSource = value;
        }

        public void SetContextualHelp(ContextualHelp contextualHelp) => Help = contextualHelp;
    }

    public abstract class ButtonData : RibbonItemData
    {
        protected ButtonData(string name, string text) : base(name)
        {
            Text = text;
        }

        public string Text { get; set; }
        internal object ImageSource { get; private set; }
        internal object LargeImageSource { get; private set; }

        public ImageSource Image
        {
            get => (ImageSource)ImageSource;
            set => ImageSource = value;
        }

        public ImageSource LargeImage
        {
            get => (ImageSource)LargeImageSource;
            set => LargeImageSource = value;
        }
    }

    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class PulldownButtonData : ButtonData
    {
        public PulldownButtonData(string name, string text) : base(name, text) { }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
            ItemText = (data as ButtonData)?.Text;
            ToolTip = data.ToolTip;
            LongDescription = data.LongDescription;
            ToolTipImageSource = data.ToolTipImageSource;
            Help = data.Help;
        }

        public string Name { get; }
        public string ItemText { get; set; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        internal object ToolTipImageSource { get; }
        internal ContextualHelp Help { get; private set; }

        /// <summary>
        /// Read-only in this stub, while Revit's RibbonItem lets ToolTipImage be set after the item
        /// is created.
        /// </summary>
        public ImageSource ToolTipImage => (ImageSource)ToolTipImageSource;

        public ContextualHelp GetContextualHelp() => Help;

        public void SetContextualHelp(ContextualHelp contextualHelp) => Help = contextualHelp;

        internal static RibbonItem Create(RibbonItemData data) =>
            data is PushButtonData push ? new PushButton(push)
            : data is PulldownButtonData pulldown ? new PulldownButton(pulldown)
            : new RibbonItem(data);
    }

    public class RibbonButton : RibbonItem
    {
        internal RibbonButton(ButtonData data) : base(data)
        {
            ImageSource = data.ImageSource;
            LargeImageSource = data.LargeImageSource;
        }

        internal object ImageSource { get; }
        internal object LargeImageSource { get; }

        /// <summary>
        /// Read-only in this stub, while Revit lets Image and LargeImage be set on the button that
        /// AddItem returns, so code that sets them there does not compile against the stub.
        /// </summary>
        public ImageSource Image => (ImageSource)ImageSource;
        public ImageSource LargeImage => (ImageSource)LargeImageSource;
    }

    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data) : base(data)
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class PulldownButton : RibbonButton
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal PulldownButton(PulldownButtonData data) : base(data) { }

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            var button = new PushButton(buttonData);
            _items.Add(button);
            return button;
        }

        public void AddSeparator() => _items.Add(null);

        public IList<PushButton> GetItems() => _items.OfType<PushButton>().ToList();
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal RibbonPanel(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string Title { get; set; }

        /// <summary>How many items stand above the slide-out; the rest are in it.</summary>
        public int SlideOutStart { get; private set; } = -1;

        /// <summary>Separators in the order of the items, as null.</summary>
        public IList<RibbonItem> Layout => _items.ToList();

        public RibbonItem AddItem(RibbonItemData itemData) => Add(RibbonItem.Create(itemData));

        public void AddSeparator() => _items.Add(null);

        public void AddSlideOut() => SlideOutStart = _items.Count;

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) =>
            new[] { item1, item2, item3 }.Select(d => Add(RibbonItem.Create(d))).ToList();

        public IList<RibbonItem> GetItems() => _items.Where(i => i != null).ToList();

        private RibbonItem Add(RibbonItem item)
        {
            if (GetItems().Any(i => i.Name == item.Name))
            {
                throw new ArgumentException("An item with this name already exists in the panel.");
            }

            _items.Add(item);
            return item;
        }
    }
}

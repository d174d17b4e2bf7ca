/*
 * Lets a listener subscribe once to ItemPropertyChanged instead of to each item. Items are hooked
 * as they enter the collection and unhooked as they leave. Only items implementing
 * INotifyPropertyChanged are hooked.
 */
namespace ObvaRen.Revit.WPFStyles.ObservableCollections
{
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;

    /// <summary>
    /// An ObservableCollection that also passes on the PropertyChanged of the items it holds.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Raised when an item in the collection raises PropertyChanged; the sender is the item.
        /// </summary>
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // A Replace sets both lists. Unhooking before hooking means putting the same item back
            // leaves exactly one subscription.
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    Unhook(item);
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    Hook(item);
                }
            }

            // The base is raised after hooking, so collection-change handlers already get the new
            // items' notifications.
            base.OnCollectionChanged(e);
        }

        /// <summary>
        /// Clear raises a Reset whose OldItems is null, so OnCollectionChanged cannot unhook. The
        /// items are unhooked here, before the base empties the list.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                Unhook(item);
            }

            base.ClearItems();
        }

        private void Hook(object item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                // An item added twice is subscribed twice. Each removal takes off one
                // subscription.
                notifying.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void Unhook(object item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}

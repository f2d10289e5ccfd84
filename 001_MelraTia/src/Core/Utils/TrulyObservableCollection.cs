/*
 * An ObservableCollection that also raises CollectionChanged when a property of one of its items
 * changes. Its own CollectionChanged handler subscribes to items as they arrive and unsubscribes
 * from items as they leave. ClearItems unsubscribes before the reset, because a reset event lists
 * no old items. An item's property change is turned into a Replace event for that item at its
 * index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace MelraTia.Core.Utils
{
    public sealed class TrulyObservableCollection<T> : ObservableCollection<T>
      where T : INotifyPropertyChanged
    {
        public TrulyObservableCollection()
            : base()
        {
            // The handler is attached before any item is added, so items passed to the other
            // constructor are subscribed through Add.
            CollectionChanged += FullObservableCollectionCollectionChanged;
        }

        public TrulyObservableCollection(IEnumerable<T> pItems)
            : this()
        {
            foreach (var item in pItems)
            {
                this.Add(item);
            }
        }

        private void FullObservableCollectionCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // On Replace, the incoming items are subscribed here and the outgoing ones are
            // unsubscribed below.
            if (e.NewItems != null)
            {
                foreach (Object item in e.NewItems)
                {
                    ((INotifyPropertyChanged)item).PropertyChanged += ItemPropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Object item in e.OldItems)
                {
                    ((INotifyPropertyChanged)item).PropertyChanged -= ItemPropertyChanged;
                }
            }
        }

        protected override void ClearItems()
        {
            // A reset carries no old items, so unsubscribe here while the items are still held.
            foreach (T item in this)
            {
                item.PropertyChanged -= ItemPropertyChanged;
            }
            base.ClearItems();
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The event names the same item as both old and new, at the index IndexOf finds. An
            // item at index 2 that changes a property yields Replace at 2, and an item held twice
            // reports the first index.
            NotifyCollectionChangedEventArgs a = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, this.IndexOf((T)sender));
            OnCollectionChanged(a);
        }
    }
}

/*
 * Runs an optional validator on each item inserted into an observable collection before it is
 * stored.
 */
using System.Collections.ObjectModel;

namespace FendeNor
{
    public class ValidatingObservableCollection<T> : ObservableCollection<T>
    {
        private Action<T>? _validator;

        protected override void InsertItem(int index, T item)
        {
            // A throwing validator stops the insert and its change notification.
            _validator?.Invoke(item);

            base.InsertItem(index, item);
        }

        public void SetValidator(Action<T> validator)
        {
            _validator = validator;
        }
    }
}

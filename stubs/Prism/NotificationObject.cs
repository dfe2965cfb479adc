// Заглушка для Prism 4 (Microsoft.Practices.Prism), которой здесь не достать:
// только то, что вызывают NavInfrastructure и пример.
using System.ComponentModel;

namespace Microsoft.Practices.Prism.ViewModel
{
    /// <summary>
    /// Базовый класс объекта, уведомляющего об изменении своих свойств
    /// </summary>
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Происходит при изменении значения свойства
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Вызывает событие PropertyChanged для переданного свойства
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

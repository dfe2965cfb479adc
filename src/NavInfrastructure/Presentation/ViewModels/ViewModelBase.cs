/*
 * Base view model that tracks unsaved changes and closes its own view in the main region. Each
 * instance registers its closing command with a shared composite command when it is constructed.
 * Executing that composite therefore closes every open document whose view model is not dirty. A
 * view model that closes unregisters itself before its view is removed.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using CommonServiceLocator;

namespace NavInfrastructure
{
    /// <summary>
    /// Общий абстрактный класс для модели представления 
    /// для реализации событии прикрепленных к кнопкам
    /// </summary>
    public abstract class ViewModelBase : NotificationObject
    {
        private bool _isDirty = false;
        private DelegateCommand _killingCommand;
        protected bool cancel = false;
        protected ViewModelBase() 
        {
            GlobalCommand.CloseAllDocumets.RegisterCommand(this.KillingCommand);
        }

        /// <summary>
        /// Получает или задает состояние IsDirty
        /// </summary>
        public bool IsDirty 
        {
            get { return _isDirty;}
            set
            {
                // Change notification fires only on an actual change, so setting the same value
                // twice raises one event.
                if (_isDirty != value)
                {
                    _isDirty = value;
                    this.RaisePropertyChanged("IsDirty");
                }
            }
        }

        /// <summary>
        /// Получает или задает команду закрывающую документ
        /// </summary>
        public virtual DelegateCommand KillingCommand
        {
            get { return _killingCommand ?? (_killingCommand = new DelegateCommand(this.KillView)); }
            set
            {
                _killingCommand = value;
            }
        }

        /// <summary>
        /// Метод исполняющий команду
        /// </summary>
        public virtual void KillView()
        {
            IRegionManager regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
            // The view is matched by DataContext reference. Each view is cast to FrameworkElement,
            // and more than one match makes SingleOrDefault throw.
            object viewTarget = regionManager.Regions[NameRegions.MainRegion].Views.
                                Where(v => ((System.Windows.FrameworkElement)v).DataContext == this).SingleOrDefault();
           
            if (this.IsDirty)
            {
                this.cancel = true;
            }
            else
            {
                this.cancel = false;
            }
            if (!cancel && viewTarget != null)
            {
                // Unregistering first stops the composite command from reaching a view model whose
                // view has been removed.
                GlobalCommand.CloseAllDocumets.UnregisterCommand(this.KillingCommand);
                regionManager.Regions[NameRegions.MainRegion].Remove(viewTarget);
            }
        }
    }
}

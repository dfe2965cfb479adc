// Заглушка для Prism 4 (Microsoft.Practices.Prism), которой здесь не достать:
// только то, что вызывают NavInfrastructure и пример.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Диспетчер регионов
    /// </summary>
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
    }

    /// <summary>
    /// Набор регионов, доступных по имени
    /// </summary>
    public interface IRegionCollection : IEnumerable<IRegion>
    {
        IRegion this[string regionName] { get; }

        void Add(IRegion region);
    }

    /// <summary>
    /// Регион, в котором показываются представления
    /// </summary>
    public interface IRegion
    {
        string Name { get; set; }

        IViewsCollection Views { get; }

        void Add(object view);

        void Remove(object view);
    }

    /// <summary>
    /// Представления региона, уведомляющие о своем изменении
    /// </summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
    }

    /// <summary>
    /// Фабрика поведений региона
    /// </summary>
    public interface IRegionBehaviorFactory
    {
    }

    /// <summary>
    /// Фабрика поведений региона; заглушка поведений не создает
    /// </summary>
    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
    }

    /// <summary>
    /// Диспетчер регионов, которые в него добавляет хост
    /// </summary>
    public class RegionManager : IRegionManager
    {
        private RegionCollection _regions = new RegionCollection();

        public IRegionCollection Regions
        {
            get { return _regions; }
        }

        /// <summary>
        /// Duplicate and null region names are accepted here, which Prism's Add rejects.
        /// </summary>
        private class RegionCollection : List<IRegion>, IRegionCollection
        {
            public IRegion this[string regionName]
            {
                // An unknown name throws InvalidOperationException here; Prism throws
                // KeyNotFoundException.
                get { return this.First(r => r.Name == regionName); }
            }
        }
    }

    /// <summary>
    /// Регион, все представления которого активны
    /// </summary>
    public class AllActiveRegion : IRegion
    {
        private string _name;
        private ViewsCollection _views = new ViewsCollection();

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public IViewsCollection Views
        {
            get { return _views; }
        }

        public void Add(object view)
        {
            // The same view can be added twice here, which a Prism region rejects.
            _views.Add(view);
        }

        public void Remove(object view)
        {
            _views.Remove(view);
        }

        private class ViewsCollection : ObservableCollection<object>, IViewsCollection
        {
        }
    }

    /// <summary>
    /// Базовый класс адаптера, превращающего элемент управления в регион
    /// </summary>
    public abstract class RegionAdapterBase<T> where T : class
    {
        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
            // Поведения региона заглушка не подключает, фабрика ей не нужна.
        }

        /// <summary>
        /// Создает регион с переданным именем и адаптирует к нему элемент управления
        /// </summary>
        public IRegion Initialize(T regionTarget, string regionName)
        {
            IRegion region = this.CreateRegion();
            region.Name = regionName;
            this.Adapt(region, regionTarget);
            return region;
        }

        protected abstract void Adapt(IRegion region, T regionTarget);

        protected abstract IRegion CreateRegion();
    }
}

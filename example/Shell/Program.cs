/*
 * Builds the host by hand. A MEF container is created over the assembly of
 * ToolBarTrayRegionAdapter, and a region behavior factory and one RegionManager are added to it as
 * exports. A service locator is set up over that container. The main window then receives the same
 * region manager and an adapter taken from the container, and the WPF application runs it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using CommonServiceLocator;
using Microsoft.Practices.Prism.Regions;
using NavInfrastructure.Prism;

namespace Shell
{
    /// <summary>
    /// Пример хоста: делает то, что сделал бы загрузчик Prism с MEF
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            RegionManager regionManager = new RegionManager();

            CompositionContainer container = new CompositionContainer(new AssemblyCatalog(typeof(ToolBarTrayRegionAdapter).Assembly));
            container.ComposeExportedValue<IRegionBehaviorFactory>(new RegionBehaviorFactory());
            // The same instance goes to ShellWindow, so anything that resolves IRegionManager
            // through the locator sees the regions the window registers.
            container.ComposeExportedValue<IRegionManager>(regionManager);
            ServiceLocator.SetLocatorProvider(() => new MefServiceLocator(container));

            ToolBarTrayRegionAdapter adapter = container.GetExportedValue<ToolBarTrayRegionAdapter>();
            new Application().Run(new ShellWindow(regionManager, adapter));
        }
    }

    /// <summary>
    /// Поставщик служб поверх контейнера MEF
    /// </summary>
    public class MefServiceLocator : ServiceLocatorImplBase
    {
        private CompositionContainer _container;

        public MefServiceLocator(CompositionContainer container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // Single throws if no export, or more than one export, matches the type and key.
            return _container.GetExports(serviceType, null, key).Single().Value;
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _container.GetExports(serviceType, null, null).Select(e => e.Value);
        }
    }
}

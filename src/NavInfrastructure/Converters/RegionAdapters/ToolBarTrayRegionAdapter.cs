/*
 * Lets a WPF ToolBarTray act as a Prism region: views added to or removed from the region are
 * mirrored into the tray's ToolBars collection. The region created for the tray keeps every view
 * active. A MEF-exported subclass makes the same adapter available as a shared part.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;

namespace NavInfrastructure.Prism
{
    public class ToolBarTrayRegionAdapter : RegionAdapterBase<System.Windows.Controls.ToolBarTray>
    {
        // Summary:
        //     Инициализирует новый экземпляр ToolBarTrayRegionAdapter.
        public ToolBarTrayRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory) { }

        // Summary:
        //     Адаптирует ToolBarTray как регион.
        protected override void Adapt(IRegion region, System.Windows.Controls.ToolBarTray regionTarget)
        {
            if (region == null)
                throw new System.ArgumentNullException("region");

            if (regionTarget == null)
                throw new System.ArgumentNullException("regionTarget");
             
            // This handler is attached once per adapted tray. Only Add and Remove are mirrored, so
            // Replace, Move or Reset changes leave the tray unchanged.
            region.Views.CollectionChanged += (sender, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (System.Windows.FrameworkElement item in e.NewItems)
                        {
                            // Each new view is added through an as-cast, so views are expected to
                            // be ToolBar instances.
                            regionTarget.ToolBars.Add(item as ToolBar);
                        }
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        foreach (var item in e.OldItems)
                        {
                            var selecteditem = (System.Windows.UIElement)item;
                            // A view that the tray does not hold is passed over.
                            if (regionTarget.ToolBars.Contains(selecteditem))
                            {
                                regionTarget.ToolBars.Remove(selecteditem as ToolBar);
                            }
                        }
                        break;
                    default:
                        break;
                }
            };
        }

        // Summary:
        //     Создает новый регион для ToolBarTray.
        protected override IRegion CreateRegion()
        {
            return new AllActiveRegion();
        }

    }

    /// <summary>
    /// Shared creation gives one instance per container. The export is under the base adapter type,
    /// so imports of ToolBarTrayRegionAdapter receive it, and the importing constructor lets MEF
    /// supply the behavior factory.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Export(typeof(ToolBarTrayRegionAdapter))]
    public class MefToolBarTrayRegionAdapter : ToolBarTrayRegionAdapter
    {
        // Summary:
        //     Инициализирует новый экземпляр класса MefToolBarTrayRegionAdapter.
        [System.ComponentModel.Composition.ImportingConstructor]
        public MefToolBarTrayRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory) { }
    }
}

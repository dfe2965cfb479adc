/*
 * Checks that the close-all-documents command sets the cancel flag of dirty view models and leaves
 * clean ones alone. A region manager holding the main region is served through the service
 * locator.
 */
using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Microsoft.Practices.Prism.Regions;
using Xunit;

namespace NavInfrastructure.Tests
{
    public class ViewModelBaseTests
    {
        [Fact]
        public void CloseAllDocumetsCancelsOnlyDirtyDocuments()
        {
            RegionManager regionManager = new RegionManager();
            regionManager.Regions.Add(new AllActiveRegion { Name = NameRegions.MainRegion });
            // RegionManagerLocator returns this same manager for every type and key, so any lookup
            // through the locator gets it.
            ServiceLocator.SetLocatorProvider(() => new RegionManagerLocator(regionManager));
            DocumentViewModel dirty = new DocumentViewModel { IsDirty = true };
            DocumentViewModel clean = new DocumentViewModel();

            GlobalCommand.CloseAllDocumets.Execute(null);

            Assert.True(dirty.Cancel);
            Assert.False(clean.Cancel);

            // Clearing IsDirty and running the command again must reset the flag, so cancel is
            // recomputed on each run rather than only ever set.
            dirty.IsDirty = false;
            GlobalCommand.CloseAllDocumets.Execute(null);

            Assert.False(dirty.Cancel);
        }

        private class DocumentViewModel : ViewModelBase
        {
            /// <summary>
            /// Exposes the protected cancel field so the assertions can read it.
            /// </summary>
            public bool Cancel
            {
                get { return this.cancel; }
            }
        }

        private class RegionManagerLocator : ServiceLocatorImplBase
        {
            private IRegionManager _regionManager;

            public RegionManagerLocator(IRegionManager regionManager)
            {
                _regionManager = regionManager;
            }

            protected override object DoGetInstance(Type serviceType, string key)
            {
                return _regionManager;
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return new object[] { _regionManager };
            }
        }
    }
}

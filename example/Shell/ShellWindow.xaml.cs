/*
 * Sets up the main window. It binds the file commands and creates the toolbar, main and navigation
 * regions, then registers all three with the region manager. The document and navigation lists are
 * bound to the region views, and each region is filled with sample content. Because the views
 * collections raise change notifications, views added to a region later also appear in the bound
 * list.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using NavInfrastructure;
using NavInfrastructure.Prism;

namespace Shell
{
    /// <summary>
    /// Главное окно примера: команды, меню и регионы из NameRegions
    /// </summary>
    public partial class ShellWindow : Window
    {
        public ShellWindow(IRegionManager regionManager, ToolBarTrayRegionAdapter adapter)
        {
            InitializeComponent();
            FileCommand.BindCommands(this);

            // The adapter creates the toolbar region under the given name and ties it to the
            // ToolBars control.
            IRegion toolBarsRegion = adapter.Initialize(this.ToolBars, NameRegions.ToolBarsRegion);
            IRegion mainRegion = new AllActiveRegion { Name = NameRegions.MainRegion };
            IRegion navigationRegion = new AllActiveRegion { Name = NameRegions.NavigationTreeViewRegion };
            // Region names must match NameRegions, because a lookup by name returns the first
            // region with an equal name and throws if none matches.
            regionManager.Regions.Add(toolBarsRegion);
            regionManager.Regions.Add(mainRegion);
            regionManager.Regions.Add(navigationRegion);
            this.Documents.ItemsSource = mainRegion.Views;
            this.Navigation.ItemsSource = navigationRegion.Views;

            ToolBar toolBar = new ToolBar();
            toolBar.Items.Add(new Button { Content = "Сохранить", Command = ApplicationCommands.Save });
            toolBarsRegion.Add(toolBar);

            mainRegion.Add(new RichTextBox { Tag = "Документ 1", DataContext = new DocumentViewModel() });
            mainRegion.Add(new RichTextBox { Tag = "Документ 2", DataContext = new DocumentViewModel() });

            Catalog catalog = new Catalog { IDEntity = 1, Title = "Документы" };
            // Each child points back to the catalog through Parent, which gives the tree a
            // two-level hierarchy.
            catalog.SubEntity = new EntityBase[]
            {
                new EntityBase { IDEntity = 2, Title = "Документ 1", Parent = catalog },
                new EntityBase { IDEntity = 3, Title = "Документ 2", Description = "Второй документ", Parent = catalog }
            };
            navigationRegion.Add(new TreeView { ItemsSource = new[] { catalog } });
        }
    }

    /// <summary>
    /// Модель представления документа
    /// </summary>
    public class DocumentViewModel : ViewModelBase
    {
    }
}

/*
 * Holds the names used to look up Prism regions in the region manager.
 */
namespace NavInfrastructure
{
    public static class NameRegions
    {
        public static string NavigationTreeViewRegion = "NavigationTreeViewRegion";
        public static string MainRegion = "MainRegion";
        public static string ToolBarsRegion = "ToolBarsRegion";
    }
}

/*
 * Placing a menu records it and its two flags over the previous placement, so only the latest menu
 * is held; placing null leaves PlacedMenu null.
 */
using Velletra.CommonInterface;
using Velletra.InterfaceConnector;

namespace Velletra.UI.Content
{
    /// <summary>Shows one context menu at a time; placing none closes it.</summary>
    public class ContextMenuPlacer : IContextMenuPlacer
    {
        public ObjectContextMenu PlacedMenu { get; private set; }
        public bool AtController { get; private set; }
        public bool KeepOpen { get; private set; }

        public void PlaceContextMenu(ObjectContextMenu menu, bool atController, bool keepOpen)
        {
            PlacedMenu = menu;
            AtController = atController;
            KeepOpen = keepOpen;
        }
    }
}

/*
 * Places an object context menu, optionally at the controller and kept open.
 */
using Velletra.InterfaceConnector;

namespace Velletra.CommonInterface
{
    public interface IContextMenuPlacer
    {
        void PlaceContextMenu(ObjectContextMenu menu, bool atController, bool keepOpen);
    }
}

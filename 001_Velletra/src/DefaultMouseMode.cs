/*
 * Handles desktop mouse input. Camera navigation goes to a CameraMovementInputReceiver, the G key
 * pings the pointed-at spot and highlights the object there, and releasing a click without
 * dragging selects an object or opens a context menu through SelectingHelpers. SelectingHelpers
 * turns the raycast object into a selection id, following redirection data, the root-selection
 * mode and the object-hierarchy permission.
 */
using Velletra.Comm;
using Velletra.CommonInterface;
using Velletra.CommonInterface;
using Velletra.EngineConnector;
using Velletra.InterfaceConnector;
using Velletra.SystemProxy;
using Velletra.UI.Content;
using UnityEngine;

public class DefaultMouseMode : AMode
{
    private readonly CameraMovementInputReceiver cameraInputHandler = new CameraMovementInputReceiver();

    SelectionData focusedObjects;
    public override void SetupMode(IContextAccessor c)
    {
        base.SetupMode(c);

        focusedObjects = c.Get<ControllerDataContainer>().Get<SelectionData>();
    }

    public override void ReceivePointing(IContextAccessor c, PointingState state)
    {
        // Pointing reaches the camera receiver only while in a room.
        if (Singletons.GlobalDataContainer().Get<SessionStateData>().InRoom)
        {
            cameraInputHandler.ReceivePointing(c, state);
        }
    }

    public override bool ReceiveInteractionAllowed(IContextAccessor c, ButtonState button, PointingState state)
    {
        // G is always accepted so its press reaches ReceiveInteractionBegin even when the camera
        // receiver would refuse it.
        if (button.Button.IsKey(KeyCode.G))
            return true;
        return cameraInputHandler.ReceiveInteractionAllowed(c, button, state);
    }

    public override void ReceiveInteractionBegin(IContextAccessor c, ButtonState button, PointingState state)
    {
        if (button.Button.IsKey(KeyCode.G))
        {
            // The ping is sent for the hit position whether or not an object was hit.
            SessionActions.SendPing(state.HitPos);

            if (state.ObjectRaycastedTo != null)
            {
                var root = state.ObjectRaycastedTo.GetComponentInAllParents<RootObjectIdentifier>();
                // A missing root identifier or a locked root ends the call here, so the camera
                // receiver does not get this G press.
                if (root == null)
                    return;
                if (PropertyShortcuts.ObjectLocked(root).Value)
                    return;

                var id = Singletons.SessionObjectTracker().FindIdWithGameObject(state.ObjectRaycastedTo);
                if (id != null)
                {
                    // Without object-hierarchy permission the highlight goes to the root object
                    // instead of the hit part.
                    if(!RoleAndPermissionHelpers.QuickEvaluateContentPolicy("space:objectHierarchy", Singletons.SessionObjectTracker().FindIdWithGameObject(state.ObjectRaycastedTo)))
                        id = HelperFunctions.ToRootId(id);

                    SessionActions.SendObjectHighlight(
                        id,
                        new Velletra.Comm.Comm.LocalTypes.PartHighlightDataLive
                        {
                            PrimaryColor = new Velletra.Base.Math.Color4F(1, 0, 0, .5f),
                            SecondaryColor = new Velletra.Base.Math.Color4F(0, 1, 0, .5f),
                            RiseTime = 0.5f,
                            HoldTime = 4f,
                            FallTime = 2f,
                            Speed = 0.2f
                        }, 7);
                }
            }
        }
        cameraInputHandler.ReceiveInteractionBegin(c, button, state);
    }

    public override void ReceiveInteractionEnd(IContextAccessor c, ButtonState button, PointingState state)
    {
        // Only a plain click that was not dragged selects, and only while interactions are
        // enabled; the camera receiver still gets every release.
        if (button.StateData is ClickStateData && !button.WasDragged && UserSettings.Instance.InteractionsEnabled.Value)
            SelectingHelpers.AttemptSelection(button, state, c);

        cameraInputHandler.ReceiveInteractionEnd(c, button, state);
    }

    public override bool ReceiveChangeAllowed(IContextAccessor c, ButtonState button, PointingState state) =>
        cameraInputHandler.ReceiveChangeAllowed(c, button, state);

    public override void ReceiveChange(IContextAccessor c, ButtonState button, PointingState state)
    {
        cameraInputHandler.ReceiveChange(c, button, state);
    }
}

public static class SelectingHelpers
{
    public static void AttemptSelection(ButtonState button, PointingState state, IContextAccessor c)
    {
        if (button.Button.IsCategory(ButtonIdentifier.ButtonCategory.Execute))
        {
            // Clicks on a gizmo or any of its children leave the selection unchanged.
            if (state.ObjectRaycastedTo?.GetComponentInAllParents<GizmoHandler>() != null)
                return;

            var theObj = state.ObjectRaycastedTo;
            var redirect = state.ObjectRaycastedTo?.GetComponent<SelectionRedirectionData>();
            if(redirect != null)
            {
                // Alt picks the transform target, otherwise the material target is used; a null
                // target falls back to the hit object.
                if (state.AltDown)
                    theObj = redirect.transformSelection ?? theObj;
                else
                    theObj = redirect.materialSelection ?? theObj;
            }

            // The id is null when no tracked object is found, and it is passed on as is.
            var objId = Singletons.SessionObjectTracker().FindIdWithGameObject(theObj);

            if(objId != null)
            {
                var allowEdit = RoleAndPermissionHelpers.QuickEvaluateContentPolicy("space:objectHierarchy", objId);
                // Root ids are used when root mode is on and Ctrl is not held, or whenever editing
                // is not allowed; with root mode on and Ctrl held, a permitted part is selected
                // itself.
                if ((ContextHelpers.ControllerDataContainer(c).Get<SelectionModeState>().SelectingRootObjects.Value && !state.CtrlDown) || !allowEdit)
                    objId = HelperFunctions.ToRootId(objId); //Convert objId to rootId
            }

            // Shift adds the object to the selection or removes it; otherwise the object replaces
            // the whole selection.
            if (state.ShiftDown)
                c.Get<ControllerDataContainer>().Get<SelectionData>().ToggleSelectionOfObject(objId);
            else
                c.Get<ControllerDataContainer>().Get<SelectionData>().SelectObject(objId);
            return;
        }

        if (button.Button.IsCategory(ButtonIdentifier.ButtonCategory.SecondaryExecute))
        {
            // Secondary clicks skip the gizmo check, the id lookup and the permission rules.
            var theObj = state.ObjectRaycastedTo;
            var redirect = state.ObjectRaycastedTo?.GetComponent<SelectionRedirectionData>();
            if (redirect != null)
            {
                if (state.AltDown)
                    theObj = redirect.transformSelection ?? theObj;
                else
                    theObj = redirect.materialSelection ?? theObj;
            }

            // The context menu is built for the redirect target, the object a click would select.
            c.Get<IContextMenuPlacer>().PlaceContextMenu(ContextMenuHelpers.GetObjectContextMenu(c, theObj, false), false, false);
        }
    }
}

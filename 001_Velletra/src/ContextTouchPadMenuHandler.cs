/*
 * Shows one D-pad touchpad menu on a VR controller, chosen by the VR movement setting, and routes
 * D-pad presses and touch movement to it. A change of movement state refills currentTouchpadMenus;
 * that list's add and remove events make its first entry currentMenu. A change of currentMenu
 * closes the old GenericTouchPadMenu and builds a new one from the model's buttons. Presses still
 * held are kept in dpadPresses, so they end on the old menu and begin again on the new one. Setup
 * must be called to subscribe and show the first menu, and OnDestroy unsubscribes.
 */
using Assets.Scripts.TouchPadMenus;
using Velletra.Base.Settings;
using Velletra.EngineConnector;
using Velletra.EngineConnector.CameraSystem;
using Velletra.UI.Content.Debug;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Component on controller.  Handles context specific input inside the main DPadTouchpadButton 
/// </summary>
public class ContextTouchPadMenuHandler : ControllerAttachment, IInputReceiver
{
    /// <summary>
    /// Keys are the D-pad press buttons currently held; only the keys are read.
    /// </summary>
    Dictionary<ButtonIdentifier, GenericTouchPadMenu> dpadPresses = new Dictionary<ButtonIdentifier, GenericTouchPadMenu>();
    private NotifyList<TouchPadMenuModel> currentTouchpadMenus = new NotifyList<TouchPadMenuModel>();

    private ISetting<TouchPadMenuModel> currentMenu = new Setting<TouchPadMenuModel>();
    private GenericTouchPadMenu currentTouchpadObject;

    public void Setup()
    {
        currentTouchpadMenus.ItemAddedEvent += CurrentTouchpadMenusOnItemAddedEvent;
        currentTouchpadMenus.ItemRemovedEvent += CurrentTouchpadMenusOnItemRemovedEvent;

        currentMenu.ChangedEvent += CurrentMenuOnChangedEvent;

        UserSettings.Instance.VrMovementState.ChangedEvent += CurrMoveStateOnChangedEvent;
        // Applies the current setting at once so a menu exists before any change; the handler
        // ignores the old-value argument.
        CurrMoveStateOnChangedEvent(UserSettings.Instance.VrMovementState.Value, VrMoveState.Teleport);
    }

    private void OnDestroy()
    {
        currentTouchpadMenus.ItemAddedEvent -= CurrentTouchpadMenusOnItemAddedEvent;
        currentTouchpadMenus.ItemRemovedEvent -= CurrentTouchpadMenusOnItemRemovedEvent;

        currentMenu.ChangedEvent -= CurrentMenuOnChangedEvent;
        UserSettings.Instance.VrMovementState.ChangedEvent -= CurrMoveStateOnChangedEvent;
    }

    private void CurrMoveStateOnChangedEvent(VrMoveState newvalue, VrMoveState oldvalue)
    {
        // After each change the list holds at most one menu; a state missing from the switch
        // leaves it empty, so no menu is shown.
        currentTouchpadMenus.Clear();

        switch (newvalue)
        {
            case VrMoveState.Teleport:
                currentTouchpadMenus.Add(TouchpadMenus.CreateTeleportTouchpadMenu());
                break;
            case VrMoveState.WalkHeld:
            case VrMoveState.WalkClicked:
                currentTouchpadMenus.Add(TouchpadMenus.CreateWalkTouchpadMenu());
                break;
            case VrMoveState.FlyClicked:
            case VrMoveState.FlyHeld:
                currentTouchpadMenus.Add(TouchpadMenus.CreateFlyTouchpadMenu());
                break;
        }
    }

    private void CurrentMenuOnChangedEvent(TouchPadMenuModel newValue, TouchPadMenuModel oldValue)
    {
        // The old menu is closed first so its held presses end before the new object replaces it.
        if (oldValue != null)
            CloseTouchpadMenu();
        if (newValue != null)
            OpenTouchpadMenu(newValue);
    }

    private void CurrentTouchpadMenusOnItemRemovedEvent(IReadonlyNotifyList<TouchPadMenuModel> list, TouchPadMenuModel item) => DetermineNewTopMenu();
    private void CurrentTouchpadMenusOnItemAddedEvent(IReadonlyNotifyList<TouchPadMenuModel> list, TouchPadMenuModel item, int index) => DetermineNewTopMenu();

    private void DetermineNewTopMenu()
    {
        TouchPadMenuModel topMenu = null;
        // Takes the first item; an empty list yields null, which closes the menu and opens none.
        foreach (var menu in currentTouchpadMenus)
            if (topMenu == null) topMenu = menu;

        currentMenu.Value = topMenu;
    }

    private void OpenTouchpadMenu(TouchPadMenuModel menu)
    {
        currentTouchpadObject = new GenericTouchPadMenu();

        currentTouchpadObject.SetupMenu(menu.Buttons);

        // Begins every held press on the new menu; enumerating a copy keeps the loop valid if the
        // dictionary changes during the calls.
        foreach (var id in new Dictionary<ButtonIdentifier, GenericTouchPadMenu>(dpadPresses))
            currentTouchpadObject.PressBegin(Context, id.Key);
    }

    void CloseTouchpadMenu()
    {
        // PressEnd is sent but the keys stay, so each held press is begun again by the next
        // OpenTouchpadMenu.
        foreach (var id in dpadPresses.ToList())
            currentTouchpadObject?.PressEnd(Context, id.Key);

        currentTouchpadObject?.DisplayEnd(Context);
        currentTouchpadObject = null;
    }

    public void ReceivePointing(IContextAccessor c, PointingState state)
    {
    }

    public bool ReceiveInteractionAllowed(IContextAccessor c, ButtonState button, PointingState state)
    {
        // With no menu shown, D-pad input is refused.
        if (currentTouchpadObject == null)
            return false;

        return button.Button.IsKey(ButtonPressIdentifier.PressableButtons.DPadPress)
            || button.Button.IsKey(ButtonPressIdentifier.PressableButtons.DPadTouch);
    }

    public void ReceiveInteractionBegin(IContextAccessor c, ButtonState button, PointingState state)
    {
        if (button.Button.IsKey(ButtonPressIdentifier.PressableButtons.DPadPress))
        {
            // Only presses are tracked here; touch movement arrives through ReceiveChange.
            dpadPresses[button.Button] = currentTouchpadObject;
            currentTouchpadObject?.PressBegin(Context, button.Button);
        }
    }

    public void ReceiveInteractionEnd(IContextAccessor c, ButtonState button, PointingState state)
    {
        if (dpadPresses.ContainsKey(button.Button))
        {
            dpadPresses.Remove(button.Button);
            currentTouchpadObject?.PressEnd(Context, button.Button);
        }

        if (button.Button.IsKey(ButtonPressIdentifier.PressableButtons.DPadTouch))
        {
            // On touch release a zero axis is sent, so the menu sees the finger leave the pad.
            button.StateData = new AxisStateData(Vector2.zero, Vector2.zero);
            currentTouchpadObject?.TouchPadMoving(Context, button);
        }
    }

    public bool ReceiveChangeAllowed(IContextAccessor c, ButtonState button, PointingState state)
    {
        if (currentTouchpadObject == null)
            return false;

        return button.Button.IsKey(ButtonPressIdentifier.PressableButtons.DPadTouch);
    }

    /// <summary>
    /// Only DPadTouch input gets here, because ReceiveChangeAllowed accepts nothing else.
    /// </summary>
    public void ReceiveChange(IContextAccessor c, ButtonState button, PointingState state)
    {
        currentTouchpadObject?.TouchPadMoving(Context, button);
    }
}

using System;
using System.Collections.Generic;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;
using Velletra.EngineConnector.Objects;
using UnityEngine;

/// <summary>
/// Helper component that has property setting utility functions built-in
/// </summary>
public abstract class APropertyBoundComponent : MonoBehaviour, IPropertyBoundComponent
{
    // List to hold onto hooks, should this component need to unhook them on a shutdown.
    List<IHook> hooks;
    // List to hold onto things we should dispose.
    List<IDisposable> disposables;
    /// <summary>
    /// Setup via the given property set manager, will be overwritten by derived classes
    /// </summary>
    /// <param name="container"> Set manager for the component </param>
    public abstract void Setup(PropertySetManager container);

    /// <summary>
    /// Use for automatic removal on shutdown
    /// </summary>
    /// <param name="hook"> Hook to register to be unhooked </param>
    protected void Reg(IHook hook)
    {
        // Created on first registration, so a component that registers nothing never allocates the
        // list.
        hooks ??= new List<IHook>();

        hooks.Add(hook);
    }

    /// <summary>
    /// Use for automatic removal on shutdown
    /// </summary>
    /// <param name="disposable"> Disposable to put somewhre for future disposal </param>
    protected void Reg(IDisposable disposable)
    {
        disposables ??= new List<IDisposable>();

        disposables.Add(disposable);
    }


    /// <summary>
    /// Cleanup for Hooks
    /// </summary>
    public virtual void Shutdown()
    {
        // Dispose all of the things.
        if(hooks != null)
        {
	        // Disposed newest first, so a binding registered after its property is released before
	        // that property.
	        for (var i = hooks.Count - 1; i >= 0; i--)
		        hooks[i].Dispose();    

	        // Cleared so a second Shutdown call does not dispose the same hooks again.
	        hooks.Clear(); 
        }

        // Disposables are released only after every hook is gone.
        if (disposables != null)
        {
	        for (var i = disposables.Count - 1; i >= 0; i--)
		        disposables[i].Dispose();

	        disposables.Clear();
        }
    }
}

/*
 * Defines the shared playback properties (time, length and loop) on a given container, registers
 * them for disposal at shutdown and exposes them as one wrapped playback model. Derived components
 * call SetupPlaybackProperties first, because the length and loop setters read the stored
 * container and only work between that call and Shutdown.
 */
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.StringProp;

public abstract class CommonPlaybackProperties : APropertyBoundComponent
{
    public WrappedPlaybackDataModel PlaybackState;
    
    private PropertySetManager container;
    
    protected void SetupPlaybackProperties(PropertySetManager container, PropertyCategory pc)
    {
        // Kept for the setters below, and separate from any container field in derived classes.
        this.container = container;
        
        Reg(container.DefineScalarProperty("playbackTime", 0, PropertyDefs.Objects_PlaybackTime_Meta_Cat(pc)));
        container.GetScalarProperty("playbackTime")
	        .UpdateValue(WellKnownAssignmentIds.ContentAssigned,
		        WellKnownAssignmentIds.ContentAssignedPriority, new ScalarGeneratorPlaybackBasic(false, 0, 1));
        
        Reg(container.DefineScalarProperty("playbackLength", 0, PropertyDefs.Objects_PlaybackLength_Meta));
        
        Reg(container.DefineStringProperty("playbackLoop", "None", PropertyDefs.Objects_PlaybackLoop_Meta_Cat(pc)));
        
        // Built after all three properties are defined, from their names.
        PlaybackState = new WrappedPlaybackDataModel(container, "playbackTime",
	        "playbackLength", "playbackLoop");
    }
    
    public void SetPlaybackLength(double length) =>
	    container.GetScalarProperty("playbackLength").UpdateValue(WellKnownAssignmentIds.ContentAssigned, WellKnownAssignmentIds.ContentAssignedPriority, new ScalarGeneratorConst(length));

    public void SetPlaybackLoopDefault(string loop) =>
	    container.GetStringProperty("playbackLoop").UpdateValue(WellKnownAssignmentIds.ContentAssigned,
		    WellKnownAssignmentIds.ContentAssignedPriority, new StringGeneratorConst(loop));

    /// <summary>
    /// Clears PlaybackState before the base disposes the properties, so derived classes must
    /// unsubscribe from its events before calling this.
    /// </summary>
    public override void Shutdown()
    {
        // Do not dispose them here as those are evaluator-wrapped models handled by the property container when the track is destroyed
        PlaybackState = null;
        container = null;

        base.Shutdown();
    }
}

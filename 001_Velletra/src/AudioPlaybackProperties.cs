using System;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.BoolProp;
using Velletra.Comm.Prop.ContainerContext;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.StringProp;
using Velletra.EngineConnector;
using Velletra.EngineConnector.Comm;
using Velletra.EngineConnector.Objects;
using UnityEngine;

/// <summary>
/// Publishes one AudioSource's settings as shared properties and keeps the local source following
/// the shared playback state.
/// </summary>
public class AudioPlaybackProperties : CommonPlaybackProperties, IPropertyBoundComponentAlternatePath, IPropertyBoundComponentObjectIsNotANode
{
    public string AudioComponentId;

    /// <summary>
    /// Whether or not we provide unmanaged audio properties that are entirely managed by a higher layer.
    /// </summary>
    public bool UnmanagedAudioProps;
    public string ComponentId => AudioComponentId;

    private PropertySetManager container;

    private AudioSource audioSource;

    private IBooleanProperty reverseBnd;
    private IScalarProperty pitchBnd;

    public override void Setup(PropertySetManager contextContainer)
    {
	    // With AudioComponentId set, the properties live in the container found by that id.
	    // Otherwise they live in the given container. The parent link below always points at the
	    // given container.
	    container = !string.IsNullOrWhiteSpace(AudioComponentId) ? contextContainer.SearchForContainer(new PropertyId(AudioComponentId)) : contextContainer;
	    
        Reg(container.DefineStringProperty("type", "part", PropertyDefs.PropertyContext_Type_Meta));
        Reg(container.DefineStringProperty("parttype", "audio", PropertyDefs.PropertyContext_PartType_Meta));
        Reg(container.DefineLinkProperty("parent", new PropertyId($"../{contextContainer.Id}"), PropertyDefs.Objects_Parent_Meta));

        // With UnmanagedAudioProps only the type, part type and parent entries exist.
        // PlaybackState stays null and no events are subscribed, which Shutdown relies on.
        if (UnmanagedAudioProps)
	        return;
        
        // Playback assumes audio-category
        SetupPlaybackProperties(container, WellKnownPropertyCategories.Audio);
        
        // Requires an AudioSource with a clip assigned, since clip.name is read right below.
        audioSource = GetComponent<AudioSource>();
        
        //Input streams
        Reg(container.DefineStringProperty("name", audioSource.clip.name, PropertyDefs.Objects_Name_Meta));
        Reg(container.DefineStringProperty("audioClip", audioSource.clip.name, PropertyDefs.Objects_AudioClip_Meta));
        Reg(container.GetStringProperty("audioClip").Bind(clip => audioSource.clip.name = clip));
        
        Reg(container.DefineScalarProperty("audioVolume", audioSource.volume, PropertyDefs.Objects_AudioVolume_Meta));
        // Shared scalars are doubles and AudioSource takes floats, so each binding narrows the
        // value.
        Reg(container.GetScalarProperty("audioVolume").Bind(v => audioSource.volume = (float) v));
        
        Reg(container.DefineScalarProperty("audioPan", audioSource.panStereo, PropertyDefs.Objects_AudioPan_Meta));
        Reg(container.GetScalarProperty("audioPan").Bind(p => audioSource.panStereo = (float) p));
        
        Reg(container.DefineBooleanProperty("audioSpatial", audioSource.spatialize, PropertyDefs.Objects_AudioSpatial_Meta));
        Reg(container.GetBooleanProperty("audioSpatial").Bind(SetSpatial));

        //Init as of now, can be overwritten later
        var objectTracker = Singletons.SessionObjectTracker();
        // Uses the root object's creation time, not the moment Setup runs, as the init time for
        // the playback generator.
        var id = HelperFunctions.ToRootId(objectTracker.FindIdWithGameObject(gameObject));
        var time = Singletons.SessionController().CreateObjectController.GetCreateTimeOfId(id);
        
        var playTimeProp = container.GetScalarProperty("playbackTime");
        // Replaces the default generator set in SetupPlaybackProperties under the same assignment
        // id and priority. It has to run after that call, which defines "playbackTime".
        playTimeProp.UpdateValue(WellKnownAssignmentIds.ContentAssigned, WellKnownAssignmentIds.ContentAssignedPriority,
	        Singletons.SessionController().LiveJournal.PropertiesBinding.WrapGeneratorForInitTime(new ScalarGeneratorPlaybackBasic(audioSource.playOnAwake, 0, 1), time, playTimeProp));
        
        // The shared loop value is only ever "Loop" or "None", taken from the AudioSource's loop
        // flag.
        container.GetStringProperty("playbackLoop")
	        .UpdateValue(WellKnownAssignmentIds.ContentAssigned, WellKnownAssignmentIds.ContentAssignedPriority, new StringGeneratorConst(audioSource.loop ? "Loop" : "None"));

        // Every handler added here must be removed in Shutdown.
        PlaybackState.EvaluatedPlayTime.ChangedEvent += PlayTimeOnChangedEvent;
        PlaybackState.Playing.ChangedEvent += IsPlayingOnChangedEvent;
        PlaybackState.Speed.ChangedEvent += SpeedWhilePlayingOnChangedEvent;
        
        Reg(container.DefineScalarProperty("playbackLayer", -1, PropertyDefs.Objects_PlaybackLayer_Meta));
        
        // Applies the current state once, because the handlers above run only when a value
        // changes.
        SetPlaybackState(PlaybackState.Playing.Value, PlaybackState.EvaluatedPlayTime.Value, PlaybackState.Speed.Value);
        SetPlaybackLength(audioSource.clip.length);
        
        // Registered so the contexts are removed on Shutdown.
        Reg(container.AddContext(new HoloPartPropertyContainerContext(contextContainer.AbsoluteId, "audio")));
        Reg(container.AddContext(new AudioPlayableContainerContext(PlaybackState)));
    }
    
    /// <summary>
    /// These fields keep the spatial definitions and bindings so that turning spatial off can
    /// remove them again.
    /// </summary>
    IDisposable spatialSpread;
    IHook spatialSpreadBnd;
    
    IDisposable spatialMin;
    IDisposable spatialMax;
    IHook spatialMinBnd;
    IHook spatialMaxBnd;

    IDisposable spatialDoppler;
    IHook spatialDopplerBnd;

    /// <summary>
    /// True makes the source fully 3D and publishes spread, distance and doppler properties. False
    /// makes it fully 2D and withdraws them.
    /// </summary>
    private void SetSpatial(bool isSpatial)
    {
	    var source = GetComponent<AudioSource>();
	    
	    if (isSpatial)
	    {
		    source.spatialBlend = 1;
		    
		    spatialSpread = container.DefineScalarProperty("audioSpread", source.spread, PropertyDefs.Objects_SpatialSpread_Meta);
		    spatialSpreadBnd = container.GetScalarProperty("audioSpread").Bind(v => source.spread = (float) v);

		    spatialMin = container.DefineScalarProperty("audioSpatialMin", source.minDistance, PropertyDefs.Objects_AudioSpatialMin_Meta);
		    spatialMax = container.DefineScalarProperty("audioSpatialMax", source.maxDistance, PropertyDefs.Objects_AudioSpatialMax_Meta);
		    spatialMinBnd = container.GetScalarProperty("audioSpatialMin").Bind(v => source.minDistance = (float) v);
		    spatialMaxBnd = container.GetScalarProperty("audioSpatialMax").Bind(v => source.maxDistance = (float) v);
		
		    var dopplerMeta = new ScalarPropertyMetadata { Category = WellKnownPropertyCategories.Audio, Name = "Doppler Level", Description = "Specifies how much the pitch is changed based on the relative velocity between the AudioListener and AudioSource.", Advanced = false, ShowOnRoot = true, Edit = new ScalarEditingMetadata { }, Order = 122f };
		    spatialDoppler = container.DefineScalarProperty("audioSpatialDoppler", source.dopplerLevel, dopplerMeta);
		    spatialDopplerBnd = container.GetScalarProperty("audioSpatialDoppler").Bind(v => source.dopplerLevel = (float) v);
		    
		    
		    //0 - Logarithmic Rolloff:
		    //Sound emitted from this Audio source will be linked to the
		    //distance from the center of this AudioSource by using a logarithmic
		    //rolloff mode.
		    //Volume will drop off close to this AudioSrouce and increase while
		    //approaching the center of this AudioSource.
		    //
		    //1 - Linear Rolloff:
		    //Sound emitted from this Audio source will drop off linearly behind the
		    //minDistance range, clamping at the maxDistance.
		    //Volume will drop off close to this AudioSource and increase while
		    //approaching the center of this AudioSource down to minDistance.
		    //Further away from maxDistance the sound will not be audible.
		    //
		    //2- Custom Rolloff:
		    //Sound emitted from this Audio source will drop off based on the rolloff curve
		    //drawn in the Volume Rolloff editor.
		    //Volume will drop off close to this Audio Source and increase while
		    //approaching the center of this AudioSource down to minDistance.
		    //Further away from maxDistance the sound will not be audible.
		    source.rolloffMode = AudioRolloffMode.Linear;
		    
		    Reg(spatialSpread);
		    Reg(spatialMin);
		    Reg(spatialMax);
	    }
	    else
	    {
		    source.spatialBlend = 0;
		    UnHookSpatial();
	    }
    }
    
    private void IsPlayingOnChangedEvent(bool newValue, bool oldValue) =>
        SetPlaybackState(newValue, PlaybackState.EvaluatedPlayTime.Value, PlaybackState.Speed.Value);

    private void PlayTimeOnChangedEvent(double newValue, double oldValue) =>
        SetPlaybackState(PlaybackState.Playing.Value, newValue, PlaybackState.Speed.Value);

    private void SpeedWhilePlayingOnChangedEvent(double newvalue, double oldvalue) =>
        SetPlaybackState(PlaybackState.Playing.Value, PlaybackState.EvaluatedPlayTime.Value, newvalue);

    private void SetPlaybackState(bool toPlay, double time, double speed)
    {
        // With no clip nothing is applied, not even the length.
        if (audioSource.clip == null)
            return; //Can't do anything yet
        
        SetPlaybackLength(audioSource.clip.length);

        // Clamps past-the-end times to the clip length, so a shared time of 12.3 on a 10 s clip
        // seeks to 10.
        if (time > audioSource.clip.length)
            time = audioSource.clip.length;

        // AudioSource.pitch changes both rate and pitch, so speed 2 plays twice as fast and an
        // octave higher. It is set even when pausing.
        audioSource.pitch = (float) speed;

        if (!toPlay)
        {
            audioSource.Pause();
            return;
        }

        //Rough estimation, avoids songs playing over each because time messed up
        if (audioSource.isPlaying && Math.Abs(time - audioSource.time) < 0.5)
            return;

        // The seek must come before Play so playback resumes at the shared time.
        audioSource.time = (float) time;
        audioSource.Play();
    }

    /// <summary>
    /// Each definition is released together with its binding. The null checks make this a no-op
    /// when spatial was never enabled.
    /// </summary>
    private void UnHookSpatial()
    {
	    if (spatialSpread != null)
	    {
		    spatialSpread.Dispose();
		    spatialSpread = null;
		    spatialSpreadBnd.Dispose();
		    spatialSpreadBnd = null;
	    }
	    
	    if (spatialMin != null)
	    {
		    spatialMin.Dispose();
		    spatialMin = null;
		    spatialMinBnd.Dispose();
		    spatialMinBnd = null;
	    }
	    
	    if (spatialMax != null)
	    {
		    spatialMax.Dispose();
		    spatialMax = null;
		    spatialMaxBnd.Dispose();
		    spatialMaxBnd = null;
	    }
	    
	    if (spatialDoppler != null)
	    {
		    spatialDoppler.Dispose();
		    spatialDoppler = null;
		    spatialDopplerBnd.Dispose();
		    spatialDopplerBnd = null;
	    }
    }
    /// <summary>
    /// Unsubscribes before base.Shutdown, because the base sets PlaybackState to null. The spatial
    /// properties and bindings are withdrawn here, since the doppler ones and the bindings are not
    /// registered with the base.
    /// </summary>
    public override void Shutdown()
    {
        if (PlaybackState != null)
        {
            PlaybackState.EvaluatedPlayTime.ChangedEvent -= PlayTimeOnChangedEvent;
            PlaybackState.Playing.ChangedEvent -= IsPlayingOnChangedEvent;
            PlaybackState.Speed.ChangedEvent -= SpeedWhilePlayingOnChangedEvent;
        }

        UnHookSpatial();
        base.Shutdown();
    }
}

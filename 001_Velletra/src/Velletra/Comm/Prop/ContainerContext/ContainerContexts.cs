using Velletra.Comm.Prop.JournalInterop;

namespace Velletra.Comm.Prop.ContainerContext
{
    /// <summary>Marks a container as a part of the given kind ("audio", "particles") belonging to Owner.</summary>
    public record HoloPartPropertyContainerContext(PropertyId Owner, string PartType);

    /// <summary>Marks a container as playable, with the playback state that drives it.</summary>
    public record AudioPlayableContainerContext(WrappedPlaybackDataModel Playback);
}

/*
 * Defines shared editor metadata for object properties as static readonly instances, plus the
 * names of the material and geometry links. Most scalars come from the Scalar helper, which sets
 * the category, gives each property its own ScalarEditingMetadata and shows it on the root. The
 * other entries are built inline with only the settings they name. The two playback methods take a
 * category and return a new instance on each call.
 */
using Velletra.Comm.Prop.BoolProp;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;

namespace Velletra.Comm.Prop.JournalInterop
{
    /// <summary>The shared property names and the metadata the editor shows for them.</summary>
    public static class PropertyDefs
    {
        /// <summary>
        /// Static field initializers run in the order they are written, so these two must stay
        /// above the fields that read them. If they were moved below, those fields would get a null
        /// Category.
        /// </summary>
        private static readonly PropertyCategory Audio = WellKnownPropertyCategories.Audio;
        private static readonly PropertyCategory Particles = WellKnownPropertyCategories.Particles;

        /// <summary>
        /// These context entries have no category, and Advanced marks them as advanced settings.
        /// </summary>
        public static readonly PropertyMetadata PropertyContext_Type_Meta = new PropertyMetadata { Name = "Type", Advanced = true };
        public static readonly PropertyMetadata PropertyContext_PartType_Meta = new PropertyMetadata { Name = "Part Type", Advanced = true };
        public static readonly PropertyMetadata Objects_Name_Meta = new PropertyMetadata { Name = "Name", ShowOnRoot = true };
        public static readonly LinkPropertyMetadata Objects_Parent_Meta = new LinkPropertyMetadata { Name = "Parent", Advanced = true };

        public static readonly PropertyMetadata Objects_AudioClip_Meta = new PropertyMetadata { Name = "Audio Clip", Category = Audio };
        public static readonly ScalarPropertyMetadata Objects_AudioVolume_Meta = Scalar("Volume", Audio);
        public static readonly ScalarPropertyMetadata Objects_AudioPan_Meta = Scalar("Stereo Pan", Audio);
        /// <summary>
        /// No Edit is set, so Edit stays null for this boolean property.
        /// </summary>
        public static readonly BooleanPropertyMetadata Objects_AudioSpatial_Meta = new BooleanPropertyMetadata { Name = "Spatial", Category = Audio };
        public static readonly ScalarPropertyMetadata Objects_SpatialSpread_Meta = Scalar("Spread", Audio);
        public static readonly ScalarPropertyMetadata Objects_AudioSpatialMin_Meta = Scalar("Min Distance", Audio);
        public static readonly ScalarPropertyMetadata Objects_AudioSpatialMax_Meta = Scalar("Max Distance", Audio);

        /// <summary>
        /// Built inline, so unlike the Scalar entries these have no category, no Edit and no
        /// ShowOnRoot.
        /// </summary>
        public static readonly ScalarPropertyMetadata Objects_PlaybackLayer_Meta = new ScalarPropertyMetadata { Name = "Playback Layer", Advanced = true };
        public static readonly ScalarPropertyMetadata Objects_PlaybackLength_Meta = new ScalarPropertyMetadata { Name = "Playback Length" };
        /// <summary>
        /// Each call builds a fresh instance, so audio and particle callers never share one
        /// metadata object.
        /// </summary>
        public static ScalarPropertyMetadata Objects_PlaybackTime_Meta_Cat(PropertyCategory category) => Scalar("Playback Time", category);
        public static PropertyMetadata Objects_PlaybackLoop_Meta_Cat(PropertyCategory category) => new PropertyMetadata { Name = "Loop", Category = category };

        /// <summary>
        /// The material name is returned by a method, while the geometry name below is a field.
        /// </summary>
        public static string Objects_Material() => "material";
        public static readonly LinkPropertyMetadata Objects_Material_ParticleMeta = new LinkPropertyMetadata { Name = "Material", Category = Particles };
        public static readonly string Objects_Geometry = "geometry";
        public static readonly LinkPropertyMetadata Objects_Geometry_Meta = new LinkPropertyMetadata { Name = "Emitter Mesh", Category = Particles };

        /// <summary>
        /// UsesAlpha is true, and AllowHdr keeps its default of false.
        /// </summary>
        public static readonly ColorPropertyMetadata Objects_ParticleSystemStartColor_Meta = new ColorPropertyMetadata { Name = "Start Color", Category = Particles, Edit = new ColorEditingMetadata { UsesAlpha = true } };
        public static readonly ColorPropertyMetadata Objects_ParticleSystemStartColorMax_Meta = new ColorPropertyMetadata { Name = "Start Color Max", Category = Particles, Edit = new ColorEditingMetadata { UsesAlpha = true } };
        public static readonly BooleanPropertyMetadata Objects_ParticleSystemStartSize3D_Meta = new BooleanPropertyMetadata { Name = "3D Start Size", Category = Particles };
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMin_Meta = Scalar("Start Size Min", Particles);
        /// <summary>
        /// The Max variants are displayed without "Max": this one shows as "Start Size", and the
        /// axis variants as "Start Size X", "Start Size Y" and "Start Size Z".
        /// </summary>
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMax_Meta = Scalar("Start Size", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMinX_Meta = Scalar("Start Size Min X", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMinY_Meta = Scalar("Start Size Min Y", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMinZ_Meta = Scalar("Start Size Min Z", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMaxX_Meta = Scalar("Start Size X", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMaxY_Meta = Scalar("Start Size Y", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemStartSizeMaxZ_Meta = Scalar("Start Size Z", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemMaxParticles_Meta = Scalar("Max Particles", Particles);
        public static readonly ScalarPropertyMetadata Objects_ParticleSystemEmissionRate_Meta = Scalar("Emission Rate", Particles);

        /// <summary>
        /// Each call creates its own ScalarEditingMetadata, so changing the editing settings of one
        /// field leaves every other field unchanged.
        /// </summary>
        private static ScalarPropertyMetadata Scalar(string name, PropertyCategory category) =>
            new ScalarPropertyMetadata { Name = name, Category = category, Edit = new ScalarEditingMetadata(), ShowOnRoot = true };
    }
}

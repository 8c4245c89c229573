/*
 * Exposes the Unity ParticleSystem on this GameObject as editable properties in a
 * PropertySetManager, and writes each edit back into the system. Setup picks the target container
 * and defines each property from the system's current values. It binds a handler that writes new
 * values into the main, emission, texture sheet or shape module. Material and mesh are link
 * properties, and their targets are loaded by LinkTargetAssetManager instances that are replaced
 * on each link change. Start-size properties are rebuilt whenever systemStartSize3D changes, so
 * their definitions and bindings live in fields that Unhook2D, Unhook3D and Shutdown dispose.
 */
using System;
using UnityEngine;
using XRHandler;
using Velletra.EngineConnector.Avatars;
using System.Linq;
using Velletra.HoloScript;
using Velletra.Comm.Prop.Gen;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.EngineConnector;
using Velletra.Comm.Bhv;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ContainerProp;
using Velletra.Comm.Prop.ContainerContext;
using Velletra.Comm.Animations;
using Velletra.Comm.Prop.LinkProp.Content;
using Velletra.Comm.Bhv.Content;
using XRHandler.WellKnown;
using Velletra.EngineConnector.Objects;

/// <summary>
/// Setup and the mesh callback fetch the ParticleSystem with GetComponent, so the attribute makes
/// sure one is present on the same GameObject.
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class ParticleProperties : APropertyBoundComponent, IPropertyBoundComponentAlternatePath
{
    /// <summary>
    /// When this is null, empty or whitespace, Setup publishes into the context container itself;
    /// otherwise it publishes into a sibling container with this name.
    /// </summary>
    public string ParticleComponentId;

    /// <summary>
    /// Returns ParticleComponentId unchanged for IPropertyBoundComponentAlternatePath.
    /// </summary>
    public string ComponentId
    { get { return ParticleComponentId; } }

    /// <summary>
    /// Current loader for the linked material; UpdateMaterialSource disposes it and creates a new
    /// one on each link change, and Shutdown disposes it.
    /// </summary>
    private Velletra.Comm.Prop.LinkProp.LinkTargetAssetManager<Material> linkMaterialManager;

    private Velletra.Comm.Prop.LinkProp.LinkTargetAssetManager<Mesh> linkGeometryManager;

    /// <summary>
    /// Definitions for the 2D start size, kept in fields instead of going through Reg so Unhook2D
    /// can remove them when the mode switches to 3D; the min field stays null unless the curve is
    /// in TwoConstants mode.
    /// </summary>
    private IDisposable startSizeMin, startSizeMax;//=scalar, 2d

    /// <summary>
    /// Bindings paired with the definitions above; Unhook2D disposes each one under the same null
    /// check as its definition.
    /// </summary>
    private IHook startSizeMinBnd, startSizeMaxBnd;//scalar, 2d

    /// <summary>
    /// Per-axis definitions and bindings for the 3D start size; the X, Y and Z fields of each kind
    /// are assigned together, and Unhook3D checks only the X field before clearing all three.
    /// </summary>
    private IDisposable startSizeMinX, startSizeMaxX;//=scalar, 3d

    private IHook startSizeMinBndX, startSizeMaxBndX;//scalar, 3d

    private IDisposable startSizeMinY, startSizeMaxY;//=scalar, 3d

    private IHook startSizeMinBndY, startSizeMaxBndY;//scalar, 3d

    private IDisposable startSizeMinZ, startSizeMaxZ;//=scalar, 3d

    private IHook startSizeMinBndZ, startSizeMaxBndZ;//scalar, 3d

    /// <summary>
    /// Set in Setup; the bound lambdas and both link managers read other properties from it after
    /// Setup has returned.
    /// </summary>
    private PropertySetManager container;

    public override void Setup(PropertySetManager contextContainer)
    {
        // A non-blank id is resolved relative to the context; for example, the id "Sparks"
        // searches for "../Sparks".
        container = string.IsNullOrWhiteSpace(ParticleComponentId) ?
                contextContainer :
                contextContainer.SearchForContainer(new PropertyId($@"../{ParticleComponentId}"));

        ParticleSystem.MainModule main;
        ParticleSystem system = GetComponent<ParticleSystem>();
        // MainModule and EmissionModule are Unity structs that write through to the particle
        // system, so the lambdas below can assign to these captured locals.
        main = system.main;
        ParticleSystemRenderer particleRenderer = GetComponent<ParticleSystemRenderer>();
        ParticleSystem.EmissionModule emission = system.emission;
        // Forced before particleScalingMode is defined, so that property starts with the Hierarchy
        // value.
        main.scalingMode = ParticleSystemScalingMode.Hierarchy;//hierarchy particles

        Reg(container.DefineStringProperty("type", "part", PropertyDefs.PropertyContext_Type_Meta));
        Reg(container.DefineStringProperty("parttype", "particles", PropertyDefs.PropertyContext_PartType_Meta));
        Reg(container.DefineStringProperty("name", gameObject.name, PropertyDefs.Objects_Name_Meta));
        // The parent link names the context container, even when the properties live in a sibling
        // container.
        Reg(container.DefineLinkProperty("parent", new PropertyId($"../{contextContainer.Id}"), PropertyDefs.Objects_Parent_Meta));

        var rootId = container.AbsoluteId.ToRootId();
        var material = GetComponent<ParticleSystemRenderer>().sharedMaterial;
        // Looks up the id registered for the renderer's shared material in a HoloComponentAccessor
        // found among the parents; FirstOrDefault gives null when none is registered.
        var matid = HelperFunctions.GetComponentInAllParents<HoloComponentAccessor>(gameObject).IdComponents.GetByObject(material).FirstOrDefault();

        // Without a material id or a root id, the link starts as PropertyId.Empty.
        var matlinkid = (string.IsNullOrEmpty(matid) || rootId == null) ? PropertyId.Empty : rootId.Push(matid);

        Reg(container.DefineScalarProperty("playbackLayer", -1, PropertyDefs.Objects_PlaybackLayer_Meta));

        Reg(container.DefineLinkProperty(PropertyDefs.Objects_Material(), matlinkid, PropertyDefs.Objects_Material_ParticleMeta));
        // Each value of the link, handled by the binding, makes UpdateMaterialSource build a fresh
        // loader for the new target.
        Reg(container.GetLinkProperty(PropertyDefs.Objects_Material()).Bind(UpdateMaterialSource));

        var startColorMode = main.startColor.mode;
        // Colour properties exist only for a single colour, or for two colours when neither
        // colour-by-speed nor colour-over-lifetime is enabled; gradient modes get none.
        if (startColorMode == ParticleSystemGradientMode.Color || (startColorMode == ParticleSystemGradientMode.TwoColors && !system.colorBySpeed.enabled && !system.colorOverLifetime.enabled))
        {
            // With two colours, "systemStartColor" is the min colour and "systemStartColorMax" the
            // max, and an edit of either keeps the other.
            Reg(container.DefineColorProperty("systemStartColor", (startColorMode == ParticleSystemGradientMode.TwoColors ? main.startColor.colorMin : main.startColor.color).ToColor4F(), PropertyDefs.Objects_ParticleSystemStartColor_Meta));
            // startColorMode is captured once during Setup and not read again, so the handler
            // keeps the mode the system had at that time.
            Reg(container.GetColorProperty("systemStartColor").Bind(s => main.startColor = startColorMode == ParticleSystemGradientMode.TwoColors ? new ParticleSystem.MinMaxGradient(s.ToColor(), main.startColor.colorMax) : s.ToColor()));

            if (startColorMode == ParticleSystemGradientMode.TwoColors)
            {
                Reg(container.DefineColorProperty("systemStartColorMax", main.startColor.colorMax.ToColor4F(), PropertyDefs.Objects_ParticleSystemStartColorMax_Meta));
                // The min half of the new gradient comes from the current value of
                // systemStartColor.
                Reg(container.GetColorProperty("systemStartColorMax").Bind(s => main.startColor = new ParticleSystem.MinMaxGradient(container.GetColorProperty("systemStartColor").Current.Value.Value.ToColor(), s.ToColor())));
            }
        }

        Reg(container.DefineBooleanProperty("systemStartSize3D", main.startSize3D, PropertyDefs.Objects_ParticleSystemStartSize3D_Meta));
        // Each value of this flag tears down the start-size properties of the other mode and
        // defines fresh ones for the current mode.
        Reg(container.GetBooleanProperty("systemStartSize3D").Bind((s) =>
        {
            main.startSize3D = s;
            // Both branches take their mode from the combined startSize curve, and only
            // TwoConstants adds min properties.
            var startSizeCurve = main.startSize;

            if (s)//3d
            {
                // Removing the 2D definitions and bindings first means the container holds only
                // one set of start-size properties at a time.
                Unhook2D();
                if (startSizeCurve.mode == ParticleSystemCurveMode.TwoConstants)
                {
                    startSizeMinX = container.DefineScalarProperty("systemStartSizeMinX", main.startSizeX.constantMin, PropertyDefs.Objects_ParticleSystemStartSizeMinX_Meta);
                    startSizeMinY = container.DefineScalarProperty("systemStartSizeMinY", main.startSizeY.constantMin, PropertyDefs.Objects_ParticleSystemStartSizeMinY_Meta);
                    startSizeMinZ = container.DefineScalarProperty("systemStartSizeMinZ", main.startSizeZ.constantMin, PropertyDefs.Objects_ParticleSystemStartSizeMinZ_Meta);
                }
                startSizeMaxX = container.DefineScalarProperty("systemStartSizeMaxX", main.startSizeX.constantMax, PropertyDefs.Objects_ParticleSystemStartSizeMaxX_Meta);
                startSizeMaxY = container.DefineScalarProperty("systemStartSizeMaxY", main.startSizeY.constantMax, PropertyDefs.Objects_ParticleSystemStartSizeMaxY_Meta);
                startSizeMaxZ = container.DefineScalarProperty("systemStartSizeMaxZ", main.startSizeZ.constantMax, PropertyDefs.Objects_ParticleSystemStartSizeMaxZ_Meta);

                // Each max binding reads the current min property, so a min edit and a max edit
                // always end up as one consistent pair. In Constant mode there is no min property,
                // and BindSize ignores the min it is given.
                startSizeMaxBndX = container.GetScalarProperty("systemStartSizeMaxX").Bind(s => main.startSizeX = BindSize(main.startSizeX, (float)(container.GetScalarProperty("systemStartSizeMinX")?.Current.Value.Value ?? s), (float)s));
                startSizeMaxBndY = container.GetScalarProperty("systemStartSizeMaxY").Bind(s => main.startSizeY = BindSize(main.startSizeY, (float)(container.GetScalarProperty("systemStartSizeMinY")?.Current.Value.Value ?? s), (float)s));
                startSizeMaxBndZ = container.GetScalarProperty("systemStartSizeMaxZ").Bind(s => main.startSizeZ = BindSize(main.startSizeZ, (float)(container.GetScalarProperty("systemStartSizeMinZ")?.Current.Value.Value ?? s), (float)s));

                // The min bindings are created after the max properties exist, because their
                // lambdas read the max property's current value.
                if (startSizeCurve.mode == ParticleSystemCurveMode.TwoConstants)
                {
                    startSizeMinBndX = container.GetScalarProperty("systemStartSizeMinX").Bind(s => main.startSizeX = BindSize(main.startSizeX, (float)s, (float)container.GetScalarProperty("systemStartSizeMaxX").Current.Value.Value));
                    startSizeMinBndY = container.GetScalarProperty("systemStartSizeMinY").Bind(s => main.startSizeY = BindSize(main.startSizeY, (float)s, (float)container.GetScalarProperty("systemStartSizeMaxY").Current.Value.Value));
                    startSizeMinBndZ = container.GetScalarProperty("systemStartSizeMinZ").Bind(s => main.startSizeZ = BindSize(main.startSizeZ, (float)s, (float)container.GetScalarProperty("systemStartSizeMaxZ").Current.Value.Value));
                }
            }
            else//2d
            {
                // Removes any per-axis properties before the single-size ones are defined.
                Unhook3D();
                if (startSizeCurve.mode == ParticleSystemCurveMode.TwoConstants)
                {
                    startSizeMin = container.DefineScalarProperty("systemStartSizeMin", main.startSize.constantMin, PropertyDefs.Objects_ParticleSystemStartSizeMin_Meta);
                }
                startSizeMax = container.DefineScalarProperty("systemStartSizeMax", main.startSize.constantMax, PropertyDefs.Objects_ParticleSystemStartSizeMax_Meta);
                if (startSizeCurve.mode == ParticleSystemCurveMode.TwoConstants)
                {
                    startSizeMinBnd = container.GetScalarProperty("systemStartSizeMin").Bind(s => main.startSize = BindSize(main.startSize, (float)s, (float)container.GetScalarProperty("systemStartSizeMax").Current.Value.Value));
                }
                // In Constant mode systemStartSizeMin is not defined, so the lookup yields null
                // and the max value stands in for the min, which BindSize then ignores.
                startSizeMaxBnd = container.GetScalarProperty("systemStartSizeMax").Bind(s => main.startSize = BindSize(main.startSize, (float)(container.GetScalarProperty("systemStartSizeMin")?.Current.Value.Value ?? s), (float)s));
            }
        }));

        // Unlike most properties here, this one is built with inline metadata instead of a
        // PropertyDefs entry.
        Reg(container.DefineScalarProperty("gravityModifierMultiplier", main.gravityModifierMultiplier, new Velletra.Comm.Prop.ScalarProp.ScalarPropertyMetadata()
        {
            Category = WellKnownPropertyCategories.Particles,
            Name = "Gravity Modifier Multiplier",
            Description = "Scales the gravity defined in Physics Manager",
            Advanced = false,
            ShowOnRoot = true,
            Edit = new Velletra.Comm.Prop.ScalarProp.ScalarEditingMetadata() { }
        }));
        Reg(container.GetScalarProperty("gravityModifierMultiplier").Bind(v => main.gravityModifierMultiplier = (float)v));

        Reg(container.DefineScalarProperty("systemMaxParticles", main.maxParticles, PropertyDefs.Objects_ParticleSystemMaxParticles_Meta));
        // The cast truncates, so 99.7 becomes 99 particles.
        Reg(container.GetScalarProperty("systemMaxParticles").Bind(s => main.maxParticles = (int)s));

        Reg(container.DefineScalarProperty("particleScalingMode", (int)main.scalingMode, new Velletra.Comm.Prop.ScalarProp.ScalarPropertyMetadata()
        {
            Category = WellKnownPropertyCategories.Particles,
            Name = "Particle Scaling Mode",
            Description = "The scaling mode for the particle system",
            Advanced = false,
            ShowOnRoot = true,
            Edit = new Velletra.Comm.Prop.ScalarProp.ScalarEditingMetadata() { }
        }));
        // The scalar is truncated to an int and used directly as the enum's underlying value.
        Reg(container.GetScalarProperty("particleScalingMode").Bind(v => main.scalingMode = (ParticleSystemScalingMode)(int)v));

        Reg(container.DefineScalarProperty("emissionRate", emission.rateOverTime.constant, PropertyDefs.Objects_ParticleSystemEmissionRate_Meta));
        // Clamped against maxParticles as it is at the time of the edit; with maxParticles 1000, a
        // value of 1500 becomes 1000 and a value of -5 becomes 0.
        Reg(container.GetScalarProperty("emissionRate").Bind(s => emission.rateOverTime = Velletra.Base.Math.Helpers.Clamp((float)s, 0, main.maxParticles)));

        var textureSheetAnimationModule = system.textureSheetAnimation;//texture sheet properties
        // The cycles property exists only if texture sheet animation was enabled when Setup ran.
        if (textureSheetAnimationModule.enabled)
        {
            var particleMeta = new Velletra.Comm.Prop.ScalarProp.ScalarPropertyMetadata()
            {
                Category = WellKnownPropertyCategories.Particles,
                Name = "Texture Sheet Cycles",
                Description = "The number of cycles, made through a texture-sheet, to be completed throughout a Particle System's lifetime.",
                Advanced = false,
                ShowOnRoot = true,
                Edit = new Velletra.Comm.Prop.ScalarProp.ScalarEditingMetadata() { }
            };

            Reg(container.DefineScalarProperty("textureSheetCycles", textureSheetAnimationModule.cycleCount, particleMeta));
            Reg(container.GetScalarProperty("textureSheetCycles").Bind(v => textureSheetAnimationModule.cycleCount = (int)v));
        }

        // The geometry link is defined only when the shape emits from a mesh that is assigned at
        // Setup.
        if (system.shape.shapeType == ParticleSystemShapeType.Mesh)//Set Mesh/Geometry link.
        {
            if (system.shape.mesh != null)
            {
                PropertyId geoLinkId = null;
                var idComps = HelperFunctions.GetComponentInAllParents<HoloComponentAccessor>(gameObject);
                var geoId = idComps.IdComponents.GetByObject(system.shape.mesh).FirstOrDefault();

                // An empty geoId overrides the pushed id with PropertyId.Empty, as is done for the
                // material.
                geoLinkId = rootId.Push(geoId);

                if (string.IsNullOrEmpty(geoId))
                    geoLinkId = PropertyId.Empty;

                if (geoLinkId != null)
                {
                    Reg(container.DefineLinkProperty(PropertyDefs.Objects_Geometry, geoLinkId, PropertyDefs.Objects_Geometry_Meta));
                    // Each link value replaces the mesh loader through UpdateGeometrySource.
                    Reg(container.GetLinkProperty(PropertyDefs.Objects_Geometry).Bind(pId => UpdateGeometrySource(pId)));
                }
            }
        }

        // Registers the container as a part of type "particles", matching the "parttype" property
        // defined above.
        Reg(container.AddContext(new HoloPartPropertyContainerContext(container.AbsoluteId, "particles")));
    }

    public void UpdateMaterialSource(PropertyId propId)
    {
        // Disposing the old manager first leaves only one loader attached to the material link.
        linkMaterialManager?.Dispose();
        linkMaterialManager = new LinkTargetAssetManager<Material>(propId, container, false, SetMaterial, prog => { });
    }

    private void SetMaterial(Material mat)
    {
        // A null material, for example from an empty link, is replaced by a new material using the
        // named particle shader.
        if (mat == null)
            mat = new Material(Shader.Find("Velletra/Internal/Particles/Unlit"));
        // GetComponent<Renderer> finds the ParticleSystemRenderer, because that type derives from
        // Renderer.
        GetComponent<Renderer>().sharedMaterial = mat;
    }

    private void UpdateGeometrySource(PropertyId pId)
    {
        linkGeometryManager?.Dispose();
        linkGeometryManager = new LinkTargetAssetManager<Mesh>(pId, container, false, mesh =>
        {
            // The callback checks that this component and its ParticleSystem still exist before
            // writing the mesh.
            if (this.NullOrDestroyed()) return;
            var particleSystem = GetComponent<ParticleSystem>();
            if (particleSystem.NullOrDestroyed()) return;
            // ShapeModule is a write-through struct, so assigning its mesh updates the system.
            ParticleSystem.ShapeModule shape = particleSystem.shape;
            shape.mesh = mesh;
        }, prog => { });
    }

    /// <summary>
    /// Builds the start-size curve from a min and a max in the curve's own mode; for example,
    /// TwoConstants with min 0.5 and max 2 gives a random size between 0.5 and 2, and Constant mode
    /// gives 2.
    /// </summary>
    private ParticleSystem.MinMaxCurve BindSize(ParticleSystem.MinMaxCurve curve, float min, float max)
    {
        if (curve.mode == ParticleSystemCurveMode.Constant)
        {
            return new ParticleSystem.MinMaxCurve(max) { mode = ParticleSystemCurveMode.Constant };
        }
        else if (curve.mode == ParticleSystemCurveMode.TwoConstants)
        {
            return new ParticleSystem.MinMaxCurve(min, max) { mode = ParticleSystemCurveMode.TwoConstants };
        }
        // Curve and TwoCurves modes are returned unchanged, so scalar edits have no effect in
        // those modes.
        return curve;
    }

    /// <summary>
    /// Disposes each definition together with its binding and nulls the fields, so a second call
    /// does nothing.
    /// </summary>
    private void Unhook2D()
    {
        if (startSizeMax != null)
        {
            startSizeMax.Dispose();
            startSizeMax = null;
            startSizeMaxBnd.Dispose();
            startSizeMaxBnd = null;
        }
        if (startSizeMin != null)
        {
            startSizeMin.Dispose();
            startSizeMin = null;
            startSizeMinBnd.Dispose();
            startSizeMinBnd = null;
        }
    }

    private void Unhook3D()
    {
        // Clears the min properties of all three axes under the X check, because Setup assigns
        // them as a group.
        if (startSizeMinX != null)
        {
            startSizeMinX.Dispose();
            startSizeMinX = null;
            startSizeMinBndX.Dispose();
            startSizeMinBndX = null;
            startSizeMinY.Dispose();
            startSizeMinY = null;
            startSizeMinBndY.Dispose();
            startSizeMinBndY = null;
            startSizeMinZ.Dispose();
            startSizeMinZ = null;
            startSizeMinBndZ.Dispose();
            startSizeMinBndZ = null;
        }
        // The max group is checked on its own, because Constant mode defines max properties
        // without min ones.
        if (startSizeMaxX != null)
        {
            startSizeMaxX.Dispose();
            startSizeMaxX = null;
            startSizeMaxBndX.Dispose();
            startSizeMaxBndX = null;
            startSizeMaxY.Dispose();
            startSizeMaxY = null;
            startSizeMaxBndY.Dispose();
            startSizeMaxBndY = null;
            startSizeMaxZ.Dispose();
            startSizeMaxZ = null;
            startSizeMaxBndZ.Dispose();
            startSizeMaxBndZ = null;
        }
    }

    /// <summary>
    /// Disposes both asset loaders and whichever start-size set is active; each Unhook method skips
    /// fields that are already null, so calling both is harmless.
    /// </summary>
    public override void Shutdown()
    {
        base.Shutdown();
        linkMaterialManager?.Dispose();
        linkMaterialManager = null;

        linkGeometryManager?.Dispose();
        linkGeometryManager = null;

        Unhook2D();
        Unhook3D();
    }
}

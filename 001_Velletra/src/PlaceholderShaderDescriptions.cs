/*
 * Declares shader descriptions whose members all come from one generic base that implements
 * IShaderDescription. Every class below inherits from that base with itself as the type argument,
 * so the base's static name is worked out separately for each class from that class's own name.
 * The base turns the name into the description's key, reports render order 2000 whatever keywords
 * it is given, leaves the passed-in component untouched on keyword upgrade, and exposes eight
 * property lists that start empty.
 */
using System.Collections.Generic;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Holo.HoloComponents;

// PLACEHOLDERS. PriravikSetup registers these shader descriptions, but no shader data for them
// exists anywhere: each is blank, registered under "Shader Graphs/<Name>" with no editable
// properties, until its real description is written.

public abstract class PlaceholderShaderDescription<TDescription> : IShaderDescription
{
    /// <summary>
    /// A static on a generic type is a separate value for each closed type and is initialized once
    /// for that type. The range [..^N] keeps all but the last N characters, with N the length of
    /// "ShaderDescription" (17), and it does not check that the name really ends with that suffix.
    /// For example, AdditiveIntensifyShaderDescription keeps "AdditiveIntensify", giving "Shader
    /// Graphs/AdditiveIntensify". A type argument whose name is shorter than 17 characters would
    /// make the range throw when that type initializes, so each derived class must keep the full
    /// suffix.
    /// </summary>
    public static string ShaderGraph_Name { get; } = "Shader Graphs/" + typeof(TDescription).Name[..^"ShaderDescription".Length];
    /// <summary>
    /// Returns the per-class name above, so a description's key never changes for its class. The
    /// class names in this file all differ, and each loses the same suffix, so their keys differ as
    /// well.
    /// </summary>
    public string Key => ShaderGraph_Name;

    // 2000 is Unity's Geometry queue, where a shader with no queue of its own draws.
    public int CalculateRenderOrder(string[] currKeywords) => 2000;
    /// <summary>
    /// The body is empty, so the component passed in is left as it is. Nothing is read from it or
    /// written to it.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma) { }

    /// <summary>
    /// Each list is created per instance by its initializer and exposed get-only. The reference
    /// can't be replaced, though the list itself can still be changed, and every list starts with
    /// no entries.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>();
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo>();
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo>();
    /// <summary>
    /// UV properties use the same VectorMatPropInfo type as the vector list above, but they are
    /// kept in a list of their own.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>();
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo>();
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>();
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>();
    /// <summary>
    /// This is the last of the eight lists. With all of them empty, none of these descriptions
    /// reports an editable material property.
    /// </summary>
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>();
}

/// <summary>
/// Each class passes itself as TDescription, so the base trims this class's own name. The body
/// stays empty because the base supplies every member.
/// </summary>
public class AdditiveIntensifyShaderDescription : PlaceholderShaderDescription<AdditiveIntensifyShaderDescription> { }
public class Add_CenterGlowShaderDescription : PlaceholderShaderDescription<Add_CenterGlowShaderDescription> { }
/// <summary>
/// Trimming does not change letter case, so this key is "Shader Graphs/alpha_mask_color", lower
/// case as in the class name.
/// </summary>
public class alpha_mask_colorShaderDescription : PlaceholderShaderDescription<alpha_mask_colorShaderDescription> { }
public class ArnoldStandardSurfaceShaderDescription : PlaceholderShaderDescription<ArnoldStandardSurfaceShaderDescription> { }
public class ArnoldStandardSurfaceTransparentShaderDescription : PlaceholderShaderDescription<ArnoldStandardSurfaceTransparentShaderDescription> { }
public class ASE_AlphaBlend_HDRShaderDescription : PlaceholderShaderDescription<ASE_AlphaBlend_HDRShaderDescription> { }
public class A_N_E_ORMShaderDescription : PlaceholderShaderDescription<A_N_E_ORMShaderDescription> { }
/// <summary>
/// This class name contains "Shader" twice. Only the final "ShaderDescription" is removed, so the
/// key is "Shader Graphs/Barrels_Mix_Shader".
/// </summary>
public class Barrels_Mix_ShaderShaderDescription : PlaceholderShaderDescription<Barrels_Mix_ShaderShaderDescription> { }
public class BottleGlassCokeShaderDescription : PlaceholderShaderDescription<BottleGlassCokeShaderDescription> { }
public class BottleGlassShaderDescription : PlaceholderShaderDescription<BottleGlassShaderDescription> { }
public class BRBCokeShaderDescription : PlaceholderShaderDescription<BRBCokeShaderDescription> { }
public class BRBDustEdgeShaderDescription : PlaceholderShaderDescription<BRBDustEdgeShaderDescription> { }
public class BRBElectricShaderDescription : PlaceholderShaderDescription<BRBElectricShaderDescription> { }
public class BRBGlassSphereShaderDescription : PlaceholderShaderDescription<BRBGlassSphereShaderDescription> { }
public class BRBGlowSemiShaderDescription : PlaceholderShaderDescription<BRBGlowSemiShaderDescription> { }
public class BRBGlowShaderDescription : PlaceholderShaderDescription<BRBGlowShaderDescription> { }
public class BRBSmokeLampShaderDescription : PlaceholderShaderDescription<BRBSmokeLampShaderDescription> { }
public class BRBTransparentBalloonsShaderDescription : PlaceholderShaderDescription<BRBTransparentBalloonsShaderDescription> { }
public class BRBWobbleShaderDescription : PlaceholderShaderDescription<BRBWobbleShaderDescription> { }
public class Buildings_Mix_ShaderShaderDescription : PlaceholderShaderDescription<Buildings_Mix_ShaderShaderDescription> { }
public class CaseMatShaderShaderDescription : PlaceholderShaderDescription<CaseMatShaderShaderDescription> { }
public class CheshireCatFresnelShaderDescription : PlaceholderShaderDescription<CheshireCatFresnelShaderDescription> { }
public class DecalOffsetShaderDescription : PlaceholderShaderDescription<DecalOffsetShaderDescription> { }
/// <summary>
/// The part before the suffix is kept exactly as written, so the key is "Shader
/// Graphs/Dissolve_sha".
/// </summary>
public class Dissolve_shaShaderDescription : PlaceholderShaderDescription<Dissolve_shaShaderDescription> { }
public class ElectricityShaderDescription : PlaceholderShaderDescription<ElectricityShaderDescription> { }
public class Electric_Arc_FXShaderDescription : PlaceholderShaderDescription<Electric_Arc_FXShaderDescription> { }
public class EmissiveStripsShaderDescription : PlaceholderShaderDescription<EmissiveStripsShaderDescription> { }
public class Emissive_blink_trans_shaShaderDescription : PlaceholderShaderDescription<Emissive_blink_trans_shaShaderDescription> { }
public class ExplosionShaderDescription : PlaceholderShaderDescription<ExplosionShaderDescription> { }
public class EyeballShaderDescription : PlaceholderShaderDescription<EyeballShaderDescription> { }
public class EyeShader_Model4URPShaderDescription : PlaceholderShaderDescription<EyeShader_Model4URPShaderDescription> { }
public class FireHairShaderDescription : PlaceholderShaderDescription<FireHairShaderDescription> { }
public class FresnelMultiplyShaderDescription : PlaceholderShaderDescription<FresnelMultiplyShaderDescription> { }
public class FresnelOverlayShaderDescription : PlaceholderShaderDescription<FresnelOverlayShaderDescription> { }
public class fresnel_char_shaShaderDescription : PlaceholderShaderDescription<fresnel_char_shaShaderDescription> { }
public class FX_GlowShaderDescription : PlaceholderShaderDescription<FX_GlowShaderDescription> { }
public class FX_LightningShaderDescription : PlaceholderShaderDescription<FX_LightningShaderDescription> { }
public class FX_Lightning_GlowShaderDescription : PlaceholderShaderDescription<FX_Lightning_GlowShaderDescription> { }
public class FX_Lightning_LongShaderDescription : PlaceholderShaderDescription<FX_Lightning_LongShaderDescription> { }
public class FX_Lightning_MeshShaderDescription : PlaceholderShaderDescription<FX_Lightning_MeshShaderDescription> { }
public class FX_Sparks_MeshShaderDescription : PlaceholderShaderDescription<FX_Sparks_MeshShaderDescription> { }
public class GALREVIK_Matcap_ShaderGraphShaderDescription : PlaceholderShaderDescription<GALREVIK_Matcap_ShaderGraphShaderDescription> { }
public class GemShaderDescription : PlaceholderShaderDescription<GemShaderDescription> { }
public class GlassNoRefractionShaderDescription : PlaceholderShaderDescription<GlassNoRefractionShaderDescription> { }
/// <summary>
/// As with the other doubled names, the key keeps one "Shader": "Shader Graphs/GlassShader".
/// </summary>
public class GlassShaderShaderDescription : PlaceholderShaderDescription<GlassShaderShaderDescription> { }
public class GlitterShaderDescription : PlaceholderShaderDescription<GlitterShaderDescription> { }
public class GlowStripShaderDescription : PlaceholderShaderDescription<GlowStripShaderDescription> { }
public class GraphLocalCubemapShaderDescription : PlaceholderShaderDescription<GraphLocalCubemapShaderDescription> { }
public class Graph_Cave_Camp_FireShaderDescription : PlaceholderShaderDescription<Graph_Cave_Camp_FireShaderDescription> { }
public class Graph_Cave_GroundShaderDescription : PlaceholderShaderDescription<Graph_Cave_GroundShaderDescription> { }
public class Graph_Ground_RockShaderDescription : PlaceholderShaderDescription<Graph_Ground_RockShaderDescription> { }
public class Graph_RocksShaderDescription : PlaceholderShaderDescription<Graph_RocksShaderDescription> { }
/// <summary>
/// Underscores and digits pass through unchanged, so the key is "Shader
/// Graphs/HairShader2_AS_RRF_STANDARD_URP_DitherCutout".
/// </summary>
public class HairShader2_AS_RRF_STANDARD_URP_DitherCutoutShaderDescription : PlaceholderShaderDescription<HairShader2_AS_RRF_STANDARD_URP_DitherCutoutShaderDescription> { }
public class HairShader2_AS_RRF_VRTC_URPShaderDescription : PlaceholderShaderDescription<HairShader2_AS_RRF_VRTC_URPShaderDescription> { }
public class HairShaderDescription : PlaceholderShaderDescription<HairShaderDescription> { }
public class IceRefractionShaderDescription : PlaceholderShaderDescription<IceRefractionShaderDescription> { }
/// <summary>
/// The key is "Shader Graphs/InvisibleShader". Like every class here, it reports render order 2000
/// and no properties.
/// </summary>
public class InvisibleShaderShaderDescription : PlaceholderShaderDescription<InvisibleShaderShaderDescription> { }
public class IronMan_ShaderGraphShaderDescription : PlaceholderShaderDescription<IronMan_ShaderGraphShaderDescription> { }
public class LanternGlowShaderDescription : PlaceholderShaderDescription<LanternGlowShaderDescription> { }
public class LensGraphShaderDescription : PlaceholderShaderDescription<LensGraphShaderDescription> { }
public class Lenticular3WayImageShaderDescription : PlaceholderShaderDescription<Lenticular3WayImageShaderDescription> { }
public class LenticularImageShaderDescription : PlaceholderShaderDescription<LenticularImageShaderDescription> { }
public class LightningParticlesShaderDescription : PlaceholderShaderDescription<LightningParticlesShaderDescription> { }
public class LightningShaderDescription : PlaceholderShaderDescription<LightningShaderDescription> { }
public class LiquidScalableShaderDescription : PlaceholderShaderDescription<LiquidScalableShaderDescription> { }
public class LiquidWobbleShaderDescription : PlaceholderShaderDescription<LiquidWobbleShaderDescription> { }
public class LiquidWobble_OpaqueShaderDescription : PlaceholderShaderDescription<LiquidWobble_OpaqueShaderDescription> { }
public class LitToonshaderShaderDescription : PlaceholderShaderDescription<LitToonshaderShaderDescription> { }
public class LitWithAOShaderDescription : PlaceholderShaderDescription<LitWithAOShaderDescription> { }
public class MissMinute_HolographicShaderDescription : PlaceholderShaderDescription<MissMinute_HolographicShaderDescription> { }
public class Mix_Shader_AO_UV_2ShaderDescription : PlaceholderShaderDescription<Mix_Shader_AO_UV_2ShaderDescription> { }
public class Mix_Shader_SandShaderDescription : PlaceholderShaderDescription<Mix_Shader_SandShaderDescription> { }
public class MobileParticlesAdditiveShaderDescription : PlaceholderShaderDescription<MobileParticlesAdditiveShaderDescription> { }
public class M_Hammer_Diamond_ShaderGraphShaderDescription : PlaceholderShaderDescription<M_Hammer_Diamond_ShaderGraphShaderDescription> { }
public class M_SD_Diamond_ShaderGraphShaderDescription : PlaceholderShaderDescription<M_SD_Diamond_ShaderGraphShaderDescription> { }
public class New_Star_ShaderShaderDescription : PlaceholderShaderDescription<New_Star_ShaderShaderDescription> { }
public class OutlineShaderShaderDescription : PlaceholderShaderDescription<OutlineShaderShaderDescription> { }
public class ParticlesAdditiveAlpha8ShaderDescription : PlaceholderShaderDescription<ParticlesAdditiveAlpha8ShaderDescription> { }
public class ParticlesLitShaderDescription : PlaceholderShaderDescription<ParticlesLitShaderDescription> { }
public class ParticlesSimpleLitShaderDescription : PlaceholderShaderDescription<ParticlesSimpleLitShaderDescription> { }
public class ParticlesUnlitShaderDescription : PlaceholderShaderDescription<ParticlesUnlitShaderDescription> { }
public class ParticlesUnlitTileOffset_AdditiveShaderDescription : PlaceholderShaderDescription<ParticlesUnlitTileOffset_AdditiveShaderDescription> { }
public class ParticlesUnlitTileOffset_TransparentShaderDescription : PlaceholderShaderDescription<ParticlesUnlitTileOffset_TransparentShaderDescription> { }
public class PBR_AlbedoA8ShaderDescription : PlaceholderShaderDescription<PBR_AlbedoA8ShaderDescription> { }
public class PBR_BaseTileable_OcclusionDetailShaderDescription : PlaceholderShaderDescription<PBR_BaseTileable_OcclusionDetailShaderDescription> { }
public class PBR_BaseTileable_VertexColourOcclusionShaderDescription : PlaceholderShaderDescription<PBR_BaseTileable_VertexColourOcclusionShaderDescription> { }
public class PBR_DepthFade_TransparentShaderDescription : PlaceholderShaderDescription<PBR_DepthFade_TransparentShaderDescription> { }
public class PBR_Multicolor_RepaintShaderDescription : PlaceholderShaderDescription<PBR_Multicolor_RepaintShaderDescription> { }
public class PBR_SplatMap_4Set_NormalOverlay_NoMSAOShaderDescription : PlaceholderShaderDescription<PBR_SplatMap_4Set_NormalOverlay_NoMSAOShaderDescription> { }
public class PriorityAdditiveShaderDescription : PlaceholderShaderDescription<PriorityAdditiveShaderDescription> { }
/// <summary>
/// The key is "Shader Graphs/rainbow", with its lower-case first letter kept.
/// </summary>
public class rainbowShaderDescription : PlaceholderShaderDescription<rainbowShaderDescription> { }
public class RefractiveAmberShaderDescription : PlaceholderShaderDescription<RefractiveAmberShaderDescription> { }
public class RefractiveStoneShaderDescription : PlaceholderShaderDescription<RefractiveStoneShaderDescription> { }
public class RGBScreenShaderDescription : PlaceholderShaderDescription<RGBScreenShaderDescription> { }
public class SaberGlowShaderDescription : PlaceholderShaderDescription<SaberGlowShaderDescription> { }
public class SaberLightShaderDescription : PlaceholderShaderDescription<SaberLightShaderDescription> { }
public class SG_AddShaderDescription : PlaceholderShaderDescription<SG_AddShaderDescription> { }
public class SG_AlphaBlend_RefineShaderDescription : PlaceholderShaderDescription<SG_AlphaBlend_RefineShaderDescription> { }
public class SG_AlphaBlend_Refine_ColorLerpShaderDescription : PlaceholderShaderDescription<SG_AlphaBlend_Refine_ColorLerpShaderDescription> { }
public class SG_BaseAlphaShaderDescription : PlaceholderShaderDescription<SG_BaseAlphaShaderDescription> { }
public class SG_BlendShaderDescription : PlaceholderShaderDescription<SG_BlendShaderDescription> { }
public class SG_CharacterShaderDescription : PlaceholderShaderDescription<SG_CharacterShaderDescription> { }
public class SG_FresnelShaderDescription : PlaceholderShaderDescription<SG_FresnelShaderDescription> { }
public class SG_Fresnel_GlowBallShaderDescription : PlaceholderShaderDescription<SG_Fresnel_GlowBallShaderDescription> { }
/// <summary>
/// This class and the three after it share a long prefix. Their keys differ only in the tail left
/// before the suffix: nothing, "_2Sided", "_Add" and "_Clip".
/// </summary>
public class SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffsetShaderDescription : PlaceholderShaderDescription<SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffsetShaderDescription> { }
public class SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_2SidedShaderDescription : PlaceholderShaderDescription<SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_2SidedShaderDescription> { }
public class SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_AddShaderDescription : PlaceholderShaderDescription<SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_AddShaderDescription> { }
public class SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_ClipShaderDescription : PlaceholderShaderDescription<SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_ClipShaderDescription> { }
public class SG_OffsetMaskShaderDescription : PlaceholderShaderDescription<SG_OffsetMaskShaderDescription> { }
public class SG_SampleAlphaShaderDescription : PlaceholderShaderDescription<SG_SampleAlphaShaderDescription> { }
public class SG_TrailShaderDescription : PlaceholderShaderDescription<SG_TrailShaderDescription> { }
public class SG_Uber_AlphaBlendShaderDescription : PlaceholderShaderDescription<SG_Uber_AlphaBlendShaderDescription> { }
public class Shader_Base_SSSShaderDescription : PlaceholderShaderDescription<Shader_Base_SSSShaderDescription> { }
public class Shader_CharacterShaderDescription : PlaceholderShaderDescription<Shader_CharacterShaderDescription> { }
public class Shader_Character_HairShaderDescription : PlaceholderShaderDescription<Shader_Character_HairShaderDescription> { }
public class Shader_Character_TwoSideShaderDescription : PlaceholderShaderDescription<Shader_Character_TwoSideShaderDescription> { }
public class Shader_GlassHelmetShaderDescription : PlaceholderShaderDescription<Shader_GlassHelmetShaderDescription> { }
public class Shader_PlantsShaderDescription : PlaceholderShaderDescription<Shader_PlantsShaderDescription> { }
public class Shader_TransShaderDescription : PlaceholderShaderDescription<Shader_TransShaderDescription> { }
public class SkinSSSShaderDescription : PlaceholderShaderDescription<SkinSSSShaderDescription> { }
public class Spark_SmallShaderDescription : PlaceholderShaderDescription<Spark_SmallShaderDescription> { }
public class SpiderMan_ShaderShaderDescription : PlaceholderShaderDescription<SpiderMan_ShaderShaderDescription> { }
public class SplashShaderShaderDescription : PlaceholderShaderDescription<SplashShaderShaderDescription> { }
public class SSSSkinSpecularsetupOpaqueShaderDescription : PlaceholderShaderDescription<SSSSkinSpecularsetupOpaqueShaderDescription> { }
public class StandardDoubleSideShaderDescription : PlaceholderShaderDescription<StandardDoubleSideShaderDescription> { }
public class StandardNFTAlphaShaderDescription : PlaceholderShaderDescription<StandardNFTAlphaShaderDescription> { }
public class StandardNFTDSShaderDescription : PlaceholderShaderDescription<StandardNFTDSShaderDescription> { }
public class StandardNFTShaderDescription : PlaceholderShaderDescription<StandardNFTShaderDescription> { }
public class StandardNFT_EmissiveMaskShaderDescription : PlaceholderShaderDescription<StandardNFT_EmissiveMaskShaderDescription> { }
public class StandardNFT_emissiveShaderDescription : PlaceholderShaderDescription<StandardNFT_emissiveShaderDescription> { }
public class StandardNFT_emissive_blinkShaderDescription : PlaceholderShaderDescription<StandardNFT_emissive_blinkShaderDescription> { }
public class StandardNFT_emissive_transShaderDescription : PlaceholderShaderDescription<StandardNFT_emissive_transShaderDescription> { }
public class StandardNFT_transparentShaderDescription : PlaceholderShaderDescription<StandardNFT_transparentShaderDescription> { }
public class StencilBlackShaderDescription : PlaceholderShaderDescription<StencilBlackShaderDescription> { }
public class StencilBlackShadowShaderDescription : PlaceholderShaderDescription<StencilBlackShadowShaderDescription> { }
public class StylizedLitShaderDescription : PlaceholderShaderDescription<StylizedLitShaderDescription> { }
public class Swamp_ShaderShaderDescription : PlaceholderShaderDescription<Swamp_ShaderShaderDescription> { }
public class S_HulkCracksShaderDescription : PlaceholderShaderDescription<S_HulkCracksShaderDescription> { }
public class S_VFX_CutoutShaderDescription : PlaceholderShaderDescription<S_VFX_CutoutShaderDescription> { }
public class ThreeTextureEmissiveBlendShaderDescription : PlaceholderShaderDescription<ThreeTextureEmissiveBlendShaderDescription> { }
public class TMP_CoreStoneShaderDescription : PlaceholderShaderDescription<TMP_CoreStoneShaderDescription> { }
public class ToonLightBaseShaderDescription : PlaceholderShaderDescription<ToonLightBaseShaderDescription> { }
public class ToonLitShadergraphShaderDescription : PlaceholderShaderDescription<ToonLitShadergraphShaderDescription> { }
public class ToonshadeSpiderHamShaderDescription : PlaceholderShaderDescription<ToonshadeSpiderHamShaderDescription> { }
public class UnlitNFTShaderDescription : PlaceholderShaderDescription<UnlitNFTShaderDescription> { }
public class UP_ParadiseFallsVertexColorBlendShaderDescription : PlaceholderShaderDescription<UP_ParadiseFallsVertexColorBlendShaderDescription> { }
public class URPParticlesHDRTransparentAddFrontMulShaderDescription : PlaceholderShaderDescription<URPParticlesHDRTransparentAddFrontMulShaderDescription> { }
public class URPParticlesHDRTransparentPremulFrontMulShaderDescription : PlaceholderShaderDescription<URPParticlesHDRTransparentPremulFrontMulShaderDescription> { }
public class URPShadowReceiverShaderDescription : PlaceholderShaderDescription<URPShadowReceiverShaderDescription> { }
public class URP_BlendTexturesShaderDescription : PlaceholderShaderDescription<URP_BlendTexturesShaderDescription> { }
public class URP_BubleShaderDescription : PlaceholderShaderDescription<URP_BubleShaderDescription> { }
public class URP_Frasnel2ShaderDescription : PlaceholderShaderDescription<URP_Frasnel2ShaderDescription> { }
public class URP_Gradient_colorShaderDescription : PlaceholderShaderDescription<URP_Gradient_colorShaderDescription> { }
public class URP_Holorgram1ShaderDescription : PlaceholderShaderDescription<URP_Holorgram1ShaderDescription> { }
/// <summary>
/// Like every class here, it draws at order 2000 and has no properties.
/// </summary>
public class URP_NullRenderShaderDescription : PlaceholderShaderDescription<URP_NullRenderShaderDescription> { }
public class URP_Water02ShaderDescription : PlaceholderShaderDescription<URP_Water02ShaderDescription> { }
public class URP_WaterShaderDescription : PlaceholderShaderDescription<URP_WaterShaderDescription> { }
public class VertexAnimationShaderDescription : PlaceholderShaderDescription<VertexAnimationShaderDescription> { }
public class VertexDisplacementShaderShaderDescription : PlaceholderShaderDescription<VertexDisplacementShaderShaderDescription> { }
public class VertexDisplacementShader_invertedFresnelShaderDescription : PlaceholderShaderDescription<VertexDisplacementShader_invertedFresnelShaderDescription> { }
public class VertexDisplacementShader_regularFresnelShaderDescription : PlaceholderShaderDescription<VertexDisplacementShader_regularFresnelShaderDescription> { }
/// <summary>
/// The key is "Shader Graphs/violet_forcefield", with case and underscore kept as written.
/// </summary>
public class violet_forcefieldShaderDescription : PlaceholderShaderDescription<violet_forcefieldShaderDescription> { }
public class VolumetricsShaderDescription : PlaceholderShaderDescription<VolumetricsShaderDescription> { }
public class WaterDistortionShaderDescription : PlaceholderShaderDescription<WaterDistortionShaderDescription> { }
public class WaterGraphPuddleShaderDescription : PlaceholderShaderDescription<WaterGraphPuddleShaderDescription> { }
public class WaterGraphShaderDescription : PlaceholderShaderDescription<WaterGraphShaderDescription> { }
public class WaterRippleShaderDescription : PlaceholderShaderDescription<WaterRippleShaderDescription> { }
public class WaterShaderShaderDescription : PlaceholderShaderDescription<WaterShaderShaderDescription> { }
public class WaterSphereOpaqueShaderDescription : PlaceholderShaderDescription<WaterSphereOpaqueShaderDescription> { }
public class WaterSphereShaderDescription : PlaceholderShaderDescription<WaterSphereShaderDescription> { }
public class WaterSplashShaderDescription : PlaceholderShaderDescription<WaterSplashShaderDescription> { }
public class WaterSploogeShaderDescription : PlaceholderShaderDescription<WaterSploogeShaderDescription> { }
/// <summary>
/// The key is "Shader Graphs/WaveShader", with one "Shader" kept from the doubled name.
/// </summary>
public class WaveShaderShaderDescription : PlaceholderShaderDescription<WaveShaderShaderDescription> { }
/// <summary>
/// A new class added to this list must follow the same pattern: inherit with itself as the type
/// argument and end its name in ShaderDescription, so the trim in ShaderGraph_Name produces the
/// intended key and does not throw.
/// </summary>
public class WelneRiaCarShaderShaderDescription : PlaceholderShaderDescription<WelneRiaCarShaderShaderDescription> { }

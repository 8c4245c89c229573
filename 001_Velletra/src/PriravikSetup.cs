using Velletra.Comm.Journal;
using Velletra.Comm.Prop.JournalInterop;
using Debug = Velletra.Comm.Prop.JournalInterop.ShaderDescriptions;

/// <summary>
/// Registers every custom material shader graph with the shader catalogue in one place. Here
/// `Debug` is the alias declared at the top of the file for the catalogue type, not Unity's logging
/// class. Every call below goes through that alias.
/// </summary>
public static class PriravikSetup
{
    /// <summary>
    /// Adds each shader graph in turn, with no branching and no return value. Any material in the
    /// shared space whose graph is not listed here gets no description from this method. A new
    /// graph in the project needs its own line added below.
    /// </summary>
    public static void Setup()
    {
        // Each line follows one fixed pattern. The key is the static `ShaderGraph_Name` of a
        // description class, and the value is a new instance of that same class. If the two halves
        // of a line named different classes, a graph name would be paired with another graph's
        // description. Each line therefore has to be edited as a whole.
        Debug.Instance.AddShaderDescription(alpha_mask_colorShaderDescription.ShaderGraph_Name, new alpha_mask_colorShaderDescription());
        Debug.Instance.AddShaderDescription(ArnoldStandardSurfaceShaderDescription.ShaderGraph_Name, new ArnoldStandardSurfaceShaderDescription());
        Debug.Instance.AddShaderDescription(ArnoldStandardSurfaceTransparentShaderDescription.ShaderGraph_Name, new ArnoldStandardSurfaceTransparentShaderDescription());
        Debug.Instance.AddShaderDescription(BottleGlassShaderDescription.ShaderGraph_Name, new BottleGlassShaderDescription());
        // This starts a run of description classes that share the `BRB` prefix. Each one is still
        // its own key and its own object, so it has to keep its own line.
        Debug.Instance.AddShaderDescription(BRBCokeShaderDescription.ShaderGraph_Name, new BRBCokeShaderDescription());
        Debug.Instance.AddShaderDescription(BRBDustEdgeShaderDescription.ShaderGraph_Name, new BRBDustEdgeShaderDescription());
        Debug.Instance.AddShaderDescription(BRBElectricShaderDescription.ShaderGraph_Name, new BRBElectricShaderDescription());
        Debug.Instance.AddShaderDescription(BRBGlassSphereShaderDescription.ShaderGraph_Name, new BRBGlassSphereShaderDescription());
        Debug.Instance.AddShaderDescription(BRBGlowSemiShaderDescription.ShaderGraph_Name, new BRBGlowSemiShaderDescription());
        Debug.Instance.AddShaderDescription(BRBGlowShaderDescription.ShaderGraph_Name, new BRBGlowShaderDescription());
        Debug.Instance.AddShaderDescription(BRBSmokeLampShaderDescription.ShaderGraph_Name, new BRBSmokeLampShaderDescription());
        Debug.Instance.AddShaderDescription(BRBTransparentBalloonsShaderDescription.ShaderGraph_Name, new BRBTransparentBalloonsShaderDescription());
        Debug.Instance.AddShaderDescription(BRBWobbleShaderDescription.ShaderGraph_Name, new BRBWobbleShaderDescription());
        Debug.Instance.AddShaderDescription(CaseMatShaderShaderDescription.ShaderGraph_Name, new CaseMatShaderShaderDescription());
        Debug.Instance.AddShaderDescription(CheshireCatFresnelShaderDescription.ShaderGraph_Name, new CheshireCatFresnelShaderDescription());
        Debug.Instance.AddShaderDescription(DecalOffsetShaderDescription.ShaderGraph_Name, new DecalOffsetShaderDescription());
        // `Dissolve_Shader` and `Dissolve_sha` are two separate description classes, each
        // registered under its own `ShaderGraph_Name`. Folding them into one line would leave one
        // of the two names unregistered here.
        Debug.Instance.AddShaderDescription(Dissolve_ShaderShaderDescription.ShaderGraph_Name, new Dissolve_ShaderShaderDescription());
        Debug.Instance.AddShaderDescription(Dissolve_shaShaderDescription.ShaderGraph_Name, new Dissolve_shaShaderDescription());
        Debug.Instance.AddShaderDescription(GALREVIK_Matcap_ShaderGraphShaderDescription.ShaderGraph_Name, new GALREVIK_Matcap_ShaderGraphShaderDescription());
        Debug.Instance.AddShaderDescription(Emissive_blink_trans_shaShaderDescription.ShaderGraph_Name, new Emissive_blink_trans_shaShaderDescription());
        Debug.Instance.AddShaderDescription(EmissiveStripsShaderDescription.ShaderGraph_Name, new EmissiveStripsShaderDescription());
        Debug.Instance.AddShaderDescription(EyeballShaderDescription.ShaderGraph_Name, new EyeballShaderDescription());
        Debug.Instance.AddShaderDescription(FireHairShaderDescription.ShaderGraph_Name, new FireHairShaderDescription());
        Debug.Instance.AddShaderDescription(FireShaderDescription.ShaderGraph_Name, new FireShaderDescription());
        Debug.Instance.AddShaderDescription(FluxCapacitorShaderDescription.ShaderGraph_Name, new FluxCapacitorShaderDescription());
        Debug.Instance.AddShaderDescription(ForcefieldShaderDescription.ShaderGraph_Name, new ForcefieldShaderDescription());
        Debug.Instance.AddShaderDescription(fresnel_char_shaShaderDescription.ShaderGraph_Name, new fresnel_char_shaShaderDescription());
        Debug.Instance.AddShaderDescription(FresnelMultiplyShaderDescription.ShaderGraph_Name, new FresnelMultiplyShaderDescription());
        Debug.Instance.AddShaderDescription(FresnelOverlayShaderDescription.ShaderGraph_Name, new FresnelOverlayShaderDescription());
        Debug.Instance.AddShaderDescription(FX_GlowShaderDescription.ShaderGraph_Name, new FX_GlowShaderDescription());
        Debug.Instance.AddShaderDescription(FX_Lightning_GlowShaderDescription.ShaderGraph_Name, new FX_Lightning_GlowShaderDescription());
        Debug.Instance.AddShaderDescription(FX_Lightning_LongShaderDescription.ShaderGraph_Name, new FX_Lightning_LongShaderDescription());
        Debug.Instance.AddShaderDescription(FX_Lightning_MeshShaderDescription.ShaderGraph_Name, new FX_Lightning_MeshShaderDescription());
        Debug.Instance.AddShaderDescription(FX_LightningShaderDescription.ShaderGraph_Name, new FX_LightningShaderDescription());
        Debug.Instance.AddShaderDescription(FX_Sparks_MeshShaderDescription.ShaderGraph_Name, new FX_Sparks_MeshShaderDescription());
        Debug.Instance.AddShaderDescription(GemShaderDescription.ShaderGraph_Name, new GemShaderDescription());
        Debug.Instance.AddShaderDescription(GlassShaderShaderDescription.ShaderGraph_Name, new GlassShaderShaderDescription());
        Debug.Instance.AddShaderDescription(GlitterShaderDescription.ShaderGraph_Name, new GlitterShaderDescription());
        Debug.Instance.AddShaderDescription(GlowStripShaderDescription.ShaderGraph_Name, new GlowStripShaderDescription());
        // Two hair graphs are registered next to each other here, and a third follows later in the
        // list. Each class carries its own `ShaderGraph_Name`, so none of them stands in for the
        // others.
        Debug.Instance.AddShaderDescription(HairShader2_AS_RRF_VRTC_URPShaderDescription.ShaderGraph_Name, new HairShader2_AS_RRF_VRTC_URPShaderDescription());
        Debug.Instance.AddShaderDescription(HairShaderDescription.ShaderGraph_Name, new HairShaderDescription());
        Debug.Instance.AddShaderDescription(IceRefractionShaderDescription.ShaderGraph_Name, new IceRefractionShaderDescription());
        Debug.Instance.AddShaderDescription(IronMan_ShaderGraphShaderDescription.ShaderGraph_Name, new IronMan_ShaderGraphShaderDescription());
        Debug.Instance.AddShaderDescription(LanternGlowShaderDescription.ShaderGraph_Name, new LanternGlowShaderDescription());
        Debug.Instance.AddShaderDescription(LensGraphShaderDescription.ShaderGraph_Name, new LensGraphShaderDescription());
        Debug.Instance.AddShaderDescription(Lenticular3WayImageShaderDescription.ShaderGraph_Name, new Lenticular3WayImageShaderDescription());
        Debug.Instance.AddShaderDescription(LenticularImageShaderDescription.ShaderGraph_Name, new LenticularImageShaderDescription());
        // The opaque and non-opaque variants of a graph are registered as separate entries. The
        // same holds further down for the water sphere pair. Each variant needs its own line,
        // because a shared base name does not cover both.
        Debug.Instance.AddShaderDescription(LiquidWobble_OpaqueShaderDescription.ShaderGraph_Name, new LiquidWobble_OpaqueShaderDescription());
        Debug.Instance.AddShaderDescription(LiquidWobbleShaderDescription.ShaderGraph_Name, new LiquidWobbleShaderDescription());
        Debug.Instance.AddShaderDescription(LitToonshaderShaderDescription.ShaderGraph_Name, new LitToonshaderShaderDescription());
        Debug.Instance.AddShaderDescription(LitWithAOShaderDescription.ShaderGraph_Name, new LitWithAOShaderDescription());
        Debug.Instance.AddShaderDescription(MissMinute_HolographicShaderDescription.ShaderGraph_Name, new MissMinute_HolographicShaderDescription());
        Debug.Instance.AddShaderDescription(MobileParticlesAdditiveShaderDescription.ShaderGraph_Name, new MobileParticlesAdditiveShaderDescription());
        Debug.Instance.AddShaderDescription(New_Star_ShaderShaderDescription.ShaderGraph_Name, new New_Star_ShaderShaderDescription());
        Debug.Instance.AddShaderDescription(OutlineShaderShaderDescription.ShaderGraph_Name, new OutlineShaderShaderDescription());
        Debug.Instance.AddShaderDescription(ParticlesAdditiveAlpha8ShaderDescription.ShaderGraph_Name, new ParticlesAdditiveAlpha8ShaderDescription());
        Debug.Instance.AddShaderDescription(PBR_Multicolor_RepaintShaderDescription.ShaderGraph_Name, new PBR_Multicolor_RepaintShaderDescription());
        Debug.Instance.AddShaderDescription(Plants_ShaderGraphShaderDescription.ShaderGraph_Name, new Plants_ShaderGraphShaderDescription());
        Debug.Instance.AddShaderDescription(PodiumShaderDescription.ShaderGraph_Name, new PodiumShaderDescription());
        Debug.Instance.AddShaderDescription(rainbowShaderDescription.ShaderGraph_Name, new rainbowShaderDescription());
        Debug.Instance.AddShaderDescription(RefractiveAmberShaderDescription.ShaderGraph_Name, new RefractiveAmberShaderDescription());
        Debug.Instance.AddShaderDescription(RefractiveStoneShaderDescription.ShaderGraph_Name, new RefractiveStoneShaderDescription());
        Debug.Instance.AddShaderDescription(RGBScreenShaderDescription.ShaderGraph_Name, new RGBScreenShaderDescription());
        Debug.Instance.AddShaderDescription(S_HulkCracksShaderDescription.ShaderGraph_Name, new S_HulkCracksShaderDescription());
        Debug.Instance.AddShaderDescription(S_VFX_CutoutShaderDescription.ShaderGraph_Name, new S_VFX_CutoutShaderDescription());
        Debug.Instance.AddShaderDescription(SaberGlowShaderDescription.ShaderGraph_Name, new SaberGlowShaderDescription());
        Debug.Instance.AddShaderDescription(SaberLightShaderDescription.ShaderGraph_Name, new SaberLightShaderDescription());
        Debug.Instance.AddShaderDescription(SkinSSSShaderDescription.ShaderGraph_Name, new SkinSSSShaderDescription());
        Debug.Instance.AddShaderDescription(Spark_SmallShaderDescription.ShaderGraph_Name, new Spark_SmallShaderDescription());
        Debug.Instance.AddShaderDescription(SpiderMan_ShaderShaderDescription.ShaderGraph_Name, new SpiderMan_ShaderShaderDescription());
        Debug.Instance.AddShaderDescription(SplashShaderShaderDescription.ShaderGraph_Name, new SplashShaderShaderDescription());
        Debug.Instance.AddShaderDescription(SSSSkinSpecularsetupOpaqueShaderDescription.ShaderGraph_Name, new SSSSkinSpecularsetupOpaqueShaderDescription());
        Debug.Instance.AddShaderDescription(StandardDoubleSideShaderDescription.ShaderGraph_Name, new StandardDoubleSideShaderDescription());
        // This is the group of `StandardNFT` variants: emissive, blink, mask, transparent, alpha,
        // double-sided and the plain one. Every variant is listed on its own line, since each
        // class supplies its own graph name.
        Debug.Instance.AddShaderDescription(StandardNFT_emissive_blinkShaderDescription.ShaderGraph_Name, new StandardNFT_emissive_blinkShaderDescription());
        Debug.Instance.AddShaderDescription(StandardNFT_emissive_transShaderDescription.ShaderGraph_Name, new StandardNFT_emissive_transShaderDescription());
        Debug.Instance.AddShaderDescription(StandardNFT_EmissiveMaskShaderDescription.ShaderGraph_Name, new StandardNFT_EmissiveMaskShaderDescription());
        Debug.Instance.AddShaderDescription(StandardNFT_emissiveShaderDescription.ShaderGraph_Name, new StandardNFT_emissiveShaderDescription());
        Debug.Instance.AddShaderDescription(StandardNFT_transparentShaderDescription.ShaderGraph_Name, new StandardNFT_transparentShaderDescription());
        Debug.Instance.AddShaderDescription(StandardNFTAlphaShaderDescription.ShaderGraph_Name, new StandardNFTAlphaShaderDescription());
        Debug.Instance.AddShaderDescription(StandardNFTDSShaderDescription.ShaderGraph_Name, new StandardNFTDSShaderDescription());
        Debug.Instance.AddShaderDescription(StandardNFTShaderDescription.ShaderGraph_Name, new StandardNFTShaderDescription());
        Debug.Instance.AddShaderDescription(StencilBlackShaderDescription.ShaderGraph_Name, new StencilBlackShaderDescription());
        Debug.Instance.AddShaderDescription(StencilBlackShadowShaderDescription.ShaderGraph_Name, new StencilBlackShadowShaderDescription());
        Debug.Instance.AddShaderDescription(Swamp_ShaderShaderDescription.ShaderGraph_Name, new Swamp_ShaderShaderDescription());
        Debug.Instance.AddShaderDescription(TMP_CoreStoneShaderDescription.ShaderGraph_Name, new TMP_CoreStoneShaderDescription());
        Debug.Instance.AddShaderDescription(ToonshadeSpiderHamShaderDescription.ShaderGraph_Name, new ToonshadeSpiderHamShaderDescription());
        Debug.Instance.AddShaderDescription(TrailAnimationUnlitShaderDescription.ShaderGraph_Name, new TrailAnimationUnlitShaderDescription());
        Debug.Instance.AddShaderDescription(UnlitNFTShaderDescription.ShaderGraph_Name, new UnlitNFTShaderDescription());
        Debug.Instance.AddShaderDescription(URP_BlendTexturesShaderDescription.ShaderGraph_Name, new URP_BlendTexturesShaderDescription());
        Debug.Instance.AddShaderDescription(URP_BubleShaderDescription.ShaderGraph_Name, new URP_BubleShaderDescription());
        Debug.Instance.AddShaderDescription(URP_Gradient_colorShaderDescription.ShaderGraph_Name, new URP_Gradient_colorShaderDescription());
        Debug.Instance.AddShaderDescription(URP_Holorgram1ShaderDescription.ShaderGraph_Name, new URP_Holorgram1ShaderDescription());
        Debug.Instance.AddShaderDescription(URP_Water02ShaderDescription.ShaderGraph_Name, new URP_Water02ShaderDescription());
        Debug.Instance.AddShaderDescription(URP_WaterShaderDescription.ShaderGraph_Name, new URP_WaterShaderDescription());
        Debug.Instance.AddShaderDescription(URPShadowReceiverShaderDescription.ShaderGraph_Name, new URPShadowReceiverShaderDescription());
        Debug.Instance.AddShaderDescription(violet_forcefieldShaderDescription.ShaderGraph_Name, new violet_forcefieldShaderDescription());
        Debug.Instance.AddShaderDescription(VolumetricsShaderDescription.ShaderGraph_Name, new VolumetricsShaderDescription());
        Debug.Instance.AddShaderDescription(WaterDistortionShaderDescription.ShaderGraph_Name, new WaterDistortionShaderDescription());
        Debug.Instance.AddShaderDescription(WaterGraphPuddleShaderDescription.ShaderGraph_Name, new WaterGraphPuddleShaderDescription());
        Debug.Instance.AddShaderDescription(WaterGraphShaderDescription.ShaderGraph_Name, new WaterGraphShaderDescription());
        Debug.Instance.AddShaderDescription(WaterRippleShaderDescription.ShaderGraph_Name, new WaterRippleShaderDescription());
        Debug.Instance.AddShaderDescription(WaterShaderShaderDescription.ShaderGraph_Name, new WaterShaderShaderDescription());
        Debug.Instance.AddShaderDescription(WaterSphereOpaqueShaderDescription.ShaderGraph_Name, new WaterSphereOpaqueShaderDescription());
        Debug.Instance.AddShaderDescription(WaterSphereShaderDescription.ShaderGraph_Name, new WaterSphereShaderDescription());
        Debug.Instance.AddShaderDescription(WaterSplashShaderDescription.ShaderGraph_Name, new WaterSplashShaderDescription());
        Debug.Instance.AddShaderDescription(WaterSploogeShaderDescription.ShaderGraph_Name, new WaterSploogeShaderDescription());
        Debug.Instance.AddShaderDescription(WaveShaderShaderDescription.ShaderGraph_Name, new WaveShaderShaderDescription());
        // From here on the entries are not in alphabetical order. Nothing in this method depends
        // on the order of the calls, so a new entry can go anywhere in the list.
        Debug.Instance.AddShaderDescription(A_N_E_ORMShaderDescription.ShaderGraph_Name, new A_N_E_ORMShaderDescription());
        Debug.Instance.AddShaderDescription(URP_Frasnel2ShaderDescription.ShaderGraph_Name, new URP_Frasnel2ShaderDescription());
        Debug.Instance.AddShaderDescription(StylizedLitShaderDescription.ShaderGraph_Name, new StylizedLitShaderDescription());
        Debug.Instance.AddShaderDescription(HairShader2_AS_RRF_STANDARD_URP_DitherCutoutShaderDescription.ShaderGraph_Name, new HairShader2_AS_RRF_STANDARD_URP_DitherCutoutShaderDescription());
        Debug.Instance.AddShaderDescription(M_Hammer_Diamond_ShaderGraphShaderDescription.ShaderGraph_Name, new M_Hammer_Diamond_ShaderGraphShaderDescription());
        Debug.Instance.AddShaderDescription(LightningParticlesShaderDescription.ShaderGraph_Name, new LightningParticlesShaderDescription());
        // The `Particles` description classes (unlit, simple lit, lit, and the tile-offset
        // variants further down) are registered the same way as the others. Each one is its own
        // class with its own `ShaderGraph_Name`.
        Debug.Instance.AddShaderDescription(ParticlesUnlitShaderDescription.ShaderGraph_Name, new ParticlesUnlitShaderDescription());
        Debug.Instance.AddShaderDescription(ParticlesSimpleLitShaderDescription.ShaderGraph_Name, new ParticlesSimpleLitShaderDescription());
        Debug.Instance.AddShaderDescription(ParticlesLitShaderDescription.ShaderGraph_Name, new ParticlesLitShaderDescription());
        Debug.Instance.AddShaderDescription(UP_ParadiseFallsVertexColorBlendShaderDescription.ShaderGraph_Name, new UP_ParadiseFallsVertexColorBlendShaderDescription());
        Debug.Instance.AddShaderDescription(SG_Uber_AlphaBlendShaderDescription.ShaderGraph_Name, new SG_Uber_AlphaBlendShaderDescription());
        Debug.Instance.AddShaderDescription(EyeShader_Model4URPShaderDescription.ShaderGraph_Name, new EyeShader_Model4URPShaderDescription());
        Debug.Instance.AddShaderDescription(ExplosionShaderDescription.ShaderGraph_Name, new ExplosionShaderDescription());
        Debug.Instance.AddShaderDescription(Graph_Cave_Camp_FireShaderDescription.ShaderGraph_Name, new Graph_Cave_Camp_FireShaderDescription());
        Debug.Instance.AddShaderDescription(Graph_Cave_GroundShaderDescription.ShaderGraph_Name, new Graph_Cave_GroundShaderDescription());
        Debug.Instance.AddShaderDescription(Graph_Ground_RockShaderDescription.ShaderGraph_Name, new Graph_Ground_RockShaderDescription());
        Debug.Instance.AddShaderDescription(Graph_RocksShaderDescription.ShaderGraph_Name, new Graph_RocksShaderDescription());
        Debug.Instance.AddShaderDescription(Add_CenterGlowShaderDescription.ShaderGraph_Name, new Add_CenterGlowShaderDescription());
        Debug.Instance.AddShaderDescription(LightningShaderDescription.ShaderGraph_Name, new LightningShaderDescription());
        Debug.Instance.AddShaderDescription(ElectricityShaderDescription.ShaderGraph_Name, new ElectricityShaderDescription());
        Debug.Instance.AddShaderDescription(Electric_Arc_FXShaderDescription.ShaderGraph_Name, new Electric_Arc_FXShaderDescription());
        Debug.Instance.AddShaderDescription(M_SD_Diamond_ShaderGraphShaderDescription.ShaderGraph_Name, new M_SD_Diamond_ShaderGraphShaderDescription());
        Debug.Instance.AddShaderDescription(ToonLitShadergraphShaderDescription.ShaderGraph_Name, new ToonLitShadergraphShaderDescription());
        Debug.Instance.AddShaderDescription(Buildings_Mix_ShaderShaderDescription.ShaderGraph_Name, new Buildings_Mix_ShaderShaderDescription());
        Debug.Instance.AddShaderDescription(Barrels_Mix_ShaderShaderDescription.ShaderGraph_Name, new Barrels_Mix_ShaderShaderDescription());
        Debug.Instance.AddShaderDescription(Mix_Shader_AO_UV_2ShaderDescription.ShaderGraph_Name, new Mix_Shader_AO_UV_2ShaderDescription());
        Debug.Instance.AddShaderDescription(Mix_Shader_SandShaderDescription.ShaderGraph_Name, new Mix_Shader_SandShaderDescription());
        Debug.Instance.AddShaderDescription(InvisibleShaderShaderDescription.ShaderGraph_Name, new InvisibleShaderShaderDescription());
        Debug.Instance.AddShaderDescription(VertexDisplacementShader_regularFresnelShaderDescription.ShaderGraph_Name, new VertexDisplacementShader_regularFresnelShaderDescription());
        Debug.Instance.AddShaderDescription(VertexDisplacementShaderShaderDescription.ShaderGraph_Name, new VertexDisplacementShaderShaderDescription());
        Debug.Instance.AddShaderDescription(VertexAnimationShaderDescription.ShaderGraph_Name, new VertexAnimationShaderDescription());
        Debug.Instance.AddShaderDescription(SG_CharacterShaderDescription.ShaderGraph_Name, new SG_CharacterShaderDescription());
        Debug.Instance.AddShaderDescription(LiquidScalableShaderDescription.ShaderGraph_Name, new LiquidScalableShaderDescription());
        Debug.Instance.AddShaderDescription(WelneRiaCarShaderShaderDescription.ShaderGraph_Name, new WelneRiaCarShaderShaderDescription());
        Debug.Instance.AddShaderDescription(BottleGlassCokeShaderDescription.ShaderGraph_Name, new BottleGlassCokeShaderDescription());
        Debug.Instance.AddShaderDescription(GraphLocalCubemapShaderDescription.ShaderGraph_Name, new GraphLocalCubemapShaderDescription());
        Debug.Instance.AddShaderDescription(ThreeTextureEmissiveBlendShaderDescription.ShaderGraph_Name, new ThreeTextureEmissiveBlendShaderDescription());
        Debug.Instance.AddShaderDescription(ASE_AlphaBlend_HDRShaderDescription.ShaderGraph_Name, new ASE_AlphaBlend_HDRShaderDescription());
        Debug.Instance.AddShaderDescription(SG_AlphaBlend_Refine_ColorLerpShaderDescription.ShaderGraph_Name, new SG_AlphaBlend_Refine_ColorLerpShaderDescription());
        Debug.Instance.AddShaderDescription(SG_AlphaBlend_RefineShaderDescription.ShaderGraph_Name, new SG_AlphaBlend_RefineShaderDescription());
        Debug.Instance.AddShaderDescription(SG_BaseAlphaShaderDescription.ShaderGraph_Name, new SG_BaseAlphaShaderDescription());
        Debug.Instance.AddShaderDescription(SG_BlendShaderDescription.ShaderGraph_Name, new SG_BlendShaderDescription());
        Debug.Instance.AddShaderDescription(SG_Fresnel_GlowBallShaderDescription.ShaderGraph_Name, new SG_Fresnel_GlowBallShaderDescription());
        // This long `SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset` name has several variants
        // in the list: `_Add` here, and later the plain, `_Clip` and `_2Sided` versions. Each is a
        // distinct class with its own key.
        Debug.Instance.AddShaderDescription(SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_AddShaderDescription.ShaderGraph_Name, new SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_AddShaderDescription());
        Debug.Instance.AddShaderDescription(SG_OffsetMaskShaderDescription.ShaderGraph_Name, new SG_OffsetMaskShaderDescription());
        Debug.Instance.AddShaderDescription(SG_SampleAlphaShaderDescription.ShaderGraph_Name, new SG_SampleAlphaShaderDescription());
        Debug.Instance.AddShaderDescription(SG_TrailShaderDescription.ShaderGraph_Name, new SG_TrailShaderDescription());
        Debug.Instance.AddShaderDescription(Shader_Character_HairShaderDescription.ShaderGraph_Name, new Shader_Character_HairShaderDescription());
        Debug.Instance.AddShaderDescription(Shader_Character_TwoSideShaderDescription.ShaderGraph_Name, new Shader_Character_TwoSideShaderDescription());
        Debug.Instance.AddShaderDescription(Shader_Base_SSSShaderDescription.ShaderGraph_Name, new Shader_Base_SSSShaderDescription());
        Debug.Instance.AddShaderDescription(Shader_PlantsShaderDescription.ShaderGraph_Name, new Shader_PlantsShaderDescription());
        Debug.Instance.AddShaderDescription(Shader_TransShaderDescription.ShaderGraph_Name, new Shader_TransShaderDescription());
        Debug.Instance.AddShaderDescription(PBR_DepthFade_TransparentShaderDescription.ShaderGraph_Name, new PBR_DepthFade_TransparentShaderDescription());
        Debug.Instance.AddShaderDescription(PBR_BaseTileable_OcclusionDetailShaderDescription.ShaderGraph_Name, new PBR_BaseTileable_OcclusionDetailShaderDescription());
        Debug.Instance.AddShaderDescription(PBR_BaseTileable_VertexColourOcclusionShaderDescription.ShaderGraph_Name, new PBR_BaseTileable_VertexColourOcclusionShaderDescription());
        // `URP_NullRender` gets a description like every other graph listed here.
        Debug.Instance.AddShaderDescription(URP_NullRenderShaderDescription.ShaderGraph_Name, new URP_NullRenderShaderDescription());
        Debug.Instance.AddShaderDescription(Shader_GlassHelmetShaderDescription.ShaderGraph_Name, new Shader_GlassHelmetShaderDescription());
        Debug.Instance.AddShaderDescription(PBR_SplatMap_4Set_NormalOverlay_NoMSAOShaderDescription.ShaderGraph_Name, new PBR_SplatMap_4Set_NormalOverlay_NoMSAOShaderDescription());
        Debug.Instance.AddShaderDescription(VertexDisplacementShader_invertedFresnel_MScrollShaderDescription.ShaderGraph_Name, new VertexDisplacementShader_invertedFresnel_MScrollShaderDescription());
        Debug.Instance.AddShaderDescription(VertexDisplacementShader_invertedFresnelShaderDescription.ShaderGraph_Name, new VertexDisplacementShader_invertedFresnelShaderDescription());
        Debug.Instance.AddShaderDescription(PriorityAdditiveShaderDescription.ShaderGraph_Name, new PriorityAdditiveShaderDescription());
        Debug.Instance.AddShaderDescription(PBR_AlbedoA8ShaderDescription.ShaderGraph_Name, new PBR_AlbedoA8ShaderDescription());
        Debug.Instance.AddShaderDescription(GlassNoRefractionShaderDescription.ShaderGraph_Name, new GlassNoRefractionShaderDescription());
        Debug.Instance.AddShaderDescription(ToonLightBaseShaderDescription.ShaderGraph_Name, new ToonLightBaseShaderDescription());
        Debug.Instance.AddShaderDescription(PBRTransparentFresnelShaderDescription.ShaderGraph_Name, new PBRTransparentFresnelShaderDescription());
        Debug.Instance.AddShaderDescription(PBRDissolveEdgeShaderDescription.ShaderGraph_Name, new PBRDissolveEdgeShaderDescription());
        Debug.Instance.AddShaderDescription(PredatorLaserShaderDescription.ShaderGraph_Name, new PredatorLaserShaderDescription());
        Debug.Instance.AddShaderDescription(AdditiveIntensifyShaderDescription.ShaderGraph_Name, new AdditiveIntensifyShaderDescription());
        Debug.Instance.AddShaderDescription(ParticlesUnlitTileOffset_AdditiveShaderDescription.ShaderGraph_Name, new ParticlesUnlitTileOffset_AdditiveShaderDescription());
        Debug.Instance.AddShaderDescription(ParticlesUnlitTileOffset_TransparentShaderDescription.ShaderGraph_Name, new ParticlesUnlitTileOffset_TransparentShaderDescription());
        Debug.Instance.AddShaderDescription(SG_GlowBody_001ShaderDescription.ShaderGraph_Name, new SG_GlowBody_001ShaderDescription());
        Debug.Instance.AddShaderDescription(VertexColourLightMaskShaderDescription.ShaderGraph_Name, new VertexColourLightMaskShaderDescription());
        Debug.Instance.AddShaderDescription(BillboardScalableAdditiveShaderDescription.ShaderGraph_Name, new BillboardScalableAdditiveShaderDescription());
        Debug.Instance.AddShaderDescription(BillboardScalableAlphaShaderDescription.ShaderGraph_Name, new BillboardScalableAlphaShaderDescription());
        Debug.Instance.AddShaderDescription(FlameWobbleWithAlbedoMaskedShaderDescription.ShaderGraph_Name, new FlameWobbleWithAlbedoMaskedShaderDescription());
        Debug.Instance.AddShaderDescription(TriplanarTwirlShaderDescription.ShaderGraph_Name, new TriplanarTwirlShaderDescription());
        Debug.Instance.AddShaderDescription(SG_FresnelShaderDescription.ShaderGraph_Name, new SG_FresnelShaderDescription());
        Debug.Instance.AddShaderDescription(SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffsetShaderDescription.ShaderGraph_Name, new SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffsetShaderDescription());
        Debug.Instance.AddShaderDescription(SG_AddShaderDescription.ShaderGraph_Name, new SG_AddShaderDescription());
        Debug.Instance.AddShaderDescription(Shader_CharacterShaderDescription.ShaderGraph_Name, new Shader_CharacterShaderDescription());
        Debug.Instance.AddShaderDescription(BillboardScalableAdditiveSoftShaderDescription.ShaderGraph_Name, new BillboardScalableAdditiveSoftShaderDescription());
        Debug.Instance.AddShaderDescription(SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_ClipShaderDescription.ShaderGraph_Name, new SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_ClipShaderDescription());
        Debug.Instance.AddShaderDescription(SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_2SidedShaderDescription.ShaderGraph_Name, new SG_Main_Mask_Noise_Fresnel_Dissolve_PositionOffset_2SidedShaderDescription());
        Debug.Instance.AddShaderDescription(FresnelGlowShaderDescription.ShaderGraph_Name, new FresnelGlowShaderDescription());
        Debug.Instance.AddShaderDescription(WelneRiaLitOpaqueShaderDescription.ShaderGraph_Name, new WelneRiaLitOpaqueShaderDescription());
        Debug.Instance.AddShaderDescription(WelneRiaLitTransparentAlphaShaderDescription.ShaderGraph_Name, new WelneRiaLitTransparentAlphaShaderDescription());
        // The last two entries differ only by `Premul` versus `Add` in the class name. They are
        // still separate classes and separate registrations.
        Debug.Instance.AddShaderDescription(URPParticlesHDRTransparentPremulFrontMulShaderDescription.ShaderGraph_Name, new URPParticlesHDRTransparentPremulFrontMulShaderDescription());
        Debug.Instance.AddShaderDescription(URPParticlesHDRTransparentAddFrontMulShaderDescription.ShaderGraph_Name, new URPParticlesHDRTransparentAddFrontMulShaderDescription());
    }
}

using System;
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
using Velletra.Holo.HoloComponents;
using UnityEngine;
using UnityEngine.Rendering;
using Color = UnityEngine.Color;
using Object = UnityEngine.Object;
using UnityEngine.Rendering.Universal;
using UnityEngine.Scripting;
using BooleanPropertyMetadata = Velletra.Comm.Prop.BoolProp.BooleanPropertyMetadata;
using BooleanEditingMetadata = Velletra.Comm.Prop.BoolProp.BooleanEditingMetadata;
using VectorInterpretation = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum;

/*AUTO GENERATED FILE - DO NOT EDIT*/

public class SG_GlowBody_001ShaderDescription : IShaderDescription
{
        public int CalculateRenderOrder(string[] currKeywords)
        {
            return 3000;
        }
        
        public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
        {
            
        }
        
       public string Key => ShaderGraph_Name;
       public static string ShaderGraph_Name => $"Shader Graphs/SG_GlowBody_001";
        
        //Color properties
        public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>()
            {
                new ColorMatPropInfo("Color (R) Bright", "Color_R_Bright", new Color4F(0.6556604f, 0.9405963f, 1f, 1f), new ColorPropertyMetadata(){ Name = "Color (R) Bright", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata{ AllowHdr = false, UsesAlpha = true} } ),
    new ColorMatPropInfo("Color (R) Dark", "Color_R_Dark", new Color4F(0f, 0.11007090657949448f, 0.2264151f, 1f), new ColorPropertyMetadata(){ Name = "Color (R) Dark", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata{ AllowHdr = false, UsesAlpha = true} } ),
    new ColorMatPropInfo("Color (B) Bright", "Color_B_Bright", new Color4F(1f, 1f, 1f, 1f), new ColorPropertyMetadata(){ Name = "Color (B) Bright", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata{ AllowHdr = false, UsesAlpha = true} } ),
    new ColorMatPropInfo("Color (B) Dark", "Color_B_Dark", new Color4F(0.26415085792541504f, 0f, 0.11075159907341003f, 1f), new ColorPropertyMetadata(){ Name = "Color (B) Dark", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata{ AllowHdr = false, UsesAlpha = true} } ),

        };
        //Vector properties
        public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo>()
            {
                new VectorMatPropInfo("Scroll Tiling", "Scroll_Tiling", new Float4(0.6000000238418579f, 0.30000001192092896f, 0f, 0f), new VectorPropertyMetadata(){ Name = "Scroll Tiling", Category = WellKnownPropertyCategories.Material, Edit = new VectorEditingMetadata{ Usage = VectorInterpretation.None} } ),
    new VectorMatPropInfo("Scroll Offset", "Scroll_Offset", new Float4(0f, -0.10000000149011612f, 0f, 0f), new VectorPropertyMetadata(){ Name = "Scroll Offset", Category = WellKnownPropertyCategories.Material, Edit = new VectorEditingMetadata{ Usage = VectorInterpretation.None} } ),

        };
        //Texture2d properties
        public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo>()
            {
                new TextureMatPropInfo("Mask", "Mask", PropertyId.Empty, new LinkPropertyMetadata(){ Name = "Mask", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata{ ContentType = new TextureContentType{Usage = TextureContentType.TextureType.Imported2d} } } ),
    new TextureMatPropInfo("Scroll Texture", "Scroll_Texture", PropertyId.Empty, new LinkPropertyMetadata(){ Name = "Scroll Texture", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata{ ContentType = new TextureContentType{Usage = TextureContentType.TextureType.Imported2d} } } ),
    new TextureMatPropInfo("unity_Lightmaps", "unity_Lightmaps", PropertyId.Empty, new LinkPropertyMetadata(){ Name = "unity_Lightmaps", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata{ ContentType = new TextureContentType{Usage = TextureContentType.TextureType.Imported2d} } } ),
    new TextureMatPropInfo("unity_LightmapsInd", "unity_LightmapsInd", PropertyId.Empty, new LinkPropertyMetadata(){ Name = "unity_LightmapsInd", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata{ ContentType = new TextureContentType{Usage = TextureContentType.TextureType.Imported2d} } } ),
    new TextureMatPropInfo("unity_ShadowMasks", "unity_ShadowMasks", PropertyId.Empty, new LinkPropertyMetadata(){ Name = "unity_ShadowMasks", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata{ ContentType = new TextureContentType{Usage = TextureContentType.TextureType.Imported2d} } } ),

        };
        public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>()
            {

                
        };
        //Float properties
        public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo>()
            {
                new ScalarMatPropInfo("Glow UP body", "Glow_UP_body", -0.5, new ScalarPropertyMetadata(){ Name = "Glow UP body", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata{ ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.None, UiRangeMin = null, UiRangeMax = null, UiIncrement = null} } ),
    new ScalarMatPropInfo("Glow UP head 1", "Glow_UP_head_1", 0d, new ScalarPropertyMetadata(){ Name = "Glow UP head 1", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata{ ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.None, UiRangeMin = null, UiRangeMax = null, UiIncrement = null} } ),
    new ScalarMatPropInfo("Glow UP head 2", "Glow_UP_head_2", 0d, new ScalarPropertyMetadata(){ Name = "Glow UP head 2", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata{ ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.None, UiRangeMin = null, UiRangeMax = null, UiIncrement = null} } ),
    new ScalarMatPropInfo("Glow UP Line", "Glow_UP_Line", 0d, new ScalarPropertyMetadata(){ Name = "Glow UP Line", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata{ ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.None, UiRangeMin = null, UiRangeMax = null, UiIncrement = null} } ),
    new ScalarMatPropInfo("Alpha", "Alpha", 1d, new ScalarPropertyMetadata(){ Name = "Alpha", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata{ ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.None, UiRangeMin = null, UiRangeMax = null, UiIncrement = null} } ),
    new ScalarMatPropInfo("Distort Streght", "Distort_Streght", 0.009999999776482582d, new ScalarPropertyMetadata(){ Name = "Distort Streght", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata{ ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.None, UiRangeMin = null, UiRangeMax = null, UiIncrement = null} } ),

        };
        public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>()
            {
                new BooleanMatPropInfo("Head Glow", "Head_Glow", false, new BooleanPropertyMetadata(){ Name = "Head Glow", Category = WellKnownPropertyCategories.Material, Edit = new BooleanEditingMetadata{} } ),
    new BooleanMatPropInfo("Neck Glow", "Neck_Glow", false, new BooleanPropertyMetadata(){ Name = "Neck Glow", Category = WellKnownPropertyCategories.Material, Edit = new BooleanEditingMetadata{} } ),
    new BooleanMatPropInfo("Line Glow", "Line_Glow", false, new BooleanPropertyMetadata(){ Name = "Line Glow", Category = WellKnownPropertyCategories.Material, Edit = new BooleanEditingMetadata{} } ),
    new BooleanMatPropInfo("Use Scroll Texture", "Use_Scroll_Texture", true, new BooleanPropertyMetadata(){ Name = "Use Scroll Texture", Category = WellKnownPropertyCategories.Material, Edit = new BooleanEditingMetadata{} } ),
    };
        public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>()
            {

                
        };

        public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>()
        {
            
        };
}

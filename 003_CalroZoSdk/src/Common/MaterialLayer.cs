/*
 * Parses one material layer from a binary record and tests it against a set of active material
 * conditions. The constructor reads strictly in stream order: header words, then counted lists of
 * shaders, stages and modifiers, then render-state bytes, waveforms and colors. Each field
 * therefore depends on every earlier read consuming exactly its own bytes. One header flag bit
 * decides whether each shader also carries a third blob. MatchesConditions compares the condition
 * masks read here with a caller's MaterialConditions value through two paired bit tables.
 */
using CalroZo.Sdk.Dat;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace CalroZo.Sdk.Common;



public class MaterialLayer
{
    public uint Flags { get; private set; }
    public uint RequiredConditions { get; private set; }
    public uint ExcludedConditions { get; private set; }
    public uint PassType { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<MaterialLayerShader> Shaders { get; private set; }
    public List<LayerStage> Stages { get; private set; }
    public List<LayerModifier> Modifiers { get; private set; }
    public byte Field52 { get; private set; }
    public byte Field56 { get; private set; }
    public byte Field60 { get; private set; }
    public byte DepthTestMode { get; private set; }
    public bool DepthWrite { get; private set; }
    public byte CullMode { get; private set; }
    public bool AlphaTest { get; private set; }
    public Waveform AlphaTestRef { get; private set; }
    public uint DiffuseColor { get; private set; }
    public uint SpecularColor { get; private set; }
    public Waveform SpecularPower { get; private set; }
    public Waveform DyeDarkenAmount { get; private set; }
    public uint GlowColor { get; private set; }
    public uint DyeColor { get; private set; }

    /// <summary>
    /// Returns false as soon as a required bit's paired condition is absent, or an excluded bit's
    /// paired condition is present. Otherwise it returns true, including when both masks are zero.
    /// Example: RequiredConditions 0x1 pairs at index 0 with condition bit 0x2, so conditions
    /// lacking 0x2 fail.
    /// </summary>
    public bool MatchesConditions( MaterialConditions conditions)
    {
        uint currentBits = (uint)conditions;
        for (int i = 0; i < RequiredBits.Length; i++)
        {
            bool enabled = (currentBits & MaterialBits[i]) != 0;
            if ((RequiredConditions & RequiredBits[i]) != 0 && !enabled)
                return false;

            if ((ExcludedConditions & RequiredBits[i]) != 0 && enabled)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Index i of RequiredBits pairs with index i of MaterialBits. The loop walks RequiredBits'
    /// length, so both tables must keep the same length and order.
    /// </summary>
    static readonly uint[] RequiredBits = [0x1, 0x2, 0x4, 0x8, 0x10, 0x4000, 0x8000];
    static readonly uint[] MaterialBits = [0x2, 0x4, 0x1, 0x10, 0x8, 0x20, 0x40];

    internal MaterialLayer(BinaryReader reader)
    {
        Flags = reader.ReadUInt32();
        RequiredConditions = reader.ReadUInt32();
        ExcludedConditions = reader.ReadUInt32();
        PassType = reader.ReadUInt32();

        // The >> operator binds tighter than &, so this tests bit 0x400 of Flags. Flags 0x400
        // gives 0x4 after the shift and turns on the tertiary blob.
        var hasTertiaryShader = (Flags >> 8 & 0x4) != 0;

        var shaderCount = reader.ReadUInt32();
        Shaders = new List<MaterialLayerShader>((int)shaderCount);
        for (uint i = 0; i < shaderCount; i++)
        {
            Shaders.Add(new MaterialLayerShader(reader, hasTertiaryShader));
        }

        var layerStageCount = reader.ReadUInt32();
        Stages = new List<LayerStage>((int)layerStageCount);
        for (uint i = 0; i < layerStageCount; i++)
        {
            Stages.Add(new LayerStage(reader));
        }

        var layerModifierCount = reader.ReadUInt32();
        Modifiers = new List<LayerModifier>((int)layerModifierCount);
        for (uint i = 0; i < layerModifierCount; i++)
        {
            Modifiers.Add(new LayerModifier(reader));
        }

        Field52 = reader.ReadByte();
        Field56 = reader.ReadByte();
        Field60 = reader.ReadByte();
        DepthTestMode = reader.ReadByte();
        DepthWrite = reader.ReadByte() != 0;
        CullMode = reader.ReadByte();
        AlphaTest = reader.ReadByte() != 0;
        AlphaTestRef = new Waveform(reader);
        DiffuseColor = reader.ReadUInt32();
        SpecularColor = reader.ReadUInt32();
        SpecularPower = new Waveform(reader);
        DyeDarkenAmount = new Waveform(reader);
        GlowColor = reader.ReadUInt32();
        DyeColor = reader.ReadUInt32();
    }
}

/*
 * Holds the variant and class ids of an open advancement dialog, each set through its own method;
 * Clone returns a separate copy carrying both ids.
 */
using System;
using CalroZo.Sdk.Ddo;

namespace 죛;

internal class OpenAdvancementDialog : IOpenAdvancementDialog, ICloneable
{
    private uint _variantDid;

    private uint _classDid;

    public uint VariantDid
    {
        get
        {
            return _variantDid;
        }
    }

    public void SetVariantDid(uint variantDid)
    {
        _variantDid = variantDid;
    }

    public uint ClassDid
    {
        get
        {
            return _classDid;
        }
    }

    public void SetClassDid(uint classDid)
    {
        _classDid = classDid;
    }

    /// <summary>
    /// Both fields are value types, so the copy shares nothing with the source.
    /// </summary>
    public object Clone()
    {
        OpenAdvancementDialog obj = new OpenAdvancementDialog();
        obj.SetVariantDid(VariantDid);
        obj.SetClassDid(ClassDid);
        return (object)obj;
    }
}

/*
 * Records the dialog, pet, resurrection, destiny-tree and crafting-storage handlers take
 * (DialogMessageHandler.cs, PetListHandler.cs, ResurrectionPromptHandler.cs, BankMessageHandler.cs,
 * CraftingStorageHandler.cs), and the values they carry. No file holds their (group, id) or wire
 * layout, so they carry no binding: each holds only the members its handler reads, read in the order
 * the handler reads them. The dispatcher reaches them once their binding is known.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Properties;

namespace 죌
{
    /// <summary>A dialog screen: title, speech, options and the id of the object that speaks.</summary>
    internal sealed class 좴 : global::줐.줁
    {
        private object title;
        private object speech;
        private object options;
        private ulong sourceId;

        public global::죮.죶 죮() => title as global::죮.죶;

        public global::죮.죶 죗() => speech as global::죮.죶;

        public IEnumerable<global::죮.죽> 줅() => options as IEnumerable<global::죮.죽> ?? new List<global::죮.죽>();

        public ulong 죛() => sourceId;

        public override void 죗(global::죗.줅 reader)
        {
            title = global::죗.죑.줅(reader);
            speech = global::죗.죑.줅(reader);
            options = global::죗.죑.줅(reader);
            reader.awg(out sourceId);
        }
    }
}

namespace 죮
{
    /// <summary>One option of a dialog screen.</summary>
    internal sealed class 죽
    {
        private readonly int index;
        private readonly string text;
        private readonly bool endsConversation;
        private readonly int target;
        private readonly IStringInfoProperty textKey;

        public 죽(int index, string text, bool endsConversation, int target, IStringInfoProperty textKey)
        {
            this.index = index;
            this.text = text;
            this.endsConversation = endsConversation;
            this.target = target;
            this.textKey = textKey;
        }

        /// <summary>The response number the option answers with.</summary>
        public int 줅() => index;

        public string 죮() => text;

        public bool 죁() => endsConversation;

        /// <summary>The screen the option leads to.</summary>
        public int 죛() => target;

        public IStringInfoProperty 죗() => textKey;
    }

    /// <summary>An effect's timer update: the effect id, whether it is paused, the seconds left.</summary>
    internal sealed class 좦
    {
        private readonly int effectId;
        private readonly bool paused;
        private readonly int remaining;

        public 좦(int effectId, bool paused, int remaining)
        {
            this.effectId = effectId;
            this.paused = paused;
            this.remaining = remaining;
        }

        public int 죛() => effectId;

        public bool 죮() => paused;

        public int 죗() => remaining;
    }
}

namespace 좷
{
    /// <summary>Crafting storage contents: four counts, then the container of entries.</summary>
    internal sealed class 줇 : global::줐.줁
    {
        private uint capacity;
        private uint extra;
        private uint tabPages;
        private uint currentTabPage;
        private object entries;

        public uint 줅() => capacity;

        public uint 죗() => extra;

        public uint 죮() => tabPages;

        public uint 죛() => currentTabPage;

        public object 죭() => entries;

        public override void 죗(global::죗.줅 reader)
        {
            reader.awg(out capacity);
            reader.awg(out extra);
            reader.awg(out tabPages);
            reader.awg(out currentTabPage);
            entries = global::죗.죑.줅(reader);
        }
    }
}

/// <summary>A dialog action: whether the dialog ends, else the action's number.</summary>
internal sealed class 중 : global::줐.줁
{
    private byte ends;
    private byte action;

    public bool 줅() => ends != 0;

    public byte 죗() => action;

    public override void 죗(global::죗.줅 reader)
    {
        reader.awg(out ends);
        reader.awg(out action);
    }
}

/// <summary>The full tertiary (destiny) tree list.</summary>
internal sealed class 줌 : global::줐.줁
{
    private object trees;

    public object 줅() => trees;

    public override void 죗(global::죗.줅 reader)
    {
        trees = global::죗.죑.줅(reader);
    }
}

/// <summary>One tertiary (destiny) tree: the tree's package, then its key.</summary>
internal sealed class 줎 : global::줐.줁
{
    private object tree;
    private uint key;

    public object 죗() => tree;

    public uint 죮() => key;

    public override void 죗(global::죗.줅 reader)
    {
        tree = global::죗.죑.줅(reader);
        reader.awg(out key);
    }
}

/// <summary>The pet list: a container of pet dids and their property collections.</summary>
internal sealed class 죫 : global::줐.줁
{
    private object pets;

    public object 줅() => pets;

    public override void 죗(global::죗.줅 reader)
    {
        pets = global::죗.죑.줅(reader);
    }
}

/// <summary>A resurrection prompt: its string-info value.</summary>
internal sealed class 죦 : global::줐.줁
{
    private object prompt;

    public object 줅() => prompt;

    public override void 죗(global::죗.줅 reader)
    {
        prompt = global::죗.죑.줅(reader);
    }
}

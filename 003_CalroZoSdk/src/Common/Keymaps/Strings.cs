/*
 * The keymap reader's hidden token class: each member stands for a hidden string (file and folder
 * names, parser tokens, messages). Nothing is decoded; each returns an opaque key, its own member
 * name, and a key-binding file is written with those keys as its tokens.
 */
namespace CalroZo.Sdk.Common
{
    internal static class Strings
    {
        internal static string AltCommentPrefix() => nameof(AltCommentPrefix);
        internal static string AtLineText() => nameof(AtLineText);
        internal static string BindingKeySeparator() => nameof(BindingKeySeparator);
        internal static string BindingMaskFormat() => nameof(BindingMaskFormat);
        internal static string BindingMaskSeparator() => nameof(BindingMaskSeparator);
        internal static string BindingSeparator() => nameof(BindingSeparator);
        internal static string BindingSuffix() => nameof(BindingSuffix);
        internal static string BlockStart() => nameof(BlockStart);
        internal static string CommentPrefix() => nameof(CommentPrefix);
        internal static string DdoDocumentsFolder() => nameof(DdoDocumentsFolder);
        internal static string DdoKeymapFileName() => nameof(DdoKeymapFileName);
        internal static string EmptyBlock() => nameof(EmptyBlock);
        internal static string EmptyKeymapMessage() => nameof(EmptyKeymapMessage);
        internal static string EndToken() => nameof(EndToken);
        internal static string FileInUseText() => nameof(FileInUseText);
        internal static string HexPrefix() => nameof(HexPrefix);
        internal static string KeymapFileNotFound() => nameof(KeymapFileNotFound);
        internal static string KeymapNotFoundPrefix() => nameof(KeymapNotFoundPrefix);
        internal static string LotroDocumentsFolder() => nameof(LotroDocumentsFolder);
        internal static string LotroKeymapFileName() => nameof(LotroKeymapFileName);
        internal static string MessageSuffix() => nameof(MessageSuffix);
        internal static string MissingBlockStartPrefix() => nameof(MissingBlockStartPrefix);
        internal static string ParseErrorPrefix() => nameof(ParseErrorPrefix);
        internal static string ReadErrorPrefix() => nameof(ReadErrorPrefix);
        internal static string UnknownBindingTypePrefix() => nameof(UnknownBindingTypePrefix);
        internal static string UnknownGroupPrefix() => nameof(UnknownGroupPrefix);
    }
}

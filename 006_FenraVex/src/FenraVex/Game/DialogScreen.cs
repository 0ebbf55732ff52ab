/*
 * Converts dialog DTOs into immutable screen and option objects for the game layer, cleaning shown
 * text of rgb markup and escape sequences. FromDto builds one DialogOption per DTO option, passes
 * title and speech through GameText.Clean, and decides from the options whether the screen is
 * final.
 */
#region

using CalroZo.Sdk.Ddo;

#endregion

namespace FenraVex.Game
{
    internal sealed class DialogScreen : IDialogScreen
    {
        private readonly string _title;
        private readonly string _speech;
        private readonly System.Collections.Generic.IReadOnlyList<DialogOption> _options;
        private readonly ulong _sourceId;
        private readonly bool _isFinal;

        private DialogScreen(string title, string speech, System.Collections.Generic.IReadOnlyList<DialogOption> options,
            ulong sourceId, bool end)
        {
            _title = title;
            _speech = speech;
            _options = options;
            _sourceId = sourceId;
            _isFinal = end;
        }

        public string Title => _title;

        public string Speech => _speech;

        public System.Collections.Generic.IReadOnlyList<DialogOption> Options => _options;

        /// <summary>
        /// Returns the same list as Options, which works because IReadOnlyList is covariant over
        /// DialogOption to IDialogOption.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<IDialogOption> IDialogScreen.Options => Options;

        public ulong SourceId => _sourceId;

        public bool IsFinal() => _isFinal;

        /// <summary>True when every option's response number is its position among the options.</summary>
        internal bool 죮() => System.Linq.Enumerable.All(System.Linq.Enumerable.Select(_options, (option, position) => option.Index == position), same => same);

        public static DialogScreen FromDto(global::죌.좴 dto)
        {
            System.Collections.Generic.List<DialogOption> options = new System.Collections.Generic.List<DialogOption>();
            // The screen is final unless some option has a false 죁() and a 죛() that differs from
            // its 줅(); with no options it stays final.
            var end = true;
            foreach (var option in dto.줅())
            {
                options.Add(new DialogOption(option));
                if (!option.죁() && option.죛() != option.줅()) end = false;
            }

            return new DialogScreen(
                GameText.Clean(dto.죮()?.Text),
                GameText.Clean(dto.죗()?.Text),
                options,
                dto.죛(),
                end);
        }
    }

    internal sealed class DialogOption : IDialogOption
    {
        private readonly int _index;
        private readonly string _text;
        private readonly bool _endsConversation;
        private readonly uint _textKey;
        private readonly uint _textTable;
        private readonly int _target;

        internal DialogOption(global::죮.죽 dto)
        {
            _index = dto.줅();
            _text = GameText.Clean(dto.죮());
            _endsConversation = dto.죁();
            _target = dto.죛();
            // TextKey and TextTable stay 0 when 죗() is null or marked literal, and a null Key or
            // Table also becomes 0.
            if (dto.죗() is { } key && key.IsLiteral != true)
            {
                _textKey = key.Key ?? 0;
                _textTable = key.Table ?? 0;
            }
        }

        public int Index => _index;

        public string Text => _text;

        public bool EndsConversation => _endsConversation;

        public uint TextKey => _textKey;

        public uint TextTable => _textTable;

        internal int Target() => _target;
    }

    internal static class GameText
    {
        private static readonly System.Text.RegularExpressions.Regex MarkupRegex = new System.Text.RegularExpressions.Regex(
            "</?rgb(=[^>]*)?>",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions
                .Compiled);

        /// <summary>
        /// Null passes through as null. Tags like &lt;rgb=...&gt; and &lt;/RGB&gt; are removed in
        /// any case, then a literal \q becomes a double quote and \n a newline; for example
        /// "&lt;rgb=x&gt;Hi\q&lt;/rgb&gt;" becomes "Hi\"".
        /// </summary>
        public static string? Clean(string? a)
        {
            if (a == null) return null;
            return MarkupRegex.Replace(a, string.Empty)
                .Replace("\\q", "\"")
                .Replace("\\n", "\n");
        }
    }
}

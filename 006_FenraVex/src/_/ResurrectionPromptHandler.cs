/*
 * Wraps a resurrection prompt in a ConfirmResurrectionMessage: the full text and the texts of two
 * option entries, looked up by fixed ids, are stored raw and passed on.
 */
using CalroZo.Sdk.Ddo;
using 죌;
using 줅;

namespace 죗;

[죧]
internal sealed class ResurrectionPromptHandler
{
    private const uint FirstOptionId = 77244804u;

    private const uint SecondOptionId = 337429u;

    [죧]
    public void Handle(죦 message)
    {
        죮.죶 prompt = message.줅() as 죮.죶;
        FenraVex.Decorators.ConfirmResurrectionMessage confirmation = new FenraVex.Decorators.ConfirmResurrectionMessage();
        confirmation.SetRawFullMessage(prompt?.Text);
        confirmation.SetRawSpell(GetOptionText(prompt, 77244804u));
        confirmation.SetRawCaster(GetOptionText(prompt, ResurrectionPromptHandler.SecondOptionId));
        EventHub.줅((IConfirmResurrectionMessage)confirmation);
    }

    /// <summary>
    /// Returns null when the prompt is null, including when message.줅() was not a 죮.죶, when its 죗()
    /// lookup is null, or when the id is absent.
    /// </summary>
    private static string GetOptionText(죮.죶 prompt, uint id)
    {
        if (prompt?.죗() != null && prompt.죗().TryGetValue(id, out var value))
        {
            return value.Text;
        }

        return null;
    }
}

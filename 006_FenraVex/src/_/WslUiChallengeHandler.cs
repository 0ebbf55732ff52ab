/*
 * Two handlers: one copies a message's properties into level-up data, the other fills an
 * advancement dialog with variant and class ids; each publishes its result on the event hub.
 */
using log4net;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using 죗;

namespace 죗;

[global::줅.죧]
internal sealed class WslUiChallengeHandler
{
    [global::줅.죧]
    public void Handle(global::죑.죪 message)
    {
        var levelup = new global::죛.LevelupData();
        levelup.SetProperties(message.줅());
        global::줅.EventHub.줅((ILevelupData)levelup);
    }

    [global::줅.죧]
    public void Handle(global::죑.좺 message)
    {
        var dialog = new global::죛.OpenAdvancementDialog();
        dialog.SetVariantDid(message.줅());
        dialog.SetClassDid(message.죗());
        global::줅.EventHub.줅((IOpenAdvancementDialog)dialog);
    }
}

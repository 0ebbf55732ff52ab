/*
 * The first handler calls EventHub.죛() and stops when message.줅() is true, and otherwise passes
 * message.죗() as a nullable byte; the second builds a DialogScreen, stores it as current, then
 * passes it on.
 */
using CalroZo.Sdk.Ddo;
using 죌;
using 줅;

namespace 죗
{
    [죧]
    internal sealed class DialogMessageHandler
    {
        [죧]
        public void Handle(중 message)
        {
            if (message.줅())
            {
                EventHub.죛(); return;
            }
            EventHub.줅((byte?)message.죗());
        }
        [죧]
        public void Handle(좴 message)
        {
            FenraVex.Game.DialogScreen screen = FenraVex.Game.DialogScreen.FromDto(message);
            DialogScreenState.SetCurrent(screen);
            EventHub.줅((IDialogScreen)screen);
        }
    }
}

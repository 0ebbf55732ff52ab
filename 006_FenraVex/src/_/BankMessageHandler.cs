using 죌;
using 줅;

namespace 죗
{
    [죧]
    internal sealed class BankMessageHandler
    {
        [죧]
        public void Handle(줌 message)
        {
            죔.죮(죂.줅(message.줅()));
            좼.줅();
        }

        [죧]
        public void Handle(줎 message)
        {
            // When the lookup returns null, only the storage update is skipped. The notification
            // below always runs.
            죮.죺 from = 죂.죗(message.죗());
            if (from != null)
            {
                죔.죮(message.죮(), from);
            }

            좼.줅(message.죮());
        }
    }
}

/*
 * Pairs each entry of container.줅() with the PropertyCollection at the same index in awj(),
 * skipping other entry types, and always passes the list, possibly empty, to EventHub.줅.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Ddo;
using 죌;
using 줅;

namespace 죗
{
    [죧]
    internal sealed class PetListHandler
    {
        [죧]
        public void Handle(죫 message)
        {
            List<IPet> list = new();
            if (message.줅() is 죗 container)
                for (int i = 0; i < container.awj().Count; i++)
                    if (container.awj()[i] is 죮.PropertyCollection petProperties)
                        list.Add(new FenraVex.Game.Pet(container.줅()[i], petProperties));
            EventHub.줅(list);
        }
    }
}

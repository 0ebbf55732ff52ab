/*
 * Builds an alert from a challenge message and publishes it on the event hub. Each package item
 * that is a property collection becomes the alert's collection, and each uint becomes its raw id;
 * a later item of the same kind overwrites an earlier one. When the message has no package, an
 * empty alert is still published.
 */
using log4net;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using 죗;

namespace 죗;

[global::줅.죧]
internal sealed class WslChallengeHandler
{
    [global::줅.죧]
    public void Handle(global::죑.죠 message)
    {
        var alert = new global::FenraVex.Sdk.Ddo.AddAlert();
        if (message.줅() is global::줅.죕 package)
            foreach (var item in package.죮())
            {
                switch (item)
                {
                    case CalroZo.Sdk.Properties.IPropertyCollection properties:
                        alert.Collection = properties;
                        break;
                    case uint id:
                        alert.RawDid = id;
                        break;
                }
            }

        global::줅.EventHub.줅((IAddAlert)alert);
    }
}

/*
 * Lists four billing account kinds as uint values 1 to 4, each with a Description display text.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300022D)]
public enum BillingAccountType : uint
{
    [Description("Subscription")]
    Subscription = 1,
    
    [Description("Customer")]
    Customer = 2,
    
    [Description("Demo")]
    Demo = 3,
    
    [Description("Free")]
    Free = 4
}

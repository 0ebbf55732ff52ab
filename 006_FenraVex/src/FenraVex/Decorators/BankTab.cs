/*
 * Holds one bank tab's position, name and IID behind read-write properties. Clone returns a new
 * tab with the three values copied, and the name string is shared by reference.
 */
namespace FenraVex.Decorators;

/// <summary>
/// Defines a bank tab.
/// </summary>
internal class BankTab : CalroZo.Sdk.Ddo.IBankTab, System.ICloneable
{
   private int tabIndex;
   private string name;
   private long iid;
   public int TabIndex { get => tabIndex; set => tabIndex = value; }
   public string Name  { get => name; set => name = value; }
   public long Iid     { get => iid; set => iid = value; }
   public object Clone()
   {
      return new BankTab
             {
                Iid      = Iid,
                Name     = Name,
                TabIndex = TabIndex
             };
   }
}

using System.Linq;

namespace FenraVex.Decorators;

/// <summary>
/// Tab list message; the tab count is stored apart from the list and is not checked against it.
/// </summary>
internal sealed class BankTabDataMessage : CalroZo.Sdk.Ddo.IBankTabDataMessage, System.ICloneable
{
   private readonly System.Collections.Generic.List<BankTab> tabs = new();
   private CalroZo.Sdk.Ddo.Enums.BankType bankType;
   private int tabCount;
   /// <summary>
   /// Account bank or character bank.
   /// </summary>
   public CalroZo.Sdk.Ddo.Enums.BankType BankType => bankType;
   internal void SetBankType(CalroZo.Sdk.Ddo.Enums.BankType value)
   {
      bankType = value;
   }
   /// <summary>
   /// Represents the # of child bank tabs.
   /// </summary>
   public int TabCount              => tabCount;
   internal void SetTabCount(int value)
   {
      tabCount = value;
   }
   /// <summary>
   /// Gets a list of <see cref="T:CalroZo.Sdk.Ddo.IBankTab"/>.
   /// </summary>
   public System.Collections.Generic.IReadOnlyCollection<CalroZo.Sdk.Ddo.IBankTab> Tabs => tabs.AsReadOnly();
   /// <summary>
   /// Does not check for null or duplicates, and does not update the tab count.
   /// </summary>
   public void AddTab(BankTab value)
   {
      tabs.Add(value);
   }
   /// <summary>
   /// Clones each tab, so editing a copied tab does not touch the original.
   /// </summary>
   public object Clone()
   {
      BankTabDataMessage clone = new BankTabDataMessage();
      clone.SetBankType(BankType);
      clone.SetTabCount(TabCount);
      clone.tabs.AddRange(tabs.Select(x => (BankTab)x.Clone()));
      return clone;
   }
}

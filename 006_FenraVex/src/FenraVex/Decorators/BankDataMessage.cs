using System.Linq;

namespace FenraVex.Decorators;

/// <summary>
/// Paging and count values are stored as given and are not checked against the items list or each
/// other.
/// </summary>
internal sealed class BankDataMessage : CalroZo.Sdk.Ddo.IBankDataMessage, System.ICloneable
{
   private readonly System.Collections.Generic.List<BankItem> items = new();
   private int capacity;
   private int itemsInTab;
   /// <summary>
   /// Pages are counted from one, unlike the current page.
   /// </summary>
   private int tabPages;
   /// <summary>
   /// Starts at zero, so the last valid page is TabPages minus one.
   /// </summary>
   private int currentTabPage;
   private CalroZo.Sdk.Ddo.Enums.BankType bankType;
   /// <summary>
   /// Counts the whole bank, which can exceed the items held in this message.
   /// </summary>
   private int totalItems;
   private int extraValue;
   /// <summary>
   /// Capacity (# of slots allocated) of the bank.
   /// </summary>
   public int Capacity  => capacity;
   internal void SetCapacity(int value)
   {
      capacity = value;
   }
   /// <summary>
   /// Default number of bank items in any given tab.
   /// </summary>
   public int ItemsInTab                      => itemsInTab;
   internal void SetItemsInTab(int value)
   {
      itemsInTab = value;
   }
   /// <summary>
   /// Total number of tab pages available.
   /// </summary>
   public int TabPages                        => tabPages;
   internal void SetTabPages(int value)
   {
      tabPages = value;
   }
   /// <summary>
   /// Current tab page being displayed, starting at zero.
   /// </summary>
   public int CurrentTabPage                  => currentTabPage;
   internal void SetCurrentTabPage(int value)
   {
      currentTabPage = value;
   }
   /// <summary>
   /// Account bank or character bank.
   /// </summary>
   public CalroZo.Sdk.Ddo.Enums.BankType BankType => bankType;
   internal void SetBankType(CalroZo.Sdk.Ddo.Enums.BankType value)
   {
      bankType = value;
   }
   /// <summary>
   /// Total number of items in bank.
   /// </summary>
   public int TotalItems                      => totalItems;
   internal void SetTotalItems(int value)
   {
      totalItems = value;
   }
   /// <summary>
   /// Carried through unchanged, including by Clone.
   /// </summary>
   public int GetExtraValue()                          => extraValue;
   internal void SetExtraValue(int value)
   {
      extraValue = value;
   }
   /// <summary>
   /// Read-only wrapper over the live list; items added later show through it.
   /// </summary>
   public System.Collections.Generic.IReadOnlyCollection<CalroZo.Sdk.Ddo.IBankItem> Items => items.AsReadOnly();
   /// <summary>
   /// Does not check for null or duplicates, and does not change TotalItems.
   /// </summary>
   public void AddItem(BankItem value)
   {
      items.Add(value);
   }
   /// <summary>
   /// Clones each item, but each item copy still shares its Properties collection with the
   /// original.
   /// </summary>
   public object Clone()
   {
      BankDataMessage clone = new BankDataMessage();
      clone.SetCapacity(Capacity);
      clone.SetItemsInTab(ItemsInTab);
      clone.SetTabPages(TabPages);
      clone.SetCurrentTabPage(CurrentTabPage);
      clone.SetBankType(BankType);
      clone.SetTotalItems(TotalItems);
      clone.SetExtraValue(GetExtraValue());
      clone.items.AddRange(items.Select(x => (BankItem)x.Clone()));
      return clone;
   }
}

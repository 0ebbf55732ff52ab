namespace FenraVex.Decorators;

/// <summary>
/// Search request whose filters live in a property collection read through fixed property ids.
/// </summary>
internal class BankSearchMessage : CalroZo.Sdk.Ddo.IBankSearchMessage, System.ICloneable
{
   /// <summary>
   /// Property ids the filter getters read from the criteria collection.
   /// </summary>
   private const uint ItemTabIndex  = 268484579u;
   private const uint MinLevelClass = 268484440u;
   private const uint MaxLevelClass = 268484442u;
   private const uint Slot          = 268484390u;
   private const uint KeywordTerm   = 268484462u;
   private const uint SortBy        = 268484402u;
   private const uint SortDirection = 268484441u;
   /// <summary>
   /// May be null; every filter getter then falls back to its default.
   /// </summary>
   private CalroZo.Sdk.Properties.IPropertyCollection criteria;
   private CalroZo.Sdk.Ddo.Enums.BankType bankType;
   private ulong characterId;
   /// <summary>
   /// Search criteria.
   /// </summary>
   public CalroZo.Sdk.Properties.IPropertyCollection GetCriteria()              => criteria;
   public void SetCriteria(CalroZo.Sdk.Properties.IPropertyCollection value)
   {
      criteria = value;
   }
   /// <summary>
   /// The selected bank.
   /// </summary>
   public CalroZo.Sdk.Ddo.Enums.BankType BankType => bankType;
   public void SetBankType(CalroZo.Sdk.Ddo.Enums.BankType value)
   {
      bankType = value;
   }
   /// <summary>
   /// Character ID.
   /// </summary>
   public ulong CharacterId         => characterId;
   public void SetCharacterId(ulong value)
   {
      characterId = value;
   }
   /// <summary>
   /// Identifies the item tab to search in
   /// </summary>
   public long TabId                => GetCriteria()?.GetInt64PropertyValue(ItemTabIndex)                ?? 0;
   /// <summary>
   /// Gets the minimum level for items to include.
   /// </summary>
   public int MinLevel              => GetCriteria()?.GetInt32PropertyValue(MinLevelClass)                ?? 0;
   /// <summary>
   /// Gets the maximum level for items to include.
   /// </summary>
   public int MaxLevel              => GetCriteria()?.GetInt32PropertyValue(MaxLevelClass)                ?? 0;
   /// <summary>
   /// Identifies the equipment slot to include. Null for all items.
   /// </summary>
   public CalroZo.Sdk.Ddo.Enums.ContainerSlot? ItemSlot => (CalroZo.Sdk.Ddo.Enums.ContainerSlot?)GetCriteria()?.GetUInt32PropertyValue(Slot);
   /// <summary>
   /// Identifies the search criteria of "Name includes ...".
   /// </summary>
   public string SearchText         => GetCriteria()?.GetStringInfoProperty(KeywordTerm)?.Text;
   /// <summary>
   /// Property id to sort by.
   /// </summary>
   public uint SortByPropertyId     => GetCriteria()?.GetUInt32PropertyValue(SortBy)                     ?? 0;
   /// <summary>
   /// Sort order (ascending or descending).
   /// </summary>
   public CalroZo.Sdk.Ddo.Enums.BankSortOrder SortOrder  => (CalroZo.Sdk.Ddo.Enums.BankSortOrder)(GetCriteria()?.GetUInt32PropertyValue(SortDirection) ?? 0);
   /// <summary>
   /// The copy holds the same criteria collection reference, so changes made through either one
   /// show in both.
   /// </summary>
   public object Clone()
   {
      BankSearchMessage clone = new BankSearchMessage();
      clone.SetCriteria(GetCriteria());
      clone.SetBankType(BankType);
      clone.SetCharacterId(CharacterId);
      return clone;
   }
}

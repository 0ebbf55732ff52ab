namespace FenraVex.Decorators;

/// <summary>
/// Represents an entry in one of your item banks.
/// </summary>
internal class BankItem : CalroZo.Sdk.Ddo.IBankItem, System.ICloneable
{
   /// <summary>
   /// Gets or sets the unique item identifier.
   /// </summary>
   public long Id                          { get; set; }
   /// <summary>
   /// Gets or sets the identifier of the bank tab that contains the item.
   /// </summary>
   public long TabIid                      { get; set; }
   /// <summary>
   /// Gets the quantity stored in the bank for this item.
   /// </summary>
   public int Quantity                           { get; set; }
   /// <summary>
   /// Gets or sets the minimum level of the character that can
   /// carry this item in the bank.
   /// </summary>
   public int MinLevel                       { get; set; }
   /// <summary>
   /// Gets or sets the date the item was added to the bank.
   /// </summary>
   public System.DateTime? DateAdded           { get; set; }
   /// <summary>
   /// Gets or sets the index in the tab where the item resides.
   /// </summary>
   public int Index                         { get; set; }
   /// <summary>
   /// Gets or sets the character bank-item properties associated with this item.
   /// </summary>
   public CalroZo.Sdk.Properties.IPropertyCollection Properties     { get; set; }
   /// <summary>
   /// Copies the value fields; Properties is copied by reference, so both items share one
   /// collection and changes through either show in both.
   /// </summary>
   public object Clone()
   {
      return new BankItem
             {
                Id = Id,
                TabIid = TabIid,
                Quantity = Quantity,
                MinLevel = MinLevel,
                DateAdded = DateAdded,
                Index = Index,
                Properties = Properties
             };
   }
}

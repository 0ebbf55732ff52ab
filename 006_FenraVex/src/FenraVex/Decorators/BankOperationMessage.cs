/*
 * Holds one bank operation request: its kind, the item IID, the source and destination bank types,
 * the destination tab IID and the character ID. Each value sits in a private field, is read
 * through a read-only property and is changed through a public setter. Clone builds a new instance
 * and copies all six values through those setters.
 */
namespace FenraVex.Decorators;

internal class BankOperationMessage : CalroZo.Sdk.Ddo.IBankOperationMessage, System.ICloneable
{
   /// <summary>
   /// Each field keeps its default (zero, or the enum's zero value) until its setter runs, and
   /// nothing checks that a setter was called before the property is read.
   /// </summary>
   private CalroZo.Sdk.Ddo.BankOperationKind kind;
   private ulong itemIid;
   private CalroZo.Sdk.Ddo.Enums.BankType sourceBankType;
   private CalroZo.Sdk.Ddo.Enums.BankType destinationBankType;
   private ulong destinationTabIid;
   private ulong characterId;
   /// <summary>
   /// The type of bank operation being performed.
   /// </summary>
   public CalroZo.Sdk.Ddo.BankOperationKind Kind          => kind;
   public void SetKind(CalroZo.Sdk.Ddo.BankOperationKind value)
   {
      kind = value;
   }
   /// <summary>
   /// IID of item being moved.
   /// </summary>
   public ulong ItemIid                         => itemIid;
   public void SetItemIid(ulong value)
   {
      itemIid = value;
   }
   /// <summary>
   /// Source bank type.
   /// </summary>
   public CalroZo.Sdk.Ddo.Enums.BankType SourceBankType       => sourceBankType;
   public void SetSourceBankType(CalroZo.Sdk.Ddo.Enums.BankType value)
   {
      sourceBankType = value;
   }
   /// <summary>
   /// Destination bank type.
   /// </summary>
   public CalroZo.Sdk.Ddo.Enums.BankType DestinationBankType  => destinationBankType;
   public void SetDestinationBankType(CalroZo.Sdk.Ddo.Enums.BankType value)
   {
      destinationBankType = value;
   }
   /// <summary>
   /// Destination tab IID.
   /// </summary>
   public ulong DestinationTabIid               => destinationTabIid;
   public void SetDestinationTabIid(ulong value)
   {
      destinationTabIid = value;
   }
   /// <summary>
   /// Character ID.
   /// </summary>
   public ulong CharacterId                     => characterId;
   public void SetCharacterId(ulong value)
   {
      characterId = value;
   }
   /// <summary>
   /// All six fields are enums or ulongs, so the copy shares no state with the original, and later
   /// setter calls on one instance leave the other unchanged.
   /// </summary>
   public object Clone()
   {
      BankOperationMessage clone = new BankOperationMessage();
      clone.SetKind(Kind);
      clone.SetItemIid(ItemIid);
      clone.SetSourceBankType(SourceBankType);
      clone.SetDestinationBankType(DestinationBankType);
      clone.SetDestinationTabIid(DestinationTabIid);
      clone.SetCharacterId(CharacterId);
      return clone;
   }
}

namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Types of operations on the bank.
/// </summary>
public enum BankOperationKind
{
    MoveItem,
    Deposit,
    Withdraw,
}

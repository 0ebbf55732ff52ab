namespace CalroZo.Sdk;

/// <summary>
/// Names a client executable (without extension) of a game.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public sealed class ExecutableAttribute : Attribute
{
    public ExecutableAttribute(string name) => Name = name;

    public string Name { get; }
}

namespace CalroZo.Trove.Viewer.Tests;

/// <summary>
/// Disposes every window the tests opened once they have all run.
/// </summary>
public sealed class UiFixture : IDisposable
{
    public void Dispose() => Ui.Run(() =>
    {
        foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
    });
}

[CollectionDefinition("ui")]
public sealed class UiCollection : ICollectionFixture<UiFixture>
{
}

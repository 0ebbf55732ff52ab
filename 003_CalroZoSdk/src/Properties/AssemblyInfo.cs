using System.Runtime.CompilerServices;

// The SDK's tests reach the readers that have no public entry point (sound export).
[assembly: InternalsVisibleTo("CalroZo.Sdk.Tests")]

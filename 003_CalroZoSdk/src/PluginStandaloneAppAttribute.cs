/*
 * Marks an add-on class as launching a separate executable, with optional command-line arguments;
 * it allows one use per class and is not inherited.
 */
namespace CalroZo.Sdk
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PluginStandaloneAppAttribute : Attribute
    {
        public string ExecutablePath { get; set; }
        public string? Arguments { get; set; }

        public PluginStandaloneAppAttribute(string executablePath)
        {
            ExecutablePath = executablePath;
        }
    }
}

/*
 * Marks an add-on class with the name of the resource holding its icon; it allows only one use per
 * class and is not inherited.
 */
namespace CalroZo.Sdk
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PluginIconAttribute : Attribute
    {
        public string? ResourceName { get; set; }
        public PluginIconAttribute(string resourceName)
        {
            ResourceName = resourceName;
        }
    }
}

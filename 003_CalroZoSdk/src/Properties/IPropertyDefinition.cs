/*
 * Property definition with a settable id and name, plus a read-only safe name and a type code.
 */
namespace CalroZo.Sdk.Properties
{

    public interface IPropertyDefinition
    {
        uint PropertyId { get; set; }
        string Name { get; set; }

        string SafeName { get; }

        uint PropertyType { get; }
    }

}

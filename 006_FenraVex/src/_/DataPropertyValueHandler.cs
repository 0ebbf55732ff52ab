using CalroZo.Sdk.Properties;

namespace 줐;

/// <summary>
/// Generic handler that passes the live value at the core pointer to the property's update on each
/// refresh.
/// </summary>
internal unsafe class DataPropertyValueHandler<T> : PropertyHandler<T>, 죮.IPropertyHandler where T : IProperty, 죮.죫, 죮.중, new()
{
	public DataPropertyValueHandler(죭.죵* property, 죭.죞* coreProperty)
		: base(property, coreProperty)
	{
	}

	protected override void 줅()
	{
		this.줐().줅(*this.죗());
	}
}

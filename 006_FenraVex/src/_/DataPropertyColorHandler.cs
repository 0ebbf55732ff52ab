namespace 죮;

internal unsafe class DataPropertyColorHandler : global::줐.PropertyHandler<global::줐.DataPropertyColor>
{
	public DataPropertyColorHandler(global::죭.죵* property, global::죭.죞* coreProperty)
		: base(property, coreProperty)
	{
	}

	protected override void 줅()
	{
		// Reads a color-sized block at offset 16 and does nothing when the read fails.
		if (!this.줅(16L, sizeof(global::죛.죔), out nint data)) return;

		this.줐().color = *(global::죛.죔*)data;
	}
}

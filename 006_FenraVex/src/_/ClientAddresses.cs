/*
 * Carries eighteen native-sized addresses as a plain data object: each public property reads and
 * writes one private field with no checks, and SignatureScanner.Scan fills every one from its
 * pattern search. An address whose pattern is not found stays zero. Each property carries a
 * HexStringConverter attribute, so Json.NET passes every address through that converter when the
 * object is written out or read back.
 */
using Newtonsoft.Json;
using CalroZo.Sdk;

namespace 줅;

/// <summary>
/// A new address needs a field, a property with the same converter attribute, and an assignment in
/// SignatureScanner.Scan; without the assignment it stays zero but is still serialized.
/// </summary>
internal class ClientAddresses
{
	private nuint address0;

	private nuint address4;

	private nuint address3;

	private nuint address2;

	private nuint address6;

	private nuint address7;

	private nuint address8;

	private nuint address9;

	private nuint address10;

	/// <summary>
	/// This has its own field, so it holds whatever was last assigned to it. Scan copies Address10
	/// into it once, and a later change to Address10 does not reach it.
	/// </summary>
	private nuint address10Copy;

	private nuint address11;

	private nuint address12;

	private nuint address5;

	private nuint address13;

	private nuint address1;

	private nuint address14;

	private nuint address15;

	private nuint address16;

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address0
	{
		get
		{
			return address0;
		}
		set
		{
			address0 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address4
	{
		get
		{
			return address4;
		}
		set
		{
			address4 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address3
	{
		get
		{
			return address3;
		}
		set
		{
			address3 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address2
	{
		get
		{
			return address2;
		}
		set
		{
			address2 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address6
	{
		get
		{
			return address6;
		}
		set
		{
			address6 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address7
	{
		get
		{
			return address7;
		}
		set
		{
			address7 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address8
	{
		get
		{
			return address8;
		}
		set
		{
			address8 = value;
		}
	}

	/// <summary>
	/// GetAddress8 and SetAddress8 work on the same field as the Address8 property, so a value
	/// written through one is read back through the other. Scan stores its result through
	/// SetAddress8. Json.NET serializes through the property, not these methods.
	/// </summary>
	public nuint GetAddress8() => address8;

	public void SetAddress8(nuint value) => address8 = value;

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address9
	{
		get
		{
			return address9;
		}
		set
		{
			address9 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address10
	{
		get
		{
			return address10;
		}
		set
		{
			address10 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address10Copy
	{
		get
		{
			return address10Copy;
		}
		set
		{
			address10Copy = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address11
	{
		get
		{
			return address11;
		}
		set
		{
			address11 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address12
	{
		get
		{
			return address12;
		}
		set
		{
			address12 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address5
	{
		get
		{
			return address5;
		}
		set
		{
			address5 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address13
	{
		get
		{
			return address13;
		}
		set
		{
			address13 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address1
	{
		get
		{
			return address1;
		}
		set
		{
			address1 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address14
	{
		get
		{
			return address14;
		}
		set
		{
			address14 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address15
	{
		get
		{
			return address15;
		}
		set
		{
			address15 = value;
		}
	}

	[JsonConverter(typeof(HexStringConverter))]
	public nuint Address16
	{
		get
		{
			return address16;
		}
		set
		{
			address16 = value;
		}
	}
}

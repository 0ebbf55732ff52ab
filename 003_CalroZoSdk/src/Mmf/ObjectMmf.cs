namespace CalroZo.Sdk.Mmf;

using System;
using Newtonsoft.Json;

/// <summary>
/// Writer/Reader for a single JSON-serialized object backed by a change-counting MMF.
/// Internally uses StringMmf; null properties are omitted from the JSON.
/// </summary>
public class ObjectMmf<T> : IDisposable where T : class, new()
{
	private StringMmf wrapper;

	/// <summary>
	/// Null properties are left out of the JSON, and an empty string stands for a null object.
	/// </summary>
	private JsonSerializerSettings settings = new JsonSerializerSettings
	{
		Formatting = Formatting.None,
		NullValueHandling = NullValueHandling.Ignore
	};

	public ObjectMmf(string name, int maxSize = 65536)
	{ wrapper = new StringMmf(name, maxSize, null); }

	public bool IsNewerThan(ulong counter) => wrapper.IsNewerThan(counter);

	public ulong Write(T obj)
	{
		string data = string.Empty;
		if (obj != null) data = JsonConvert.SerializeObject(obj, settings);
		return wrapper.Write(data);
	}

	/// <summary>
	/// Blank or whitespace data reads back as null rather than a default instance.
	/// </summary>
	public T? Read() => Read(out _);

	public T? Read(out ulong version)
	{
		var rawData = wrapper.Read(out version);
		if (string.IsNullOrWhiteSpace(rawData)) return null;
		return JsonConvert.DeserializeObject<T>(rawData);
	}

	public void Dispose() => wrapper.Dispose();
}

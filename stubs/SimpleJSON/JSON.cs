// Stand-in for the SimpleJSON library: JSON.Parse, node["key"], Value and AsFloat, with the parsing
// handed to System.Text.Json.
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			using (JsonDocument document = JsonDocument.Parse(text))
				return new JSONNode(document.RootElement.Clone());
		}
	}

	public class JSONNode
	{
		private readonly JsonElement element;

		internal JSONNode(JsonElement element)
		{
			this.element = element;
		}

		/// <summary>A missing key gives an empty node.</summary>
		public JSONNode this[string key]
		{
			get
			{
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out JsonElement child))
					return new JSONNode(child);
				return new JSONNode(default);
			}
		}

		public string Value
		{
			get
			{
				switch (element.ValueKind)
				{
					case JsonValueKind.String: return element.GetString();
					case JsonValueKind.Undefined:
					case JsonValueKind.Null: return string.Empty;
					default: return element.GetRawText();
				}
			}
		}

		public float AsFloat
		{
			get
			{
				float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f);
				return f;
			}
		}
	}
}

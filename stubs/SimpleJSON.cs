// Stand-in for SimpleJSON, the JSON reader the scripts use, written over System.Text.Json: Parse,
// node[int], node[string], Count, and a node read as a string.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement element;

		public JSONNode(JsonElement element) { this.element = element; }

		public JSONNode this[int index]
		{
			get { return element.ValueKind == JsonValueKind.Array && index < element.GetArrayLength() ? new JSONNode(element[index]) : new JSONNode(default(JsonElement)); }
		}

		public JSONNode this[string key]
		{
			get
			{
				JsonElement value;
				return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out value) ? new JSONNode(value) : new JSONNode(default(JsonElement));
			}
		}

		public int Count { get { return element.ValueKind == JsonValueKind.Array ? element.GetArrayLength() : 0; } }

		public static implicit operator string(JSONNode node)
		{
			switch(node.element.ValueKind)
			{
				case JsonValueKind.Undefined: return null;
				case JsonValueKind.String: return node.element.GetString();
				default: return node.element.GetRawText();
			}
		}

		public override string ToString() { return this; }
	}

	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			using(JsonDocument document = JsonDocument.Parse(text))
				return new JSONNode(document.RootElement.Clone());
		}
	}
}

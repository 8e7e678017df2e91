// Stand-in for SimpleJson's JsonObject (the JSON object type of the Pomelo .NET client): a string-keyed
// dictionary whose ToString() writes JSON (System.Text.Json).
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJson
{
    public class JsonObject : Dictionary<string, object>
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        // The object as JSON text.
        public override string ToString()
        {
            return JsonSerializer.Serialize(this, options);
        }
    }
}

// Small working replacement for the Boomlagoon JSON library, which no registry serves: only the
// members that the game code calls. Parsing and writing are handed on to System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace Boomlagoon.JSON {
    public class JsonObject {
        internal readonly System.Text.Json.Nodes.JsonObject node;

        public JsonObject() : this(new System.Text.Json.Nodes.JsonObject()) {
        }

        internal JsonObject(System.Text.Json.Nodes.JsonObject node) {
            this.node = node;
        }

        public static JsonObject Parse(string text) {
            // Invalid text makes System.Text.Json throw here, and valid JSON that is not an object
            // fails in AsObject; the Boomlagoon parser logs and returns null instead.
            return new JsonObject(JsonNode.Parse(text).AsObject());
        }

        /// <summary>
        /// Null when the key is missing or does not hold a string.
        /// </summary>
        public string GetString(string key) {
            return JSONValue.StringOf(node[key]);
        }

        /// <summary>
        /// 0 when the key is missing or does not hold a whole number.
        /// </summary>
        public long GetLong(string key) {
            long result;
            var value = node[key] as JsonValue;
            return value != null && value.TryGetValue(out result) ? result : 0;
        }

        public JSONArray GetArray(string key) {
            var array = node[key] as JsonArray;
            return array == null ? null : new JSONArray(array);
        }

        public JsonObject GetObject(string key) {
            return JSONValue.ObjectOf(node[key]);
        }

        public void Add(string key, string value) {
            node[key] = value;
        }

        public void Add(string key, long value) {
            node[key] = value;
        }

        public void Add(string key, JsonObject value) {
            node[key] = value == null ? null : value.node;
        }

        public void Add(string key, JSONArray value) {
            node[key] = value.node;
        }

        public override string ToString() {
            return node.ToJsonString();
        }
    }

    public class JSONArray : IEnumerable<JSONValue> {
        internal readonly JsonArray node;

        public JSONArray() : this(new JsonArray()) {
        }

        internal JSONArray(JsonArray node) {
            this.node = node;
        }

        public void Add(string value) {
            node.Add(value);
        }

        public void Add(JSONValue value) {
            node.Add(value.node);
        }

        public IEnumerator<JSONValue> GetEnumerator() {
            foreach (var item in node) {
                yield return new JSONValue(item);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }

    public class JSONValue {
        internal readonly JsonNode node;

        internal JSONValue(JsonNode node) {
            this.node = node;
        }

        public JSONValue(string value) : this(value == null ? null : JsonValue.Create(value)) {
        }

        public JSONValue(JsonObject value) : this(value == null ? null : value.node) {
        }

        public string Str {
            get { return StringOf(node); }
        }

        public JsonObject Obj {
            get { return ObjectOf(node); }
        }

        internal static string StringOf(JsonNode node) {
            string result;
            var value = node as JsonValue;
            return value != null && value.TryGetValue(out result) ? result : null;
        }

        internal static JsonObject ObjectOf(JsonNode node) {
            var obj = node as System.Text.Json.Nodes.JsonObject;
            return obj == null ? null : new JsonObject(obj);
        }
    }
}

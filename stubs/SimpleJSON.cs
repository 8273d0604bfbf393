// Stand-in for the SimpleJSON library: nodes over Newtonsoft.Json's JToken, with the conversions
// the callers use (string, int, double, comparison with a string, Values, foreach).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string text)
        {
            return new JSONNode(JToken.Parse(text));
        }
    }

    public class JSONNode : IEnumerable<JSONNode>
    {
        internal JToken token;

        public JSONNode(JToken token)
        {
            this.token = token;
        }

        // A missing key gives a node without a value.
        public JSONNode this[string key]
        {
            get { return new JSONNode(token is JObject ? token[key] : null); }
        }

        public IEnumerable<JSONNode> Values
        {
            get { return this; }
        }

        public IEnumerator<JSONNode> GetEnumerator()
        {
            IEnumerable<JToken> children = token is JObject ? ((JObject)token).Properties().Select(p => p.Value)
                : token is JArray ? (IEnumerable<JToken>)token : Enumerable.Empty<JToken>();
            return children.Select(c => new JSONNode(c)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public string Value
        {
            get
            {
                if (token == null || token.Type == JTokenType.Null)
                {
                    return null;
                }
                return token is JValue ? System.Convert.ToString(((JValue)token).Value, CultureInfo.InvariantCulture) : token.ToString(Formatting.None);
            }
        }

        public override string ToString()
        {
            return token == null ? "null" : token.ToString(Formatting.None);
        }

        public static implicit operator string(JSONNode node)
        {
            return (object)node == null ? null : node.Value;
        }

        /// <summary>
        /// A missing, null or non-numeric value throws here through int.Parse or double.Parse,
        /// where SimpleJSON's own conversions give 0.
        /// </summary>
        public static implicit operator int(JSONNode node)
        {
            return int.Parse(node.Value, CultureInfo.InvariantCulture);
        }

        public static implicit operator double(JSONNode node)
        {
            return double.Parse(node.Value, CultureInfo.InvariantCulture);
        }

        public static implicit operator JSONNode(string value)
        {
            return new JSONNode(new JValue(value));
        }

        public static implicit operator JSONNode(int value)
        {
            return new JSONNode(new JValue(value));
        }

        public static bool operator ==(JSONNode node, string value)
        {
            return (string)node == value;
        }

        public static bool operator !=(JSONNode node, string value)
        {
            return !(node == value);
        }

        public override bool Equals(object obj)
        {
            return obj is JSONNode ? JToken.DeepEquals(token, ((JSONNode)obj).token) : Value == obj as string;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    public class JSONObject : JSONNode
    {
        public JSONObject() : base(new JObject())
        {
        }

        public void Add(string key, JSONNode value)
        {
            ((JObject)token)[key] = value.token == null ? JValue.CreateNull() : value.token.DeepClone();
        }
    }
}

// Stand-in replacement for the SimpleJSON library, written from the game's callers:
// a small JSON tree with parsing, lazy write-through for missing keys, and compact output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    /// <summary>Entry point used by the game: <c>JSON.Parse(text)</c>.</summary>
    public static class JSON
    {
        /// <summary>
        /// Parses JSON text. Invalid or empty input gives a detached null-ish node
        /// (IsNull true, == null true) instead of throwing.
        /// </summary>
        public static JSONNode Parse(string text)
        {
            return JSONNode.Parse(text);
        }
    }

    /// <summary>What a node holds. Lazy marks a missing entry that is created when written to.</summary>
    public enum JSONNodeType { Object, Array, String, Number, Bool, Null, Lazy }

    /// <summary>
    /// One JSON value. Reading a missing key gives a lazy node that equals null; writing through it
    /// (AsInt = ..., Value = ..., node["k"] = ...) creates it and any missing parents.
    /// </summary>
    public class JSONNode
    {
        private JSONNodeType tag;
        private string str = "";
        private double num;
        private bool flag;
        private Dictionary<string, JSONNode> dict;
        private List<string> keys;
        private List<JSONNode> list;
        // Only set on lazy nodes: where to attach when written to.
        private JSONNode lazyParent;
        private string lazyKey;

        protected JSONNode(JSONNodeType type)
        {
            tag = type;
            if (type == JSONNodeType.Object) { dict = new Dictionary<string, JSONNode>(); keys = new List<string>(); }
            if (type == JSONNodeType.Array) list = new List<JSONNode>();
        }

        private static JSONNode Lazy(JSONNode parent, string key)
        {
            return new JSONNode(JSONNodeType.Lazy) { lazyParent = parent, lazyKey = key };
        }

        /// <summary>Kind of this node.</summary>
        public JSONNodeType Tag => tag;
        /// <summary>True for a JSON null and for a missing (lazy) entry.</summary>
        public bool IsNull => tag == JSONNodeType.Null || tag == JSONNodeType.Lazy;
        public bool IsObject => tag == JSONNodeType.Object;
        public bool IsArray => tag == JSONNodeType.Array;
        public bool IsString => tag == JSONNodeType.String;
        public bool IsNumber => tag == JSONNodeType.Number;
        public bool IsBool => tag == JSONNodeType.Bool;

        /// <summary>Number of children of an object or array; 0 otherwise.</summary>
        public int Count => tag == JSONNodeType.Object ? keys.Count : tag == JSONNodeType.Array ? list.Count : 0;

        /// <summary>Keys of an object in insertion order (empty otherwise).</summary>
        public IEnumerable<string> Keys => tag == JSONNodeType.Object ? keys.ToArray() : Array.Empty<string>();

        /// <summary>Child values of an object (in key order) or array.</summary>
        public IEnumerable<JSONNode> Children
        {
            get
            {
                if (tag == JSONNodeType.Array) return list.ToArray();
                if (tag != JSONNodeType.Object) return Array.Empty<JSONNode>();
                var result = new JSONNode[keys.Count];
                for (int i = 0; i < keys.Count; i++) result[i] = dict[keys[i]];
                return result;
            }
        }

        /// <summary>True when an object has the key.</summary>
        public bool HasKey(string key) => tag == JSONNodeType.Object && dict.ContainsKey(key);

        /// <summary>Object child by key; a missing key gives a lazy node that creates itself when written.</summary>
        public JSONNode this[string key]
        {
            get
            {
                if (tag == JSONNodeType.Object && dict.TryGetValue(key, out var child)) return child;
                return Lazy(this, key);
            }
            set
            {
                if (IsNull) BecomeContainer(JSONNodeType.Object);
                if (tag != JSONNodeType.Object) return;
                if (!dict.ContainsKey(key)) keys.Add(key);
                dict[key] = Stored(value);
            }
        }

        /// <summary>Array element by index (or the i-th value of an object); out of range gives a detached lazy node.</summary>
        public JSONNode this[int index]
        {
            get
            {
                if (tag == JSONNodeType.Array && index >= 0 && index < list.Count) return list[index];
                if (tag == JSONNodeType.Object && index >= 0 && index < keys.Count) return dict[keys[index]];
                return Lazy(null, null);
            }
            set
            {
                if (IsNull) BecomeContainer(JSONNodeType.Array);
                if (tag == JSONNodeType.Array)
                {
                    if (index >= 0 && index < list.Count) list[index] = Stored(value);
                    else list.Add(Stored(value));
                }
                else if (tag == JSONNodeType.Object && index >= 0 && index < keys.Count)
                {
                    dict[keys[index]] = Stored(value);
                }
            }
        }

        /// <summary>Appends to an array (a null/missing node becomes an array).</summary>
        public void Add(JSONNode value) => this[-1] = value;

        /// <summary>Sets a key on an object (a null/missing node becomes an object).</summary>
        public void Add(string key, JSONNode value) => this[key] = value;

        /// <summary>Text of a string, invariant text of a number or bool, "" for anything else. Setting makes this a string.</summary>
        public string Value
        {
            get
            {
                switch (tag)
                {
                    case JSONNodeType.String: return str;
                    case JSONNodeType.Number: return FormatNumber(num);
                    case JSONNodeType.Bool: return flag ? "true" : "false";
                    default: return "";
                }
            }
            set { BecomeScalar(JSONNodeType.String); str = value ?? ""; }
        }

        /// <summary>Number value; strings are parsed (invariant), bools give 1/0, anything else 0.</summary>
        public double AsDouble
        {
            get
            {
                if (tag == JSONNodeType.Number) return num;
                if (tag == JSONNodeType.Bool) return flag ? 1 : 0;
                if (tag == JSONNodeType.String && double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
                return 0;
            }
            set { BecomeScalar(JSONNodeType.Number); num = value; }
        }

        public int AsInt { get => (int)AsDouble; set => AsDouble = value; }
        public float AsFloat { get => (float)AsDouble; set => AsDouble = value; }

        /// <summary>Bool value; numbers are true when non-zero, strings "true"/"false" or non-empty.</summary>
        public bool AsBool
        {
            get
            {
                if (tag == JSONNodeType.Bool) return flag;
                if (tag == JSONNodeType.Number) return num != 0;
                if (tag == JSONNodeType.String) return bool.TryParse(str, out bool b) ? b : str.Length > 0;
                return false;
            }
            set { BecomeScalar(JSONNodeType.Bool); flag = value; }
        }

        // --- write-through helpers ---

        private static JSONNode Stored(JSONNode value)
        {
            return value == null ? new JSONNode(JSONNodeType.Null) : value;
        }

        /// <summary>Attaches a lazy node to its parent (creating the parent as an object first).</summary>
        private void Attach()
        {
            if (tag != JSONNodeType.Lazy) return;
            JSONNode parent = lazyParent;
            lazyParent = null;
            if (ReferenceEquals(parent, null)) return;
            if (parent.IsNull) parent.BecomeContainer(JSONNodeType.Object);
            if (parent.tag == JSONNodeType.Object)
            {
                if (!parent.dict.ContainsKey(lazyKey)) parent.keys.Add(lazyKey);
                parent.dict[lazyKey] = this;
            }
        }

        private void BecomeContainer(JSONNodeType type)
        {
            Attach();
            tag = type;
            if (type == JSONNodeType.Object) { dict = new Dictionary<string, JSONNode>(); keys = new List<string>(); }
            else list = new List<JSONNode>();
        }

        private void BecomeScalar(JSONNodeType type)
        {
            Attach();
            tag = type;
            dict = null; keys = null; list = null;
        }

        // --- conversions and comparison ---

        public static implicit operator string(JSONNode node) => node == null ? null : node.Value;
        public static implicit operator int(JSONNode node) => ReferenceEquals(node, null) ? 0 : node.AsInt;
        public static implicit operator float(JSONNode node) => ReferenceEquals(node, null) ? 0f : node.AsFloat;
        public static implicit operator double(JSONNode node) => ReferenceEquals(node, null) ? 0d : node.AsDouble;
        public static implicit operator bool(JSONNode node) => !ReferenceEquals(node, null) && node.AsBool;

        public static implicit operator JSONNode(string s) => s == null ? new JSONNode(JSONNodeType.Null) : new JSONNode(JSONNodeType.String) { str = s };
        public static implicit operator JSONNode(int n) => new JSONNode(JSONNodeType.Number) { num = n };
        public static implicit operator JSONNode(double n) => new JSONNode(JSONNodeType.Number) { num = n };
        public static implicit operator JSONNode(bool b) => new JSONNode(JSONNodeType.Bool) { flag = b };

        /// <summary>
        /// A null/missing node equals null; other nodes compare by reference, or by Value against a string.
        /// </summary>
        public static bool operator ==(JSONNode a, object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.IsNull;
            if (b == null || (b is JSONNode bn && bn.IsNull)) return aNull;
            if (aNull) return false;
            if (b is string s) return !a.IsObject && !a.IsArray && a.Value == s;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b) => !(a == b);
        public override bool Equals(object obj) => this == obj;
        public override int GetHashCode() => base.GetHashCode();

        // --- writing ---

        /// <summary>Compact JSON text; a missing or null node writes "null".</summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        private void Write(StringBuilder sb)
        {
            switch (tag)
            {
                case JSONNodeType.Object:
                    sb.Append('{');
                    for (int i = 0; i < keys.Count; i++)
                    {
                        if (i > 0) sb.Append(',');
                        WriteString(sb, keys[i]);
                        sb.Append(':');
                        dict[keys[i]].Write(sb);
                    }
                    sb.Append('}');
                    break;
                case JSONNodeType.Array:
                    sb.Append('[');
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (i > 0) sb.Append(',');
                        list[i].Write(sb);
                    }
                    sb.Append(']');
                    break;
                case JSONNodeType.String: WriteString(sb, str); break;
                case JSONNodeType.Number: sb.Append(double.IsFinite(num) ? FormatNumber(num) : "0"); break;
                case JSONNodeType.Bool: sb.Append(flag ? "true" : "false"); break;
                default: sb.Append("null"); break;
            }
        }

        private static string FormatNumber(double d) => d.ToString("R", CultureInfo.InvariantCulture);

        private static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        // --- parsing ---

        /// <summary>Same as <see cref="JSON.Parse"/>.</summary>
        public static JSONNode Parse(string text)
        {
            if (text == null) return Lazy(null, null);
            try
            {
                int pos = 0;
                JSONNode result = ParseValue(text, ref pos);
                SkipSpace(text, ref pos);
                return pos == text.Length ? result : Lazy(null, null);
            }
            catch (FormatException) { return Lazy(null, null); }
            catch (OverflowException) { return Lazy(null, null); }
        }

        private static void SkipSpace(string t, ref int p)
        {
            while (p < t.Length && char.IsWhiteSpace(t[p])) p++;
        }

        private static FormatException Bad(int p) => new FormatException("Invalid JSON at " + p);

        private static void Expect(string t, ref int p, char c)
        {
            SkipSpace(t, ref p);
            if (p >= t.Length || t[p] != c) throw Bad(p);
            p++;
        }

        private static JSONNode ParseValue(string t, ref int p)
        {
            SkipSpace(t, ref p);
            if (p >= t.Length) throw Bad(p);
            char c = t[p];
            if (c == '{')
            {
                p++;
                var obj = new JSONObject();
                SkipSpace(t, ref p);
                if (p < t.Length && t[p] == '}') { p++; return obj; }
                while (true)
                {
                    SkipSpace(t, ref p);
                    if (p >= t.Length || t[p] != '"') throw Bad(p);
                    string key = ParseString(t, ref p);
                    Expect(t, ref p, ':');
                    obj[key] = ParseValue(t, ref p);
                    SkipSpace(t, ref p);
                    if (p < t.Length && t[p] == ',') { p++; continue; }
                    Expect(t, ref p, '}');
                    return obj;
                }
            }
            if (c == '[')
            {
                p++;
                var arr = new JSONArray();
                SkipSpace(t, ref p);
                if (p < t.Length && t[p] == ']') { p++; return arr; }
                while (true)
                {
                    arr.Add(ParseValue(t, ref p));
                    SkipSpace(t, ref p);
                    if (p < t.Length && t[p] == ',') { p++; continue; }
                    Expect(t, ref p, ']');
                    return arr;
                }
            }
            if (c == '"') return new JSONNode(JSONNodeType.String) { str = ParseString(t, ref p) };
            if (Word(t, ref p, "true")) return true;
            if (Word(t, ref p, "false")) return false;
            if (Word(t, ref p, "null")) return new JSONNode(JSONNodeType.Null);
            int start = p;
            while (p < t.Length && "+-0123456789.eE".IndexOf(t[p]) >= 0) p++;
            if (p == start) throw Bad(p);
            return double.Parse(t.Substring(start, p - start), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static bool Word(string t, ref int p, string w)
        {
            if (string.CompareOrdinal(t, p, w, 0, w.Length) != 0) return false;
            p += w.Length;
            return true;
        }

        /// <summary>Reads a quoted string starting at the opening quote.</summary>
        private static string ParseString(string t, ref int p)
        {
            p++;
            var sb = new StringBuilder();
            while (true)
            {
                if (p >= t.Length) throw Bad(p);
                char c = t[p++];
                if (c == '"') return sb.ToString();
                if (c != '\\') { sb.Append(c); continue; }
                if (p >= t.Length) throw Bad(p);
                char e = t[p++];
                switch (e)
                {
                    case '"': case '\\': case '/': sb.Append(e); break;
                    case 'n': sb.Append('\n'); break;
                    case 't': sb.Append('\t'); break;
                    case 'r': sb.Append('\r'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        if (p + 4 > t.Length) throw Bad(p);
                        sb.Append((char)int.Parse(t.Substring(p, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        p += 4;
                        break;
                    default: throw Bad(p);
                }
            }
        }
    }

    /// <summary>An empty JSON object, for building data in code. Parsed objects are also JSONObject.</summary>
    public class JSONObject : JSONNode
    {
        public JSONObject() : base(JSONNodeType.Object) { }
    }

    /// <summary>An empty JSON array, for building data in code. Parsed arrays are also JSONArray.</summary>
    public class JSONArray : JSONNode
    {
        public JSONArray() : base(JSONNodeType.Array) { }
    }
}

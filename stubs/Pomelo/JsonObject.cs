// Stand-in for SimpleJson's JsonObject (the JSON object type of the Pomelo .NET client): a string-keyed
// dictionary whose ToString() writes JSON, plus the small JSON reader the Pomelo stand-in uses for replies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJson
{
    public class JsonObject : IDictionary<string, object>
    {
        private readonly Dictionary<string, object> members = new Dictionary<string, object>();

        public object this[string key]
        {
            get { return members[key]; }
            set { members[key] = value; }
        }

        public void Add(string key, object value) { members.Add(key, value); }
        public bool ContainsKey(string key) { return members.ContainsKey(key); }
        public bool Remove(string key) { return members.Remove(key); }
        public bool TryGetValue(string key, out object value) { return members.TryGetValue(key, out value); }
        public ICollection<string> Keys { get { return members.Keys; } }
        public ICollection<object> Values { get { return members.Values; } }
        public int Count { get { return members.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Clear() { members.Clear(); }

        public void Add(KeyValuePair<string, object> item) { members.Add(item.Key, item.Value); }
        public bool Contains(KeyValuePair<string, object> item) { return ((ICollection<KeyValuePair<string, object>>)members).Contains(item); }
        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) { ((ICollection<KeyValuePair<string, object>>)members).CopyTo(array, arrayIndex); }
        public bool Remove(KeyValuePair<string, object> item) { return ((ICollection<KeyValuePair<string, object>>)members).Remove(item); }
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return members.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return members.GetEnumerator(); }

        // The object as JSON text.
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            JsonText.Write(sb, this);
            return sb.ToString();
        }
    }

    // JSON writer and reader. Reading gives JsonObject, List<object>, long (or double when it has a fraction,
    // an exponent or is too big), bool, string and null.
    internal static class JsonText
    {
        public static void Write(StringBuilder sb, object value)
        {
            if (value == null) { sb.Append("null"); return; }
            if (value is string s) { WriteString(sb, s); return; }
            if (value is bool b) { sb.Append(b ? "true" : "false"); return; }
            if (value is LitJson.JsonData jd) { sb.Append(jd.ToJson()); return; }
            if (value is char c) { WriteString(sb, c.ToString()); return; }
            if (value is Enum) { sb.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)); return; }
            if (value is float f) { WriteFloat(sb, f, f.ToString("R", CultureInfo.InvariantCulture)); return; }
            if (value is double d) { WriteFloat(sb, d, d.ToString("R", CultureInfo.InvariantCulture)); return; }
            if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is decimal)
            {
                sb.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
                return;
            }
            if (value is IDictionary<string, object> dict)
            {
                sb.Append('{');
                bool first = true;
                foreach (KeyValuePair<string, object> kv in dict)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, kv.Key);
                    sb.Append(':');
                    Write(sb, kv.Value);
                }
                sb.Append('}');
                return;
            }
            if (value is IDictionary odict)
            {
                sb.Append('{');
                bool first = true;
                foreach (DictionaryEntry kv in odict)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, Convert.ToString(kv.Key, CultureInfo.InvariantCulture));
                    sb.Append(':');
                    Write(sb, kv.Value);
                }
                sb.Append('}');
                return;
            }
            if (value is IEnumerable list)
            {
                sb.Append('[');
                bool first = true;
                foreach (object item in list)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    Write(sb, item);
                }
                sb.Append(']');
                return;
            }
            WriteString(sb, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static void WriteFloat(StringBuilder sb, double v, string text)
        {
            if (double.IsNaN(v) || double.IsInfinity(v)) sb.Append("null");
            else sb.Append(text);
        }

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

        public static object Parse(string text)
        {
            int pos = 0;
            object value = ReadValue(text, ref pos);
            SkipSpace(text, ref pos);
            if (pos != text.Length) throw Error(text, pos, "text after the value");
            return value;
        }

        private static object ReadValue(string t, ref int pos)
        {
            SkipSpace(t, ref pos);
            if (pos >= t.Length) throw Error(t, pos, "unexpected end");
            char c = t[pos];
            if (c == '{') return ReadObject(t, ref pos);
            if (c == '[') return ReadArray(t, ref pos);
            if (c == '"') return ReadString(t, ref pos);
            if (c == '-' || (c >= '0' && c <= '9')) return ReadNumber(t, ref pos);
            if (Word(t, ref pos, "true")) return true;
            if (Word(t, ref pos, "false")) return false;
            if (Word(t, ref pos, "null")) return null;
            throw Error(t, pos, "unexpected character '" + c + "'");
        }

        private static JsonObject ReadObject(string t, ref int pos)
        {
            JsonObject obj = new JsonObject();
            pos++;
            SkipSpace(t, ref pos);
            if (pos < t.Length && t[pos] == '}') { pos++; return obj; }
            while (true)
            {
                SkipSpace(t, ref pos);
                if (pos >= t.Length || t[pos] != '"') throw Error(t, pos, "expected a member name");
                string key = ReadString(t, ref pos);
                SkipSpace(t, ref pos);
                if (pos >= t.Length || t[pos] != ':') throw Error(t, pos, "expected ':'");
                pos++;
                obj[key] = ReadValue(t, ref pos);
                SkipSpace(t, ref pos);
                if (pos < t.Length && t[pos] == ',') { pos++; continue; }
                if (pos < t.Length && t[pos] == '}') { pos++; return obj; }
                throw Error(t, pos, "expected ',' or '}'");
            }
        }

        private static List<object> ReadArray(string t, ref int pos)
        {
            List<object> list = new List<object>();
            pos++;
            SkipSpace(t, ref pos);
            if (pos < t.Length && t[pos] == ']') { pos++; return list; }
            while (true)
            {
                list.Add(ReadValue(t, ref pos));
                SkipSpace(t, ref pos);
                if (pos < t.Length && t[pos] == ',') { pos++; continue; }
                if (pos < t.Length && t[pos] == ']') { pos++; return list; }
                throw Error(t, pos, "expected ',' or ']'");
            }
        }

        private static string ReadString(string t, ref int pos)
        {
            StringBuilder sb = new StringBuilder();
            pos++;
            while (pos < t.Length)
            {
                char c = t[pos++];
                if (c == '"') return sb.ToString();
                if (c != '\\') { sb.Append(c); continue; }
                if (pos >= t.Length) break;
                char e = t[pos++];
                switch (e)
                {
                    case '"': sb.Append('"'); break;
                    case '\\': sb.Append('\\'); break;
                    case '/': sb.Append('/'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        if (pos + 4 > t.Length) throw Error(t, pos, "short \\u escape");
                        sb.Append((char)int.Parse(t.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        pos += 4;
                        break;
                    default: throw Error(t, pos - 1, "bad escape");
                }
            }
            throw Error(t, pos, "unterminated string");
        }

        private static object ReadNumber(string t, ref int pos)
        {
            int start = pos;
            bool isFloat = false;
            while (pos < t.Length)
            {
                char c = t[pos];
                if ((c >= '0' && c <= '9') || c == '-' || c == '+') pos++;
                else if (c == '.' || c == 'e' || c == 'E') { isFloat = true; pos++; }
                else break;
            }
            string s = t.Substring(start, pos - start);
            long l;
            if (!isFloat && long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) return l;
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            throw Error(t, start, "bad number");
        }

        private static bool Word(string t, ref int pos, string word)
        {
            if (string.CompareOrdinal(t, pos, word, 0, word.Length) != 0) return false;
            pos += word.Length;
            return true;
        }

        private static void SkipSpace(string t, ref int pos)
        {
            while (pos < t.Length && char.IsWhiteSpace(t[pos])) pos++;
        }

        private static FormatException Error(string t, int pos, string what)
        {
            return new FormatException("JSON: " + what + " at " + pos);
        }
    }
}

// Stand-in for the Unity engine: form fields for a WWW POST (sent as application/x-www-form-urlencoded).
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();

        public WWWForm()
        {
        }

        public void AddField(string fieldName, string value)
        {
            m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString(CultureInfo.InvariantCulture));
        }

        internal List<KeyValuePair<string, string>> fields { get { return m_fields; } }
    }
}

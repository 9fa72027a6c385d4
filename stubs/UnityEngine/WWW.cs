// Stand-in for the Unity engine: a web request run in the background.
// http(s): GET, or POST with a WWWForm's fields; file: reads the file. Coroutines yielding it wait while !isDone.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient s_client = new HttpClient();

        readonly string m_url;
        readonly Task m_task;
        byte[] m_bytes;
        string m_error;
        Texture2D m_texture;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            m_url = url;
            m_task = Task.Run(() => Fetch(url, form));
        }

        public bool isDone { get { return m_task.IsCompleted; } }

        public string error
        {
            get
            {
                // This getter and those for bytes, text and texture block until the fetch ends,
                // while Unity's WWW does not wait and expects isDone to be checked first.
                Wait();
                return m_error;
            }
        }

        public byte[] bytes
        {
            get
            {
                Wait();
                return m_bytes ?? new byte[0];
            }
        }

        public string text
        {
            get
            {
                Wait();
                return m_bytes == null ? "" : Encoding.UTF8.GetString(m_bytes);
            }
        }

        // The image's size is read from its PNG or JPEG header; pixels are not decoded.
        public Texture2D texture
        {
            get
            {
                Wait();
                if (m_texture == null && m_bytes != null && m_bytes.Length > 0)
                {
                    int w, h;
                    if (!Texture2D.ReadImageSize(m_bytes, out w, out h))
                    {
                        w = 8;
                        h = 8;
                    }
                    m_texture = new Texture2D(w, h);
                    m_texture.name = m_url;
                }
                return m_texture;
            }
        }

        public static string UnEscapeURL(string s)
        {
            return WebUtility.UrlDecode(s);
        }

        void Wait()
        {
            try
            {
                m_task.Wait();
            }
            catch (AggregateException)
            {
            }
        }

        void Fetch(string address, WWWForm form)
        {
            try
            {
                if (address.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                {
                    m_bytes = File.ReadAllBytes(FilePath(address));
                    return;
                }
                HttpResponseMessage response;
                if (form == null)
                {
                    response = s_client.GetAsync(address).Result;
                }
                else
                {
                    response = s_client.PostAsync(address, new FormUrlEncodedContent(form.fields)).Result;
                }
                using (response)
                {
                    m_bytes = response.Content.ReadAsByteArrayAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                Exception inner = e is AggregateException && e.InnerException != null ? e.InnerException : e;
                m_error = inner.Message;
                if (string.IsNullOrEmpty(m_error)) m_error = inner.GetType().Name;
            }
        }

        // "file:///a/b", "file://a/b" and "file:/a/b" all name the file /a/b (a drive letter is kept on Windows).
        static string FilePath(string address)
        {
            string path = Uri.UnescapeDataString(address.Substring(5)).TrimStart('/');
            if (path.Length > 1 && path[1] == ':') return path;
            return "/" + path;
        }
    }
}

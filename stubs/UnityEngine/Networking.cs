// Stands in for the Unity engine (UnityEngine.Networking and UnityEngine.WWW/WWWForm): web requests over real
// HTTP (System.Net.Http) and file:// URLs. A UnityWebRequest finishes on a later frame of the EngineLoop;
// a WWW is done as soon as its transfer is (code may wait on it without frames).
// For file:// a read file answers 200, a missing one is a network error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
    sealed class WebResult
    {
        public long code;
        public byte[] body = new byte[0];
        public string error;
        public bool networkError;
        public Dictionary<string, string> headers = new Dictionary<string, string>();
    }

    static class WebTransport
    {
        static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true })
        {
            Timeout = System.Threading.Timeout.InfiniteTimeSpan
        };

        internal static bool IsFile(string url, out string path)
        {
            path = null;
            if (url == null) return false;
            string u = url.StartsWith("jar:", StringComparison.OrdinalIgnoreCase) ? url.Substring(4) : url;
            if (!u.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return false;
            path = Uri.UnescapeDataString(u.Substring(5));
            while (path.StartsWith("//", StringComparison.Ordinal)) path = path.Substring(1);
            if (path.Length >= 3 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
            return true;
        }

        internal static Task<WebResult> Send(string url, string method, byte[] body, string contentType,
                                             Dictionary<string, string> headers, int timeoutSeconds, CancellationToken abort)
        {
            string path;
            if (IsFile(url, out path)) return Task.Run(() => ReadFile(path, method, body));
            return Task.Run(() => Http(url, method, body, contentType, headers, timeoutSeconds, abort));
        }

        static WebResult ReadFile(string path, string method, byte[] body)
        {
            var r = new WebResult();
            try
            {
                if (method == "PUT" && body != null) { File.WriteAllBytes(path, body); r.code = 200; return r; }
                r.body = File.ReadAllBytes(path);
                r.code = 200;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                r.networkError = true;
                r.error = "Cannot connect to destination host";
            }
            return r;
        }

        static async Task<WebResult> Http(string url, string method, byte[] body, string contentType,
                                          Dictionary<string, string> headers, int timeoutSeconds, CancellationToken abort)
        {
            var r = new WebResult();
            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(abort))
            {
                if (timeoutSeconds > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
                try
                {
                    var req = new HttpRequestMessage(new HttpMethod(method), url);
                    if (body != null)
                    {
                        req.Content = new ByteArrayContent(body);
                        if (!string.IsNullOrEmpty(contentType)) req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                    }
                    if (headers != null)
                        foreach (var kv in headers)
                            if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null)
                            {
                                req.Content.Headers.Remove(kv.Key);
                                req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                            }
                    using (HttpResponseMessage resp = await s_Client.SendAsync(req, cts.Token).ConfigureAwait(false))
                    {
                        r.code = (long)resp.StatusCode;
                        foreach (var h in resp.Headers) r.headers[h.Key] = string.Join(", ", h.Value);
                        foreach (var h in resp.Content.Headers) r.headers[h.Key] = string.Join(", ", h.Value);
                        r.body = await resp.Content.ReadAsByteArrayAsync(cts.Token).ConfigureAwait(false);
                        if (r.code >= 400) r.error = "HTTP/1.1 " + r.code + " " + resp.ReasonPhrase;
                    }
                }
                catch (OperationCanceledException)
                {
                    r.networkError = true;
                    r.error = abort.IsCancellationRequested ? "Request aborted" : "Request timeout";
                    r.code = 0;
                }
                catch (HttpRequestException e)
                {
                    r.networkError = true;
                    r.error = e.InnerException is System.Net.Sockets.SocketException && ((System.Net.Sockets.SocketException)e.InnerException).SocketErrorCode == System.Net.Sockets.SocketError.HostNotFound
                        ? "Cannot resolve destination host" : "Cannot connect to destination host";
                    r.code = 0;
                }
                catch (Exception e) when (e is UriFormatException || e is InvalidOperationException || e is ArgumentException)
                {
                    r.networkError = true;
                    r.error = "Malformed URL";
                }
            }
            return r;
        }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data;
        public bool isDone { get; internal set; }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }
        protected virtual byte[] GetData() { return m_Data; }
        protected virtual string GetText()
        {
            byte[] d = GetData();
            if (d == null) return null;
            int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(d, skip, d.Length - skip);
        }
        internal virtual void Receive(byte[] body) { m_Data = body; isDone = true; }
        public virtual void Dispose() { }
    }
    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www) { return www.downloadHandler.text; }
    }
    // Writes what arrives to a file.
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_Path;
        public bool removeFileOnAbort { get; set; }
        public DownloadHandlerFile(string path) { m_Path = path; }
        /// <summary>
        /// The append flag is ignored: Receive always writes over the file, where Unity adds to the
        /// end of the file when append is true.
        /// </summary>
        public DownloadHandlerFile(string path, bool append) { m_Path = path; }
        protected override byte[] GetData() { return null; }
        protected override string GetText() { return null; }
        internal override void Receive(byte[] body)
        {
            string dir = Path.GetDirectoryName(m_Path);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllBytes(m_Path, body);
            isDone = true;
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_Data;
        public byte[] data { get { return m_Data; } }
        public string contentType { get; set; }
        public float progress { get; internal set; }
        public virtual void Dispose() { }
    }
    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_Data = data; }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public UnityWebRequest webRequest { get; internal set; }
        internal override bool IsWorkDone() { return webRequest.m_Task == null || webRequest.m_Task.IsCompleted; }
        internal override void OnDone() { webRequest.Publish(); }
        /// <summary>
        /// Reports 0.5 for the whole transfer, where Unity's progress grows as bytes move.
        /// </summary>
        public override float progress { get { return isDone ? 1f : 0.5f; } }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET", kHttpVerbHEAD = "HEAD", kHttpVerbPOST = "POST", kHttpVerbPUT = "PUT",
            kHttpVerbCREATE = "CREATE", kHttpVerbDELETE = "DELETE";

        readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
        Dictionary<string, string> m_ResponseHeaders;
        internal Task<WebResult> m_Task;
        UnityWebRequestAsyncOperation m_Op;
        CancellationTokenSource m_Abort = new CancellationTokenSource();
        bool m_Done;

        public UnityWebRequest() { method = kHttpVerbGET; }
        public UnityWebRequest(string url) : this() { this.url = url; }
        public UnityWebRequest(Uri uri) : this() { url = uri.AbsoluteUri; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public Uri uri { get { return new Uri(url); } set { url = value.AbsoluteUri; } }
        public string method { get; set; }
        public int timeout { get; set; }
        /// <summary>
        /// Stored only: the transfer follows redirects with HttpClient's own limit, not this one.
        /// </summary>
        public int redirectLimit { get; set; } = 32;
        /// <summary>
        /// Stored only: neither this nor useHttpContinue changes how the request is sent, unlike in
        /// Unity.
        /// </summary>
        public bool chunkedTransfer { get; set; }
        public bool useHttpContinue { get; set; } = true;
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public bool isDone { get { return m_Done; } }
        public bool isModifiable { get { return m_Task == null; } }
        /// <summary>
        /// While the request runs, both progress values stay 0 instead of growing as in Unity; they
        /// are -1 before sending and 1 after Publish.
        /// </summary>
        public float downloadProgress { get { return m_Done ? 1f : (m_Task == null ? -1f : 0f); } }
        public float uploadProgress { get { return m_Done ? 1f : (m_Task == null ? -1f : 0f); } }
        public ulong downloadedBytes { get; private set; }
        public ulong uploadedBytes { get; private set; }

        public void SetRequestHeader(string name, string value) { m_Headers[name] = value; }
        public string GetRequestHeader(string name) { string v; return m_Headers.TryGetValue(name, out v) ? v : null; }
        public string GetResponseHeader(string name)
        {
            if (m_ResponseHeaders == null) return null;
            foreach (var kv in m_ResponseHeaders) if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) return kv.Value;
            return null;
        }
        public Dictionary<string, string> GetResponseHeaders() { return m_ResponseHeaders; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Op != null) return m_Op;
            byte[] body = uploadHandler != null ? uploadHandler.data : null;
            string ct = uploadHandler != null ? uploadHandler.contentType : null;
            if (m_Headers.ContainsKey("Content-Type")) ct = m_Headers["Content-Type"];
            m_Task = WebTransport.Send(url, method ?? kHttpVerbGET, body, ct, new Dictionary<string, string>(m_Headers), timeout, m_Abort.Token);
            m_Op = new UnityWebRequestAsyncOperation(this);
            return m_Op;
        }
        public AsyncOperation Send() { return SendWebRequest(); }

        // Called on the frame the operation completes.
        internal void Publish()
        {
            if (m_Done) return;
            m_Done = true;
            WebResult r = m_Task.Result;
            responseCode = r.code;
            error = r.error;
            isNetworkError = r.networkError;
            isHttpError = !r.networkError && r.code >= 400;
            m_ResponseHeaders = r.headers;
            downloadedBytes = (ulong)r.body.Length;
            uploadedBytes = uploadHandler != null && uploadHandler.data != null ? (ulong)uploadHandler.data.Length : 0;
            if (downloadHandler != null && !r.networkError) downloadHandler.Receive(r.body);
        }

        public void Abort() { m_Abort.Cancel(); }
        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
            if (disposeUploadHandlerOnDispose && uploadHandler != null) uploadHandler.Dispose();
        }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Get(Uri uri) { return Get(uri.AbsoluteUri); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }
        public static UnityWebRequest Put(string uri, byte[] bodyData)
        {
            return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData) { contentType = "application/octet-stream" });
        }
        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? "")); }
        public static UnityWebRequest Post(string uri, string postData)
        {
            // The string goes out as plain UTF-8 bytes; Unity URL-encodes postData first.
            return PostBytes(uri, Encoding.UTF8.GetBytes(postData ?? ""), "application/x-www-form-urlencoded");
        }
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest r = PostBytes(uri, formData.data, null);
            foreach (var kv in formData.headers) r.SetRequestHeader(kv.Key, kv.Value);
            return r;
        }
        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields)
        {
            var form = new WWWForm();
            if (formFields != null) foreach (var kv in formFields) form.AddField(kv.Key, kv.Value);
            return Post(uri, form);
        }
        static UnityWebRequest PostBytes(string uri, byte[] body, string contentType)
        {
            var up = new UploadHandlerRaw(body);
            if (contentType != null) up.contentType = contentType;
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), up);
        }

        /// <summary>
        /// Uri.EscapeDataString writes a space as %20, where Unity's EscapeURL writes +;
        /// UnEscapeURL below accepts both forms.
        /// </summary>
        public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }
}

namespace UnityEngine
{
    // Form fields: url-encoded, or multipart when binary data is added.
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        readonly List<KeyValuePair<string, byte[]>> m_Files = new List<KeyValuePair<string, byte[]>>();
        readonly string m_Boundary = "----form" + Guid.NewGuid().ToString("N");

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public void AddBinaryData(string fieldName, byte[] contents) { m_Files.Add(new KeyValuePair<string, byte[]>(fieldName, contents)); }
        /// <summary>
        /// The file name and MIME type are dropped: each binary part gets the field name plus .dat
        /// as its file name and application/octet-stream as its type, where Unity writes the ones
        /// given.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }

        public Dictionary<string, string> headers
        {
            get
            {
                var h = new Dictionary<string, string>();
                h["Content-Type"] = m_Files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=\"" + m_Boundary + "\"";
                return h;
            }
        }
        public byte[] data
        {
            get
            {
                if (m_Files.Count == 0)
                {
                    var sb = new StringBuilder();
                    foreach (var kv in m_Fields)
                    {
                        if (sb.Length > 0) sb.Append('&');
                        sb.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value));
                    }
                    return Encoding.UTF8.GetBytes(sb.ToString());
                }
                var ms = new MemoryStream();
                foreach (var kv in m_Fields)
                    Write(ms, "--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"\r\n\r\n" + kv.Value + "\r\n");
                foreach (var kv in m_Files)
                {
                    Write(ms, "--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"; filename=\"" + kv.Key + ".dat\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    ms.Write(kv.Value, 0, kv.Value.Length);
                    Write(ms, "\r\n");
                }
                Write(ms, "--" + m_Boundary + "--\r\n");
                return ms.ToArray();
            }
        }
        static void Write(Stream s, string text) { byte[] b = Encoding.UTF8.GetBytes(text); s.Write(b, 0, b.Length); }
    }

    // Starts its transfer at once; isDone turns true when the transfer ends (no frame needed).
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly Task<WebResult> m_Task;
        readonly CancellationTokenSource m_Abort = new CancellationTokenSource();
        Texture2D m_Texture;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            string ct = null;
            if (headers != null && headers.ContainsKey("Content-Type")) ct = headers["Content-Type"];
            else if (postData != null) ct = "application/x-www-form-urlencoded";
            m_Task = WebTransport.Send(url, postData != null ? "POST" : "GET", postData, ct, headers, 0, m_Abort.Token);
        }

        public string url { get; private set; }
        public bool isDone { get { return m_Task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>
        /// Jumps from 0 to 1 when the transfer ends; Unity's WWW reports progress in between.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public float uploadProgress { get { return isDone ? 1f : 0f; } }
        public int bytesDownloaded { get { return isDone ? m_Task.Result.body.Length : 0; } }
        public string error
        {
            get
            {
                if (!isDone) return null;
                WebResult r = m_Task.Result;
                return r.error;
            }
        }
        public byte[] bytes { get { return isDone && !m_Task.Result.networkError ? m_Task.Result.body : new byte[0]; } }
        public string text
        {
            get
            {
                byte[] d = bytes;
                int skip = d.Length >= 3 && d[0] == 0xEF && d[1] == 0xBB && d[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(d, skip, d.Length - skip);
            }
        }
        public Dictionary<string, string> responseHeaders
        {
            get { return isDone ? m_Task.Result.headers : new Dictionary<string, string>(); }
        }
        // A texture of the downloaded picture's size (read from a PNG or JPEG header, else 2x2); pixels are not decoded.
        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    int w = 2, h = 2;
                    ImageSize(bytes, ref w, ref h);
                    m_Texture = new Texture2D(w, h);
                }
                return m_Texture;
            }
        }

        // PNG: the IHDR chunk's width and height; JPEG: the first start-of-frame segment's.
        internal static void ImageSize(byte[] d, ref int w, ref int h)
        {
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
                h = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
                return;
            }
            if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) return;
            for (int i = 2; i + 9 < d.Length && d[i] == 0xFF; i += 2 + (d[i + 2] << 8 | d[i + 3]))
            {
                byte m = d[i + 1];
                if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                {
                    h = d[i + 5] << 8 | d[i + 6];
                    w = d[i + 7] << 8 | d[i + 8];
                    return;
                }
            }
        }
        public void Dispose() { if (!isDone) m_Abort.Cancel(); }

        public static string EscapeURL(string s) { return UnityWebRequest.EscapeURL(s); }
        public static string UnEscapeURL(string s) { return UnityWebRequest.UnEscapeURL(s); }
    }
}

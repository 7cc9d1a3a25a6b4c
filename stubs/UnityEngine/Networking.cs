// Unity stand-in: UnityEngine.Networking over HttpClient. SendWebRequest runs the request on a pool thread and completes the
// returned operation on the main thread in a frame after the response. UNITY_HOSTS (`name=127.0.0.1:PORT,...`) maps host names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public partial class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4 }

        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        static readonly HttpClient s_Client = new HttpClient(new SocketsHttpHandler { AllowAutoRedirect = true }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> m_ResponseHeaders;
        CancellationTokenSource m_Cancel;
        UnityWebRequestAsyncOperation m_Operation;
        volatile bool m_Aborted;

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public int timeout { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool isDone { get; private set; }
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public ulong downloadedBytes { get; private set; }
        public ulong uploadedBytes { get; private set; }

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Get(Uri uri) => Get(uri.AbsoluteUri);

        public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields) =>
            FormPost(uri, Encoding.UTF8.GetBytes(string.Join("&", formFields.Select(kv => EscapeURL(kv.Key) + "=" + EscapeURL(kv.Value ?? "")))));

        public static UnityWebRequest Post(Uri uri, Dictionary<string, string> formFields) => Post(uri.AbsoluteUri, formFields);

        static UnityWebRequest FormPost(string uri, byte[] body)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(body));
            r.uploadHandler.contentType = "application/x-www-form-urlencoded";
            return r;
        }

        public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "").Replace("%20", "+");

        public void SetRequestHeader(string name, string value) => m_RequestHeaders[name] = value;
        public Dictionary<string, string> GetResponseHeaders() => m_ResponseHeaders;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
            m_Operation = new UnityWebRequestAsyncOperation { webRequest = this };
            m_Cancel = timeout > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource();
            var token = m_Cancel.Token;
            Task.Run(() => Send(token));
            return m_Operation;
        }

        public void Abort()
        {
            if (isDone) return;
            m_Aborted = true;
            try { m_Cancel?.Cancel(); } catch (ObjectDisposedException) { }
        }

        async Task Send(CancellationToken token)
        {
            long code = 0;
            string err = null;
            Result res;
            byte[] body = null;
            Dictionary<string, string> headers = null;
            try
            {
                var msg = new HttpRequestMessage(new HttpMethod(method), MapHost(url, out var host));
                if (host != null) msg.Headers.Host = host;
                if (uploadHandler != null)
                {
                    msg.Content = new ByteArrayContent(uploadHandler.data ?? new byte[0]);
                    msg.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType ?? "application/octet-stream");
                    uploadedBytes = (ulong)(uploadHandler.data?.Length ?? 0);
                }
                // A header that HttpRequestHeaders rejects, such as Content-Type, moves to the
                // content headers only when an upload handler has set Content. On a request
                // without a body it is dropped silently, while Unity sends it.
                foreach (var h in m_RequestHeaders)
                    if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value) && msg.Content != null)
                    {
                        msg.Content.Headers.Remove(h.Key);
                        msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                using (var resp = await s_Client.SendAsync(msg, token).ConfigureAwait(false))
                {
                    code = (long)resp.StatusCode;
                    headers = resp.Headers.Concat(resp.Content.Headers).ToDictionary(h => h.Key, h => string.Join(", ", h.Value), StringComparer.OrdinalIgnoreCase);
                    body = await resp.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
                    if (code >= 400)
                    {
                        res = Result.ProtocolError;
                        err = "HTTP/1.1 " + code + " " + ReasonPhrase(resp);
                    }
                    else res = Result.Success;
                }
            }
            catch (OperationCanceledException)
            {
                res = Result.ConnectionError;
                err = m_Aborted ? "Request aborted" : "Request timeout";
            }
            catch (Exception e)
            {
                res = Result.ConnectionError;
                err = (e is HttpRequestException && e.InnerException != null ? e.InnerException : e).Message;
            }
            Player.PostToMainThread(() => Complete(res, code, err, body, headers));
        }

        void Complete(Result res, long code, string err, byte[] body, Dictionary<string, string> headers)
        {
            responseCode = code;
            m_ResponseHeaders = headers;
            if (body != null)
            {
                downloadedBytes = (ulong)body.Length;
                if (downloadHandler != null)
                {
                    try { downloadHandler.ReceiveData(body); }
                    catch (Exception e) { if (res == Result.Success) { res = Result.DataProcessingError; err = e.Message; } }
                }
            }
            result = res;
            error = err;
            isDone = true;
            m_Operation.InvokeCompletionEvent();
        }

        // Unity's wording: the standard phrase of the status code ("Not Found"), whatever the server sent.
        static string ReasonPhrase(HttpResponseMessage resp) =>
            Enum.IsDefined(typeof(System.Net.HttpStatusCode), resp.StatusCode)
                ? System.Text.RegularExpressions.Regex.Replace(resp.StatusCode.ToString(), "(?<=[a-z])(?=[A-Z])", " ")
                : resp.ReasonPhrase;

        // The stand-in hosts file: UNITY_HOSTS=`name=127.0.0.1:PORT,...`.
        static string MapHost(string url, out string hostHeader)
        {
            hostHeader = null;
            var hosts = Environment.GetEnvironmentVariable("UNITY_HOSTS");
            if (string.IsNullOrEmpty(hosts) || !Uri.TryCreate(url, UriKind.Absolute, out var u)) return url;
            foreach (var entry in hosts.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = entry.Split('=');
                if (kv.Length != 2 || !string.Equals(kv[0].Trim(), u.Host, StringComparison.OrdinalIgnoreCase)) continue;
                var target = kv[1].Trim();
                var b = new UriBuilder(u);
                int colon = target.LastIndexOf(':');
                // A target without a colon keeps the URL's own port. A port text that does not
                // parse makes int.Parse throw, and Send reports that as a ConnectionError carrying
                // the exception's message.
                if (colon > 0) { b.Host = target.Substring(0, colon); b.Port = int.Parse(target.Substring(colon + 1)); }
                else b.Host = target;
                hostHeader = u.IsDefaultPort ? u.Host : u.Host + ":" + u.Port;
                return b.Uri.AbsoluteUri;
            }
            return url;
        }

        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
            if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
            m_Cancel?.Dispose();
            m_Cancel = null;
        }
    }

    public partial class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public abstract partial class DownloadHandler : IDisposable
    {
        byte[] m_Data;
        public bool isDone { get; private set; }
        public byte[] data => GetData();
        public string text => GetText();
        protected virtual byte[] GetData() => m_Data;
        protected virtual string GetText() => m_Data == null ? null : Encoding.UTF8.GetString(m_Data);
        internal virtual void ReceiveData(byte[] body) { m_Data = body; isDone = true; }
        public virtual void Dispose() { }
    }

    public sealed partial class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed partial class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_Texture;
        public DownloadHandlerTexture() { }
        /// <summary>
        /// readable is ignored, so the texture is built the same way either way, and GetTexture's
        /// nonReadable has no effect. In Unity this flag decides whether the texture stays
        /// readable.
        /// </summary>
        public DownloadHandlerTexture(bool readable) { }
        public Texture2D texture => m_Texture;
        internal override void ReceiveData(byte[] body)
        {
            base.ReceiveData(body);
            m_Texture = new Texture2D(2, 2);
            if (!m_Texture.LoadImage(body)) throw new FormatException("Failed to decode texture");
        }
    }

    public static partial class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(Uri uri) => GetTexture(uri.AbsoluteUri, false);
        public static UnityWebRequest GetTexture(string uri, bool nonReadable) =>
            new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(!nonReadable), null);
    }

    public abstract partial class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }

    public sealed partial class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }
}

namespace UnityEngine
{
    public partial class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public Dictionary<string, string> headers => new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
        public byte[] data => Encoding.UTF8.GetBytes(string.Join("&", m_Fields.Select(kv =>
            Networking.UnityWebRequest.EscapeURL(kv.Key) + "=" + Networking.UnityWebRequest.EscapeURL(kv.Value))));
    }

    public static partial class Player
    {
        // Runs the action on the main thread at the start of the next frame.
        internal static void PostToMainThread(Action a) => s_Context.Post(_ => a(), null);
    }
}

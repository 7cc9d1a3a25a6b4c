/*
 * Wraps UnityWebRequest for POST, GET and texture downloads, run with UniTask and reported to one
 * callback. Create fixes the URL and callback. A public method starts the matching async task with
 * Forget, and each task ends in Result, which builds an HttpResult from the request's error or
 * downloaded data. After Dispose, Result sends nothing to the callback.
 */
using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;
using XLua;

[LuaCallCSharp]
public class HttpResult
{
    public Texture texture;
    public Sprite sprite;
    public string text;
    public string error;
    public HttpResultState state;

    public byte[] data;
}

public class HttpWrapper
{
    private Uri _uri;
    /// <summary>
    /// Holds fields added with AddField, sent only by the parameterless Post.
    /// </summary>
    private Dictionary<string, string> _dict = new Dictionary<string, string>();
    public Action<HttpResult> callback;
    private bool _disposed;

    /// <summary>
    /// new Uri throws UriFormatException at creation if the URL is not absolute and valid.
    /// </summary>
    public static HttpWrapper Create(string url, Action<HttpResult> callback)
    {
        return new HttpWrapper()
        {
            _uri = new Uri(url),
            callback = callback
        };
    }

    /// <summary>
    /// Each Post or Get returns at once. The result arrives later through callback.
    /// </summary>
    public void Post(Dictionary<string, string> dict)
    {
        PostInternal(dict).Forget();
    }

    public void Post(LuaTable luaTb)
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        // Copies the Lua table's string pairs into a new dictionary before the request is built.
        luaTb.ForEach<string, string>((k, v) => { dict.Add(k, v); });
        
        PostInternal(dict).Forget();
    }

    public void Post()
    {
        PostInternal(_dict).Forget();
    }

    public void Get()
    {
        GetInternal().Forget();
    }

    public void GetTexture()
    {
        GetTextureInternal().Forget();
    }

    public void AddField(string key, string value)
    {
        // Dictionary.Add throws ArgumentException if the key was already added.
        _dict.Add(key, value);
    }

    private async UniTask PostInternal(Dictionary<string, string> dict)
    {
        // The using declaration disposes the request when the method ends, after Result has read
        // its data.
        using var request = UnityWebRequest.Post(_uri, dict);
        // The handler is taken before sending and passed on, so Result can check its concrete
        // type.
        var downloadHandler = request.downloadHandler;
        try
        {
            await request.SendWebRequest();
        }
        catch (UnityWebRequestException)
        {
            // 请求失败时 await 会抛出，错误由 Result 按 req.error 返回给回调
        }
        Result(request, downloadHandler);
    }

    private async UniTask GetInternal()
    {
        using var request = UnityWebRequest.Get(_uri);
        var downloadHandler = request.downloadHandler;
        try
        {
            await request.SendWebRequest();
        }
        catch (UnityWebRequestException)
        {
            // 请求失败时 await 会抛出，错误由 Result 按 req.error 返回给回调
        }
        Result(request, downloadHandler);
    }

    private async UniTask GetTextureInternal()
    {
        try
        {
            // Unlike the two methods above, a failed send is not caught around the await. It
            // reaches the outer catch.
            using var request = UnityWebRequestTexture.GetTexture(_uri);
            var downloadHandler = request.downloadHandler;
            await request.SendWebRequest();
            Result(request, downloadHandler);
        }
        catch 
        {
            // Every exception in the try reports "resource not found" to the callback and is then
            // rethrown to the Forget handler. This path does not check _disposed.
            HttpResult httpResult = new HttpResult();
            httpResult.error = "资源不存在";
            httpResult.state = HttpResultState.Error;
            callback?.Invoke(httpResult);
            throw;
        }
    }

    private void Result(UnityWebRequest req, DownloadHandler downloadHandler)
    {
        // After Dispose, results are dropped but requests already sent still run to the end.
        if (_disposed) return;
        var result = new HttpResult();
        // A non-empty req.error decides failure. Otherwise text and raw bytes are both filled.
        if (!string.IsNullOrEmpty(req.error))
        {
            result.state = HttpResultState.Error;
            result.error = req.error;
        }
        else
        {
            result.state = HttpResultState.Finished;
            result.text = downloadHandler.text;
            result.data = downloadHandler.data;
            if (downloadHandler is DownloadHandlerTexture downloadHandlerTexture)
            {
                // The sprite covers the whole texture with a centred pivot. For example, a 256×128
                // texture gives rect (0,0,256,128) and pivot (0.5,0.5).
                var rect = new Rect(
                    Vector2.zero,
                    new Vector2(downloadHandlerTexture.texture.width, downloadHandlerTexture.texture.height)
                );
                result.sprite = Sprite.Create(downloadHandlerTexture.texture, rect, Vector2.one / 2f);
                result.texture = downloadHandlerTexture.texture;
            }
        }

        callback?.Invoke(result);
    }

    /// <summary>
    /// Only sets the flag. Nothing is cancelled or released.
    /// </summary>
    public void Dispose()
    {
        _disposed = true;
    }
}

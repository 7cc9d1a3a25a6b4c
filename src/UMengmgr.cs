/*
 * Forwards init and event-log calls to methods on the current Android activity and does nothing on
 * other platforms.
 */
using UnityEngine;

//Android调用
public class UMengmgr : AndroidClass
{
	static bool _isInit = false;
	public static void PreInit()
	{
		if (_isInit)
		{
			return;
		}
		if (Application.platform == RuntimePlatform.Android)
		{
			_isInit = true;
			CurrentActivity.Call("UMInit");
		}
	}
	
	/// <param name="id" >日志事件ID </param>
	/// <param name="value">返回的数据 </param>
	public static void Log(string id, string value="")
	{
		if (Application.platform != RuntimePlatform.Android)
		{
			return;
		}
		try
		{
			if (string.IsNullOrEmpty(value))
			{
				// A null or empty value is sent as the text "null". Any failure is logged and then
				// rethrown.
				value = "null";
			}
			CurrentActivity.Call("UMLog", new object[] { id, value });
		}
		catch (System.Exception e)
		{
			Debug.LogError("报错:" + e.Message);
			throw;
		}

	}
}

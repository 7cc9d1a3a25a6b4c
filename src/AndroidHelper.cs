/*
 * Reads device facts on Android through Java methods on the cached activity and falls back to
 * Unity's SystemInfo elsewhere. GetIMEI and IsPhone both depend on AndroidClass.CurrentActivity,
 * so on Android they go through that one cached activity object.
 */
using UnityEngine;

public static class AndroidHelper
{

    public static string GetIMEI()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            string IMEI = AndroidClass.CurrentActivity.Call<string>("getDevicesId");
            Debug.Log("SDK获取getDevicesId结果：！" + IMEI);
            // A null or empty answer from Java falls back to SystemInfo.deviceUniqueIdentifier, so
            // callers always get Unity's identifier instead of an empty string.
            if (string.IsNullOrEmpty(IMEI))
            {
                IMEI = SystemInfo.deviceUniqueIdentifier;
            }
            return IMEI;
        }
        else
        {
            return UnityEngine.SystemInfo.deviceUniqueIdentifier;
        }

    }

    /// <summary>
    /// 是否是手机设备，如果没有蓝牙就认为是手机
    /// </summary>
    /// <returns></returns>
    public static bool IsPhone()
    {
        // Off Android the method returns true without asking Java.
        if (Application.platform != RuntimePlatform.Android)
            return true;
        // CallStatic calls static Java methods on the activity's class. All four are called before
        // the result is combined, so each one runs on every call.
        bool notHasBlueAdapter = AndroidClass.CurrentActivity.CallStatic<bool>("notHasBlueTooth");
        bool isFeatures = AndroidClass.CurrentActivity.CallStatic<bool>("isFeatures");
        bool isReal = AndroidClass.CurrentActivity.CallStatic<bool>("checkIsNotRealPhone");
        bool isRooted = AndroidClass.CurrentActivity.CallStatic<bool>("CheckDevicRooted");
        Debug.Log(" ==========  checkDevicRooted ===>>>>  " + isRooted.ToString());
        // Any single true answer makes the result true. For example, a device with Bluetooth but a
        // true rooted check still returns true.
        if (notHasBlueAdapter || isReal || isFeatures || isRooted)
            return true;
        return false;
    }

}

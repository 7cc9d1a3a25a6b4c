/*
 * Receives the result of a store purchase and forwards it to a delegate that other code, including
 * Lua, can set. It also holds the static strings _deviceUUID and _IDFA.
 */
using UnityEngine;
using XLua;

namespace object_c
{
    [LuaCallCSharp]
    public class ObjectCCallback
    {
        public static string _deviceUUID = null;
        public static string _IDFA = null;

        public delegate void PayCallBack(string productIdentifier, string transactionIdentifier, string userId,
            string receipt);

        public PayCallBack _payCallBack = null;
        
        public void BuyItem_AppStore_Callback(string productIdentifier, string transactionIdentifier, string userId,
            string receipt)
        {
            // The log leaves out the receipt, and when no _payCallBack is set the call only logs.
            Debug.Log(
                $"productIdentifier : {productIdentifier}; transactionIdentifier : {transactionIdentifier}; userId : {userId};");


            if (null != _payCallBack)
            {
                _payCallBack(productIdentifier, transactionIdentifier, userId, receipt);
            }
        }
    }
}

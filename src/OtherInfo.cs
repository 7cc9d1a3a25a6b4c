/*
 * Holds the fields that GameStart parses from OtherInfo.json with JsonUtility.
 */
using UnityEngine;
public class OtherInfo
{
    public bool UseWebAsService;
    public string ServiceUrl;
    
    public string QQ;
}

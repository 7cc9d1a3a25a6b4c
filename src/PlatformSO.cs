/*
 * ScriptableObject asset holding one SDKConfig reference, created through the editor asset menu.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "aa", menuName = "bb")]
public class PlatformSO : ScriptableObject
{
    public SDKConfig current; 
}

using UnityEngine;

public class ClientDefine
{
	public const string LOCAL_PROGRAM_VERSION = "1.0.0"; // 本地程序版本号,注意：由于SDK对版本号是字符串类型，所以一定要手动给定
	public const string LOCAL_SOURCE_VERSION = "1001";   // 本地资源版本号,注意：由于SDK对版本号是字符串类型，所以一定要手动给定

	/// <summary>
	/// 完整版本号
	/// </summary>
	public static string FULLVERSION;

	/// <summary>
	/// 游戏程序版本
	/// </summary>
	public static int ProgramVersion = 1;

	/// <summary>
	/// 游戏上线标签，每次新版本迭代升级该version
	/// </summary>
	public static int MajorVersion = 1;

	/// <summary>
	/// 游戏更新版本，每次更新脚本，请求，配置等升级该version
	/// </summary>
	public static int MinorVersion = 1;

	/// <summary>
	/// With the defaults this gives "1.1.1". FULLVERSION is a separate field and is not set from
	/// this property.
	/// </summary>
	public static string FullVersion => $"{ProgramVersion}.{MajorVersion}.{MinorVersion}";
}

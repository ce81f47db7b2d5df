/// <summary>
/// Message codes, one per request or response class, which copies its value into its static ccode.
/// </summary>
public class CCode
{
	public static short GetUIResPathReq = 1;
	public static short GetUIResPathResp = 2;
	public static short ServerCloseReq = 3;
	public static short UnityNoticeFormRefreshReq = 5;
	public static short FormNoticeUnityLoadReq = 6;
	public static short SyncReq = 7;
	public static short SyncResp = 8;
}

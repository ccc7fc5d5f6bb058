// Stand-ins for the publisher's platform SDKs (TalkingData analytics/ads, channel SDK) and the Unity project's
// platform helpers (Assets.Scripts.data): nothing is sent or shown here.
public static class TalkingDataGA
{
    // The SDK's own quit confirmation; without an SDK there is none to show.
    public static void DoSDKCallQuit() { }
    public static void DoCallAD(string place) { }
}

public static class ThirdPartyPlatform
{
    // No publisher channel: an empty channel id.
    public static string ChannelId = string.Empty;
}

namespace Assets.Scripts.data
{
    public static class MonkeyForBanhao
    {
        public static bool IsCreateRecordStoreOK;
    }

    public static class MonkeyData
    {
        // Copy of the save on Android external storage; there is none here.
        public static void SaveDataToAndroidExternDir(byte[] data) { }
    }
}

using UnityEngine;

public static class CommonScript {
    public static string deviceID;

    /// <summary>
    /// Keeps the device id that the engine reports.
    /// </summary>
    public static void SetDeviceID() {
        deviceID = SystemInfo.deviceUniqueIdentifier;
    }
}

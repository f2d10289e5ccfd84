namespace AlriTo.Core.Utils
{
    public static class Helper
    {
        /// <summary>
        /// The device UID the bank knows this installation by: the device id the bank gave it,
        /// bound to this device's own unique id.
        /// </summary>
        public static string GetDeviceUID(string deviceId) => deviceId + ":" + Environment.DeviceInfo.GetDeviceInfo().UniqueID;
    }
}

namespace QUAMEDEX.Common
{
    /// <summary>
    /// The state of a transfer, shared by the Transfer window and the device communication
    /// </summary>
    public static class cGlobalVariables
    {
        /// <summary>
        /// Serial number of the selected DMX unit, most significant byte first
        /// </summary>
        public static byte[] bytSrlNo = new byte[4];

        /// <summary>
        /// Flash address of the block being transferred, most significant byte first
        /// </summary>
        public static byte[] bytSrcAddr = new byte[4];

        /// <summary>
        /// The values read from the unit: 12 blocks of 64 bytes, 3 for each of the 256 zones
        /// </summary>
        public static string[] strDevicesRGB = new string[768];

        /// <summary>
        /// Next free index of strDevicesRGB
        /// </summary>
        public static int intArrayCnt;

        /// <summary>
        /// Row and column of the zone value to be written next
        /// </summary>
        public static int intTrnsRowcnt;
        public static int intTrnsClmCnt;
    }
}

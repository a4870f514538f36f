using System;

namespace WallParse
{
    /// <summary>
    /// IPv4 address arithmetic on 32-bit numbers, first octet most significant.
    /// </summary>
    public static class IPCalc
    {
        /// <summary>
        /// 10.1.2.3 gives 0x0A010203. Text that is no dotted IPv4 address gives 0.
        /// </summary>
        public static UInt32 getIntFromIP(string strIP)
        {
            if (strIP == null)
                return 0;

            string[] octets = strIP.Split('.');
            if (octets.Length != 4)
                return 0;

            UInt32 ip = 0;
            for (int i = 0; i < octets.Length; i++)
            {
                byte octet;
                if (!byte.TryParse(octets[i], out octet))
                    return 0;
                ip = (ip << 8) | octet;
            }
            return ip;
        }

        public static UInt32 getFirstInt(string strIP, string strMask)
        {
            return getIntFromIP(strIP) & getIntFromIP(strMask);
        }

        public static UInt32 getLastInt(UInt32 mask, UInt32 first)
        {
            return first | ~mask;
        }
    }
}

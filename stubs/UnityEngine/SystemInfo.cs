// Stand-in for the Unity engine: facts about the device. A desktop without a gyroscope.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static bool supportsGyroscope { get { return false; } }

        // Stable for this machine: a hash of its name.
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }
}

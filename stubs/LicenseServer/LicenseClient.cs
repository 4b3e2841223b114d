// Stand-in for the licence server that DataBurner asks to accept a licence key, or to confirm one
// that it holds. The server cannot be reached from here, so this stand-in refuses every key.
using System;

namespace LicenseServer
{
    public static class LicenseClient
    {
        /// <summary>
        /// True when the server accepts the key; it then tells when the licence and its update
        /// period end.
        /// </summary>
        public static bool CheckKey(string key, out DateTime licenseEnd, out DateTime updatesEnd)
        {
            licenseEnd = DateTime.MinValue;
            updatesEnd = DateTime.MinValue;
            return false;
        }
    }
}

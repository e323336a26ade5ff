// Stand-in for the Windows API Code Pack's window property call
// (Microsoft.WindowsAPICodePack.Shell.PropertySystem); the package is not served here. It keeps
// each window's property values instead of handing them to the Windows shell.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public struct PropertyKey
    {
        public PropertyKey(string formatId, int propertyId)
        {
            FormatId = new Guid(formatId);
            PropertyId = propertyId;
        }

        public Guid FormatId { get; }
        public int PropertyId { get; }
    }

    public static class WindowProperties
    {
        private static readonly Dictionary<KeyValuePair<IntPtr, PropertyKey>, string> values =
            new Dictionary<KeyValuePair<IntPtr, PropertyKey>, string>();

        public static void SetWindowProperty(IntPtr windowHandle, PropertyKey propKey, string value)
        {
            values[new KeyValuePair<IntPtr, PropertyKey>(windowHandle, propKey)] = value;
        }
    }
}

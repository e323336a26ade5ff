using System.Collections.Generic;
using Microsoft.Win32;

namespace RALVINIXGuardian
{
    /// <summary>
    /// The current user's Windows proxy, taken from the card's kProxy field ("host:port").
    /// </summary>
    public class ProxyController
    {
        private const string internetAyarlari = "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings";

        public void StartProxy(Dictionary<string, string> paramList)
        {
            if (!paramList.ContainsKey("kProxy") || paramList["kProxy"] == "")
            {
                Stop();
                return;
            }
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(internetAyarlari))
            {
                anahtar.SetValue("ProxyServer", paramList["kProxy"]);
                anahtar.SetValue("ProxyEnable", 1, RegistryValueKind.DWord);
            }
        }

        public void Stop()
        {
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(internetAyarlari))
            {
                anahtar.SetValue("ProxyEnable", 0, RegistryValueKind.DWord);
            }
        }
    }
}

/*
 * Picks the resource manager that GetString uses, with a Chinese satellite assembly for zh-CN and
 * the default resources otherwise.
 */
using System;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Reflection;
using EZPrinterCE.Properties;


namespace EZPrinterCE
{
    public static class brasatecResources
    {
        static ResourceManager Manager;

        /// <summary>
        /// Must run before GetString, which uses Manager without a null check.
        /// </summary>
        public static void setManager()
        {
            Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            if (CultureInfo.CurrentCulture.Name == "zh-CN")
            {
                myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                Assembly satelliteAssembly = myAssembly.GetSatelliteAssembly(System.Globalization.CultureInfo.CurrentCulture);
                string resourceName = satelliteAssembly.GetManifestResourceNames()[0];
                // The first manifest name is turned into a base name by removing every
                // ".resources" (case-sensitive), so "X.Y.resources" becomes "X.Y".
                resourceName = resourceName.Replace(".resources", "");
                Manager = new ResourceManager(resourceName, satelliteAssembly);
            }
            else
            {
                Manager = Resources.ResourceManager;
            }
        }

        /// <summary>
        /// Keys missing from the selected manager are looked up again in the default resources. The
        /// result is null only if both lack the key.
        /// </summary>
        public static string GetString(string key)
        {
            string s = Manager.GetString(key);

            if (s == null)
            {
                s = Resources.ResourceManager.GetString(key);
            }
            return s;
        }
    }
}

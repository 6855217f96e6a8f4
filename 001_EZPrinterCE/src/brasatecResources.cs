/*
 * Chooses the resource manager used for UI strings and looks strings up with a fallback to the
 * default resources. setManager must run before GetString, since Manager is null until then.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace EZPrinterCE {
  
  public static class brasatecResources {

    private static System.Resources.ResourceManager Manager;

    static public void setManager() { // must be set at start of program
      Assembly thisExe;
      thisExe = System.Reflection.Assembly.GetExecutingAssembly();

      if (CultureInfo.CurrentCulture.Name == "zh-CN") {
        thisExe = System.Reflection.Assembly.GetExecutingAssembly();
        Assembly satelliteAssembly = thisExe.GetSatelliteAssembly(CultureInfo.CurrentCulture);

        // The first manifest resource name without its .resources suffix is the base name that
        // ResourceManager needs; for example, Foo.Bar.resources becomes Foo.Bar.
        string ResourceName = satelliteAssembly.GetManifestResourceNames()[0];

        ResourceName = ResourceName.Replace(".resources", "");
        Manager = new ResourceManager(ResourceName, satelliteAssembly);
      }
      else {  // English is the default language
        Manager = Properties.Resources.ResourceManager;
      }
    }
    
    static public string GetString(string key) {
      string returnString = Manager.GetString(key);
      // Keys missing from the selected manager fall back to the default resources; null is
      // returned if neither has the key.
      if (returnString == null) {
        returnString = Properties.Resources.ResourceManager.GetString(key);
      }
      return returnString;
    }
  }
}

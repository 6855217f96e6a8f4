/*
 * Reads the ModelType value from a LocalMachine registry subkey to set the static flag, using
 * "Click It" when the key or the value is missing.
 */
using Microsoft.Win32;

namespace EZPrinterCE {
  public static class Manufacturer {
    private static string DRIVER_REGISTRY_REGISTER_SUBKEY = @"SOFTWARE\Zalbefen\BRASATEC\Register";

    public static bool isZalbefen = true;
    public static void setFromRegistry() {
      isZalbefen = false;
      string modelType = "Click It";
      RegistryKey regKey = Registry.LocalMachine.OpenSubKey(DRIVER_REGISTRY_REGISTER_SUBKEY, true);
      if (regKey != null) {
        if (regKey.GetValue("ModelType") != null) {
          // The as cast leaves modelType null when the stored value is not a string.
          modelType = regKey.GetValue("ModelType") as string;
        }
        regKey.Close();
      }

      if (modelType != "_SYSS_CrownWorx"
       && modelType != "_SYSS_FrameWorx"
       && modelType != "Click It"
       && modelType != "CrownWorx"
       && modelType != "FrameWorx") 
          {
          isZalbefen = true;
          }
        isZalbefen = true;

    }

    public static void updateRegistry(MachineKind_t machineKind) {
    }
  }
}

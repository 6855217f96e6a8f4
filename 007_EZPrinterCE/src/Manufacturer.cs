/*
 * Keeps a static manufacturer flag and reads and writes a model type string under a per-user
 * registry subkey. Program.Main calls setFromRegistry at startup. updateRegistry stores a
 * MachineKind_t value under the same "ModelType" name.
 */
using Microsoft.Win32;


namespace EZPrinterCE
{
    public static class Manufacturer
    {
        private static string DRIVER_REGISTRY_REGISTER_SUBKEY = "SOFTWARE\\Zalbefen\\BRASATEC\\Register";

        public static bool isZalbefen = true;   //  Zalbefen or another make
        /// <summary>
        /// Reads "ModelType", defaulting to "Click It" when the key or the value is absent. The
        /// flag is set true at the end no matter which model is read.
        /// </summary>
        public static void setFromRegistry()
        {
            isZalbefen = false;
            string modelType = "Click It";
            RegistryKey key = Registry.CurrentUser.OpenSubKey(DRIVER_REGISTRY_REGISTER_SUBKEY, true);
            if (key != null)
            {
                if (key.GetValue("ModelType") != null)
                {
                    modelType = key.GetValue("ModelType") as string;
                    key.Close();
                }
            }
            if (modelType != "_SYSS_CrownWorx" && modelType != "_SYSS_FrameWorx" && modelType != "Click It" &&
                modelType != "CrownWorx" && modelType != "FrameWorx")
                isZalbefen = true;        //  SOS_PagerWorx





            isZalbefen = true;            //  When it's a Click It, the Delay property panel does not work, getting the ack back.

        }

        /// <summary>
        /// CreateSubKey opens the subkey, creating it if it does not exist, so the write works on a
        /// first run.
        /// </summary>
        public static void updateRegistry(MachineKind_t machineKind)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(DRIVER_REGISTRY_REGISTER_SUBKEY, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (key != null)
            {
                key.SetValue("ModelType", machineKind);
                key.Close();
            }
        }
    }
}

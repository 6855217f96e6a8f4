namespace EZPrinterCE.Properties {
    // The rest of Resources (Resources.Designer.cs): the names only this copy had.
    public partial class Resources {

        public static global::System.Drawing.Bitmap brisavia_Camera_Fault_158X96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Camera_Fault_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Camera_FaultedCallService_158X96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Camera_FaultedCallService_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_ClearJobJewelry_iconClickable_UC_EnabledImage {
            get {
                object obj = ResourceManager.GetObject("brisavia_ClearJobJewelry_iconClickable_UC_EnabledImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Cutter_FailCallService_158x96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Cutter_FailCallService_158x96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_FinishJob_iconClickable_UC_EnabledImage {
            get {
                object obj = ResourceManager.GetObject("brisavia_FinishJob_iconClickable_UC_EnabledImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_FoamPlate_Flag_Logo_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_FoamPlate_Flag_Logo_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_FoamPlate_InstallNewPlate_158X96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_FoamPlate_InstallNewPlate_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_FoamPlate_New_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_FoamPlate_New_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_FoamPlate_ThinOrderNew_158X96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_FoamPlate_ThinOrderNew_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Intro1_pictureBox_Image {
            get {
                object obj = ResourceManager.GetObject("brisavia_Intro1_pictureBox_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Intro2_pictureBox_Image {
            get {
                object obj = ResourceManager.GetObject("brisavia_Intro2_pictureBox_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_CompleteLogo_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Job_CompleteLogo_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_Delayed_48X48
        {
            get 
            {
                object obj = ResourceManager.GetObject("brisavia_Job_Delayed_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_DelayedWarmChamber_158x96
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_DelayedWarmChamber_158x96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_Download1_logo_48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_Download1_logo_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_Download2_Logo_48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_Download2_Logo_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_DownloadFailLogo_158X96
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_DownloadFailLogo_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_DownloadFile_158X96
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_DownloadFile_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_IntegrityCheck1_Logo_48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_IntegrityCheck1_Logo_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_IntegrityCheck2_Logo_48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_IntegrityCheck2_Logo_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_IntegrityCheck3_Logo_48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_IntegrityCheck3_Logo_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_IntegrityFailReload_158X96
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_IntegrityFailReload_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_Terminate_48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_Terminate_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Job_VerifyFail_Logo3ZWorks_158X96
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Job_VerifyFail_Logo3ZWorks_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_JobChecking_48x48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_JobChecking_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_JobChecking2_48x48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_JobChecking2_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_JobCheckingLast_48x48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_JobCheckingLast_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_JobDelayed_48x48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_JobDelayed_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_JobLoading_48x48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_JobLoading_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_JobLoadingLast_48x48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_JobLoadingLast_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_JobOK_48x48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_JobOK_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Logo_158X96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Logo_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Logo1_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Logo1_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Logo2_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Logo2_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Logo3_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Logo3_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Logo4_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Logo4_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Logo5_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Logo5_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Logo6_48X48 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Logo6_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_MDS_StatusFailCallService_158X96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_MDS_StatusFailCallService_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_pictureBox1_Image {
            get {
                object obj = ResourceManager.GetObject("brisavia_pictureBox1_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Printhead_Blue_CallForService_158x96
        {
            get {
                object obj = ResourceManager.GetObject("brisavia_Printhead_Blue_CallForService_158x96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Printhead_Red_CallForService_158x96
        {
            get
            {
                object obj = ResourceManager.GetObject("brisavia_Printhead_Red_CallForService_158x96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_ZalbefenName_pictureBox_Image {
            get {
                object obj = ResourceManager.GetObject("brisavia_ZalbefenName_pictureBox_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_MelraviaLogo_pictureBox_Image {
            get {
                object obj = ResourceManager.GetObject("brisavia_MelraviaLogo_pictureBox_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_SSIicon_19X16 {
            get {
                object obj = ResourceManager.GetObject("brisavia_SSIicon_19X16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_SSIicon_67X56 {
            get {
                object obj = ResourceManager.GetObject("brisavia_SSIicon_67X56", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_BRASATECLogo_iconClickable_UC_EnabledImage {
            get {
                object obj = ResourceManager.GetObject("brisavia_BRASATECLogo_iconClickable_UC_EnabledImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_SSIlogo_pictureBox_Image {
            get {
                object obj = ResourceManager.GetObject("brisavia_SSIlogo_pictureBox_Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap brisavia_Table_CallService_158x96 {
            get {
                object obj = ResourceManager.GetObject("brisavia_Table_CallService_158x96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap tooth_JobComplete_48X48
        {
            get
            {
                object obj = ResourceManager.GetObject("tooth_JobComplete_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Tooth_JobDownloadFailed_158X96
        {
            get
            {
                object obj = ResourceManager.GetObject("Tooth_JobDownloadFailed_158X96", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Tooth_Jobrun1_48X48 {
            get {
                object obj = ResourceManager.GetObject("Tooth_Jobrun1_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Tooth_Jobrun2_48X48 {
            get {
                object obj = ResourceManager.GetObject("Tooth_Jobrun2_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Tooth_Jobrun3_48X48 {
            get {
                object obj = ResourceManager.GetObject("Tooth_Jobrun3_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Tooth_Jobrun4_48X48 {
            get {
                object obj = ResourceManager.GetObject("Tooth_Jobrun4_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap Tooth_Jobrun5_48X48 {
            get {
                object obj = ResourceManager.GetObject("Tooth_Jobrun5_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap tooth_JobTerminate_48X48 {
            get {
                object obj = ResourceManager.GetObject("tooth_JobTerminate_48X48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothChecking_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothChecking_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothChecking2_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothChecking2_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothCheckingLast_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothCheckingLast_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothDelayed_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothDelayed_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothFailed_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothFailed_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothGray_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothGray_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothLoading_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothLoading_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothLoadingLast_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothLoadingLast_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap ToothOK_48x48 {
            get {
                object obj = ResourceManager.GetObject("ToothOK_48x48", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

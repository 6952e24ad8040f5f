using System;
using System.Collections.Generic;
using System.Text;

namespace Torlatix.LicenseServer.Setup.UI {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Torlatix.LicenseServer.Setup.UI.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string GetString(string strId) {
            StringBuilder rawString = new StringBuilder(ResourceManager.GetString(strId, resourceCulture));
            foreach(string formatString in GetFormattedParams(rawString.ToString()))
            {
                string value = ResourceManager.GetString(formatString, resourceCulture);
                if(value!=null) rawString.Replace("{" + formatString + "}",value);
            }
            return rawString.ToString();
        }
        private static List<string> GetFormattedParams(string str)
        {
            List<string> result = new List<string>();
            int beginPos=0, endPos=0;
            do
            {
                beginPos = str.IndexOf('{', endPos);
                endPos = beginPos >=0 ? str.IndexOf('}',beginPos) : -1;
                if (beginPos < 0 || endPos < 0) break;
                string newStr = str.Substring(beginPos + 1, endPos - beginPos - 1);
                int tmp;
                if(!Int32.TryParse(newStr, out tmp))
                    if(!result.Contains(newStr)) result.Add(newStr);
            }while(endPos>0);
            return result;
        }

        public static string Another_Product_Version_Installed {
            get {
                return ResourceManager.GetString("Another_Product_Version_Installed", resourceCulture);
            }
        }
        
        public static string Apply_Acquire {
            get {
                return ResourceManager.GetString("Apply_Acquire", resourceCulture);
            }
        }
        
        public static string Apply_Acquire_Error {
            get {
                return ResourceManager.GetString("Apply_Acquire_Error", resourceCulture);
            }
        }
        
        public static string Apply_Begin {
            get {
                return ResourceManager.GetString("Apply_Begin", resourceCulture);
            }
        }
        
        public static string Apply_Cancel {
            get {
                return ResourceManager.GetString("Apply_Cancel", resourceCulture);
            }
        }
        
        public static string Apply_Complete {
            get {
                return ResourceManager.GetString("Apply_Complete", resourceCulture);
            }
        }
        
        public static string Apply_Error {
            get {
                return ResourceManager.GetString("Apply_Error", resourceCulture);
            }
        }
        
        public static string Apply_Error_Package {
            get {
                return ResourceManager.GetString("Apply_Error_Package", resourceCulture);
            }
        }
        
        public static string Apply_Package_Install {
            get {
                return ResourceManager.GetString("Apply_Package_Install", resourceCulture);
            }
        }
        
        public static string Apply_Package_Uninstall {
            get {
                return ResourceManager.GetString("Apply_Package_Uninstall", resourceCulture);
            }
        }
        
        public static string Apply_Page_Install_Title_0 {
            get {
                return ResourceManager.GetString("Apply_Page_Install_Title_0", resourceCulture);
            }
        }
        
        public static string Apply_Page_Install_Title_1 {
            get {
                return ResourceManager.GetString("Apply_Page_Install_Title_1", resourceCulture);
            }
        }
        
        public static string Apply_Page_Uninstall_Title_0 {
            get {
                return ResourceManager.GetString("Apply_Page_Uninstall_Title_0", resourceCulture);
            }
        }
        
        public static string Apply_Page_Uninstall_Title_1 {
            get {
                return ResourceManager.GetString("Apply_Page_Uninstall_Title_1", resourceCulture);
            }
        }
        
        public static string Apply_Verify {
            get {
                return ResourceManager.GetString("Apply_Verify", resourceCulture);
            }
        }
        
        public static string Change_Property {
            get {
                return ResourceManager.GetString("Change_Property", resourceCulture);
            }
        }
        
        public static string Common_AdminGuide_Open {
            get {
                return ResourceManager.GetString("Common_AdminGuide_Open", resourceCulture);
            }
        }
        
        public static string Common_Button_Back {
            get {
                return ResourceManager.GetString("Common_Button_Back", resourceCulture);
            }
        }
        
        public static string Common_Button_Cancel {
            get {
                return ResourceManager.GetString("Common_Button_Cancel", resourceCulture);
            }
        }
        
        public static string Common_Button_Close {
            get {
                return ResourceManager.GetString("Common_Button_Close", resourceCulture);
            }
        }
        
        public static string Common_Button_Finish {
            get {
                return ResourceManager.GetString("Common_Button_Finish", resourceCulture);
            }
        }
        
        public static string Common_Button_Install {
            get {
                return ResourceManager.GetString("Common_Button_Install", resourceCulture);
            }
        }
        
        public static string Common_Button_Next {
            get {
                return ResourceManager.GetString("Common_Button_Next", resourceCulture);
            }
        }
        
        public static string Common_Button_OK {
            get {
                return ResourceManager.GetString("Common_Button_OK", resourceCulture);
            }
        }
        
        public static string Common_Button_Repair {
            get {
                return ResourceManager.GetString("Common_Button_Repair", resourceCulture);
            }
        }
        
        public static string Common_Button_Uninstall {
            get {
                return ResourceManager.GetString("Common_Button_Uninstall", resourceCulture);
            }
        }
        
        public static string Common_CancelConfirm_Description {
            get {
                return ResourceManager.GetString("Common_CancelConfirm_Description", resourceCulture);
            }
        }
        
        public static string Common_CancelConfirm_Title {
            get {
                return ResourceManager.GetString("Common_CancelConfirm_Title", resourceCulture);
            }
        }
        
        public static string Common_Hint_Acquiring {
            get {
                return ResourceManager.GetString("Common_Hint_Acquiring", resourceCulture);
            }
        }
        
        public static string Common_Hint_Installing_Package {
            get {
                return ResourceManager.GetString("Common_Hint_Installing_Package", resourceCulture);
            }
        }
        
        public static string Common_Hint_Installtion_Complete {
            get {
                return ResourceManager.GetString("Common_Hint_Installtion_Complete", resourceCulture);
            }
        }
        
        public static string Common_Hint_Starting {
            get {
                return ResourceManager.GetString("Common_Hint_Starting", resourceCulture);
            }
        }
        
        public static string Common_Hint_Status {
            get {
                return ResourceManager.GetString("Common_Hint_Status", resourceCulture);
            }
        }
        
        public static string Common_Hint_Verifying {
            get {
                return ResourceManager.GetString("Common_Hint_Verifying", resourceCulture);
            }
        }
        
        public static string Common_Hint_Waiting {
            get {
                return ResourceManager.GetString("Common_Hint_Waiting", resourceCulture);
            }
        }
        
        public static string Common_Language_DE {
            get {
                return ResourceManager.GetString("Common_Language_DE", resourceCulture);
            }
        }
        
        public static string Common_Language_EN {
            get {
                return ResourceManager.GetString("Common_Language_EN", resourceCulture);
            }
        }
        
        public static string Common_Language_FR {
            get {
                return ResourceManager.GetString("Common_Language_FR", resourceCulture);
            }
        }
        
        public static string Common_Language_Group {
            get {
                return ResourceManager.GetString("Common_Language_Group", resourceCulture);
            }
        }
        
        public static string Common_Language_RU {
            get {
                return ResourceManager.GetString("Common_Language_RU", resourceCulture);
            }
        }
        
        public static string Detect_Begin {
            get {
                return ResourceManager.GetString("Detect_Begin", resourceCulture);
            }
        }
        
        public static string Detect_Complete {
            get {
                return ResourceManager.GetString("Detect_Complete", resourceCulture);
            }
        }
        
        public static string Detect_Error {
            get {
                return ResourceManager.GetString("Detect_Error", resourceCulture);
            }
        }
        
        public static string Detect_Location {
            get {
                return ResourceManager.GetString("Detect_Location", resourceCulture);
            }
        }
        
        public static string Detect_Nothing_Install {
            get {
                return ResourceManager.GetString("Detect_Nothing_Install", resourceCulture);
            }
        }
        
        public static string Detect_Package_Begin {
            get {
                return ResourceManager.GetString("Detect_Package_Begin", resourceCulture);
            }
        }
        
        public static string Detect_Package_Complete {
            get {
                return ResourceManager.GetString("Detect_Package_Complete", resourceCulture);
            }
        }
        
        public static string Detect_Package_Feature {
            get {
                return ResourceManager.GetString("Detect_Package_Feature", resourceCulture);
            }
        }
        
        public static string Detect_Page_Title_0 {
            get {
                return ResourceManager.GetString("Detect_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Detect_Page_Title_1 {
            get {
                return ResourceManager.GetString("Detect_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Detect_Related_Bundle {
            get {
                return ResourceManager.GetString("Detect_Related_Bundle", resourceCulture);
            }
        }
        
        public static string Detect_Related_Package {
            get {
                return ResourceManager.GetString("Detect_Related_Package", resourceCulture);
            }
        }
        
        public static string Detect_Update {
            get {
                return ResourceManager.GetString("Detect_Update", resourceCulture);
            }
        }
        
        public static string Detect_Version {
            get {
                return ResourceManager.GetString("Detect_Version", resourceCulture);
            }
        }
        
        public static string Disallow_Downgrade_Text {
            get {
                return ResourceManager.GetString("Disallow_Downgrade_Text", resourceCulture);
            }
        }
        
        public static string Error_Page_Description {
            get {
                return ResourceManager.GetString("Error_Page_Description", resourceCulture);
            }
        }
        
        public static string Error_Page_Title_0 {
            get {
                return ResourceManager.GetString("Error_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Error_Page_Title_1 {
            get {
                return ResourceManager.GetString("Error_Page_Title_1", resourceCulture);
            }
        }

        public static string Error_Page_OpenLog_Left
        {
            get
            {
                return GetString("Error_Page_OpenLog_Left");
            }
        }

        public static string Error_Page_OpenLog_Text
        {
            get
            {
                return GetString("Error_Page_OpenLog_Text");
            }
        }

        public static string Error_Page_OpenLog_Right
        {
            get
            {
                return GetString("Error_Page_OpenLog_Right");
            }
        }

        public static string Feature_Page_Title_0 {
            get {
                return ResourceManager.GetString("Feature_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Feature_Page_Title_1 {
            get {
                return ResourceManager.GetString("Feature_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Feature_Page_Wibu_Drivers {
            get {
                return ResourceManager.GetString("Feature_Page_Wibu_Drivers", resourceCulture);
            }
        }
        
        public static string Feature_Page_Wibu_Drivers_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Wibu_Drivers_Hint", resourceCulture);
            }
        }
        
        public static string InvalidCommandLine_Error {
            get {
                return ResourceManager.GetString("InvalidCommandLine_Error", resourceCulture);
            }
        }
        
        public static string Modify_Page_Modify {
            get {
                return ResourceManager.GetString("Modify_Page_Modify", resourceCulture);
            }
        }
        
        public static string Modify_Page_Modify_Hint {
            get {
                return ResourceManager.GetString("Modify_Page_Modify_Hint", resourceCulture);
            }
        }
        
        public static string Modify_Page_Options {
            get {
                return ResourceManager.GetString("Modify_Page_Options", resourceCulture);
            }
        }
        
        public static string Modify_Page_Repair {
            get {
                return ResourceManager.GetString("Modify_Page_Repair", resourceCulture);
            }
        }
        
        public static string Modify_Page_Repair_Hint {
            get {
                return ResourceManager.GetString("Modify_Page_Repair_Hint", resourceCulture);
            }
        }
        
        public static string Modify_Page_Title_0 {
            get {
                return ResourceManager.GetString("Modify_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Modify_Page_Title_1 {
            get {
                return ResourceManager.GetString("Modify_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Modify_Page_Uninstall {
            get {
                return ResourceManager.GetString("Modify_Page_Uninstall", resourceCulture);
            }
        }
        
        public static string Modify_Page_Uninstall_Hint {
            get {
                return ResourceManager.GetString("Modify_Page_Uninstall_Hint", resourceCulture);
            }
        }
        
        public static string Installation_Details_Page_Browse {
            get {
                return ResourceManager.GetString("Installation_Details_Page_Browse", resourceCulture);
            }
        }
        
        public static string Installation_Details_Page_Destination_Folder {
            get {
                return ResourceManager.GetString("Installation_Details_Page_Destination_Folder", resourceCulture);
            }
        }
        
        public static string Installation_Details_Page_License_Folder {
            get {
                return ResourceManager.GetString("Installation_Details_Page_License_Folder", resourceCulture);
            }
        }
        
        public static string OutOfSpace_Page_Info {
            get {
                return ResourceManager.GetString("OutOfSpace_Page_Info", resourceCulture);
            }
        }
        
        public static string OutOfSpace_Page_Title_0 {
            get {
                return ResourceManager.GetString("OutOfSpace_Page_Title_0", resourceCulture);
            }
        }
        
        public static string OutOfSpace_Page_Title_1 {
            get {
                return ResourceManager.GetString("OutOfSpace_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Plan_Page_Title_0 {
            get {
                return ResourceManager.GetString("Plan_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Plan_Page_Title_1 {
            get {
                return ResourceManager.GetString("Plan_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Repair_Page_Hint_Cancel {
            get {
                return ResourceManager.GetString("Repair_Page_Hint_Cancel", resourceCulture);
            }
        }
        
        public static string Repair_Page_Hint_Repair {
            get {
                return ResourceManager.GetString("Repair_Page_Hint_Repair", resourceCulture);
            }
        }
        
        public static string Repair_Page_Title_0 {
            get {
                return ResourceManager.GetString("Repair_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Repair_Page_Title_0_Update {
            get {
                return ResourceManager.GetString("Repair_Page_Title_0_Update", resourceCulture);
            }
        }
        
        public static string Repair_Page_Title_1 {
            get {
                return ResourceManager.GetString("Repair_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Repair_Page_Title_1_Update {
            get {
                return ResourceManager.GetString("Repair_Page_Title_1_Update", resourceCulture);
            }
        }
        
        public static string Installation_Details_Page_Protocol_Type {
            get {
                return ResourceManager.GetString("Installation_Details_Page_Protocol_Type", resourceCulture);
            }
        }
        
        public static string ProtocolType_NamedPipes {
            get {
                return ResourceManager.GetString("ProtocolType_NamedPipes", resourceCulture);
            }
        }
        
        public static string ProtocolType_TcpIp {
            get {
                return ResourceManager.GetString("ProtocolType_TcpIp", resourceCulture);
            }
        }
        
        public static string ProtocolType_LocalInterprocessCommunication {
            get {
                return ResourceManager.GetString("ProtocolType_LocalInterprocessCommunication", resourceCulture);
            }
        }
        
        public static string Start_Page_Install {
            get {
                return ResourceManager.GetString("Start_Page_Install", resourceCulture);
            }
        }
        
        public static string Start_Page_Install_Hint {
            get {
                return ResourceManager.GetString("Start_Page_Install_Hint", resourceCulture);
            }
        }
        
        public static string Start_Page_Manage {
            get {
                return ResourceManager.GetString("Start_Page_Manage", resourceCulture);
            }
        }
        
        public static string Start_Page_Manage_Hint {
            get {
                return ResourceManager.GetString("Start_Page_Manage_Hint", resourceCulture);
            }
        }
        
        public static string Start_Page_Options {
            get {
                return ResourceManager.GetString("Start_Page_Options", resourceCulture);
            }
        }
        
        public static string Start_Page_Title_0 {
            get {
                return ResourceManager.GetString("Start_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Start_Page_Title_1 {
            get {
                return ResourceManager.GetString("Start_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Installation_Details_Page_Title_0 {
            get {
                return ResourceManager.GetString("Installation_Details_Page_Title_0", resourceCulture);
            }
        }

        public static string Installation_Details_Page_Title_1 {
            get {
                return ResourceManager.GetString("Installation_Details_Page_Title_1", resourceCulture);
            }
        }

        public static string Ready_To_Install_Page_DestinationFolder {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_DestinationFolder", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_ProtocolType {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_ProtocolType", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_LicenseDir {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_LicenseDir", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_LicenseServer {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_LicenseServer", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_InstallationSettings {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_InstallationSettings", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_Title_0_Install {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_Title_0_Install", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_Title_0_Modify {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_Title_0_Modify", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_Title_0_Repair {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_Title_0_Repair", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_Title_1 {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_Text_1 {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_Text_1", resourceCulture);
            }
        }
        
        public static string Ready_To_Install_Page_Text_2 {
            get {
                return ResourceManager.GetString("Ready_To_Install_Page_Text_2", resourceCulture);
            }
        }

        public static string Success_Page_AdminGuide_Hint {
            get {
                return ResourceManager.GetString("Success_Page_AdminGuide_Hint", resourceCulture);
            }
        }
        
        public static string Success_Page_AdminGuide_Open {
            get {
                return ResourceManager.GetString("Success_Page_AdminGuide_Open", resourceCulture);
            }
        }
        
        public static string Success_Page_LaunchLM_Hint {
            get {
                return ResourceManager.GetString("Success_Page_LaunchLM_Hint", resourceCulture);
            }
        }
        
        public static string Success_Page_Launch_LM {
            get {
                return ResourceManager.GetString("Success_Page_Launch_LM", resourceCulture);
            }
        }
        
        public static string Success_Page_Title_0_Install {
            get {
                return ResourceManager.GetString("Success_Page_Title_0_Install", resourceCulture);
            }
        }
        
        public static string Success_Page_Title_1_Install {
            get {
                return ResourceManager.GetString("Success_Page_Title_1_Install", resourceCulture);
            }
        }
        
        public static string Success_Page_Title_0_Uninstall {
            get {
                return ResourceManager.GetString("Success_Page_Title_0_Uninstall", resourceCulture);
            }
        }
        
        public static string Success_Page_Title_1_Uninstall {
            get {
                return ResourceManager.GetString("Success_Page_Title_1_Uninstall", resourceCulture);
            }
        }
        
        public static string Success_Page_Title_2 {
            get {
                return ResourceManager.GetString("Success_Page_Title_2", resourceCulture);
            }
        }
        
        public static string Uninstall_Page_Hint_Cancel {
            get {
                return ResourceManager.GetString("Uninstall_Page_Hint_Cancel", resourceCulture);
            }
        }
        
        public static string Uninstall_Page_Hint_Uninstall {
            get {
                return ResourceManager.GetString("Uninstall_Page_Hint_Uninstall", resourceCulture);
            }
        }
        
        public static string Uninstall_Page_Title_0 {
            get {
                return ResourceManager.GetString("Uninstall_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Uninstall_Page_Title_1 {
            get {
                return ResourceManager.GetString("Uninstall_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Upgrade_Old_Version_Warning {
            get {
                return ResourceManager.GetString("Upgrade_Old_Version_Warning", resourceCulture);
            }
        }
        
        public static string Error_COM_Already_Registered {
            get {
                return ResourceManager.GetString("Error_COM_Already_Registered", resourceCulture);
            }
        }
        
        public static string Error_Servername_Not_Specified {
            get {
                return ResourceManager.GetString("Error_Servername_Not_Specified", resourceCulture);
            }
        }
        
        public static string Invalid_Parameter_Value_Enum {
            get {
                return ResourceManager.GetString("Invalid_Parameter_Value_Enum", resourceCulture);
            }
        }
        
        public static string Error_Invalid_Parameter_Visual_Components {
            get {
                return ResourceManager.GetString("Error_Invalid_Parameter_Visual_Components", resourceCulture);
            }
        }
        
        public static string Error_Empty_Parameter {
            get {
                return ResourceManager.GetString("Error_Empty_Parameter", resourceCulture);
            }
        }
        
        public static string Error_File_Not_Found {
            get {
                return ResourceManager.GetString("Error_File_Not_Found", resourceCulture);
            }
        }
        
        public static string DisplayProductName {
            get {
                return ResourceManager.GetString("DisplayProductName", resourceCulture);
            }
        }

        public static string Virtual_Machine_Page_Title_0
        {
            get
            {
                return GetString("Virtual_Machine_Page_Title_0");
            }
        }

        public static string Virtual_Machine_Page_Title_1
        {
            get
            {
                return GetString("Virtual_Machine_Page_Title_1");
            }
        }

        public static string Virtual_Machine_Page_Text_1
        {
            get
            {
                return GetString("Virtual_Machine_Page_Text_1");
            }
        }

        public static string Error_Invalid_Parameter_Value
        {
            get
            {
                return GetString("Error_Invalid_Parameter_Value");
            }
        }
    }
}

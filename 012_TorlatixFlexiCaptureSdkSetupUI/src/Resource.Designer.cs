namespace Torlatix.FlexiCaptureSdk.Setup.UI {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить элемент, измените файл .ResX и снова запустите ResGen
    // с параметром /str, или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torlatix.FlexiCaptureSdk.Setup.UI.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string GetString(string strId) {
            System.Text.StringBuilder formattedString = new System.Text.StringBuilder(ResourceManager.GetString(strId, resourceCulture)); 

            // найти в строке все форматные идентификаторы
            var strIds = GetFormattedParams(formattedString.ToString());
            foreach (var id in strIds) {
                var v = ResourceManager.GetString(id, resourceCulture);
                if (v != null) {
                    // заменить форматные идентификаторы соответствующими строками
                    formattedString.Replace("{" + id + "}", v);
                }
            }

            return formattedString.ToString();
        }

        // Получить список форматных идентификаторов в строке
        private static System.Collections.Generic.List<string> GetFormattedParams(string str) {
            var ret = new System.Collections.Generic.List<string>();

            int opener = 0;
            int idx = 0;
            // ищем все скобки в строке
            do {
                // открывающаяся скобка строки
                opener = str.IndexOf('{', idx);
                // закрывающая скобка строки
                idx = opener < 0 ? -1 : str.IndexOf('}', opener);
                
                // если не нашли пару скобок - прерываем цикл
                if ((opener < 0) || (idx < 0))
                    break;

                // получаем подстроку внутри скобок
                var v = str.Substring(opener + 1, idx - opener - 1);
                int vInt;
                // если это число - это нормальное форматирование строки, его пропускаем
                if (!int.TryParse(v, out vInt))
                    {
                        // добавляем в список форматных идентификаторов
                        if (!ret.Contains(v))
                            ret.Add(v);
                    }
            } while (idx > 0);

            return ret;
        }
        
        #region Resources

        public static string DisplayProductName {
            get {
                return ResourceManager.GetString("DisplayProductName", resourceCulture);
            }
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
        
        public static string Cache_Package_Error {
            get {
                return ResourceManager.GetString("Cache_Package_Error", resourceCulture);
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
        
        public static string Common_Button_Finish {
            get {
                return ResourceManager.GetString("Common_Button_Finish", resourceCulture);
            }
        }
        
        public static string Common_Button_Close {
            get {
                return ResourceManager.GetString("Common_Button_Close", resourceCulture);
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
        
        public static string Empty_Cpid_Page_Title {
            get {
                return ResourceManager.GetString("Empty_Cpid_Page_Title", resourceCulture);
            }
        }
        
        public static string Empty_Cpid_Page_Text_1 {
            get {
                return ResourceManager.GetString("Empty_Cpid_Page_Text_1", resourceCulture);
            }
        }
        
        public static string Empty_Cpid_Page_Text_2 {
            get {
                return ResourceManager.GetString("Empty_Cpid_Page_Text_2", resourceCulture);
            }
        }
        
        public static string Empty_Cpid_Page_Button_Back {
            get {
                return ResourceManager.GetString("Empty_Cpid_Page_Button_Back", resourceCulture);
            }
        }
        
        public static string Empty_Cpid_Page_Button_Next {
            get {
                return ResourceManager.GetString("Empty_Cpid_Page_Button_Next", resourceCulture);
            }
        }
        
        public static string End_Page_Title_Install_Completed_0 {
            get {
                return ResourceManager.GetString("End_Page_Title_Install_Completed_0", resourceCulture);
            }
        }
        
        public static string End_Page_Title_Install_Completed_1 {
            get {
                return ResourceManager.GetString("End_Page_Title_Install_Completed_1", resourceCulture);
            }
        }
        
        public static string End_Page_Title_Removal_Completed_0 {
            get {
                return ResourceManager.GetString("End_Page_Title_Removal_Completed_0", resourceCulture);
            }
        }
        
        public static string End_Page_Title_Removal_Completed_1 {
            get {
                return ResourceManager.GetString("End_Page_Title_Removal_Completed_1", resourceCulture);
            }
        }
        
        public static string End_Page_Title_Repairing_Completed_0 {
            get {
                return ResourceManager.GetString("End_Page_Title_Repairing_Completed_0", resourceCulture);
            }
        }
        
        public static string End_Page_Title_Repairing_Completed_1 {
            get {
                return ResourceManager.GetString("End_Page_Title_Repairing_Completed_1", resourceCulture);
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
        
        public static string Error_Page_OpenLog_Left {
            get {
                return GetString("Error_Page_OpenLog_Left");
            }
        }
        
        public static string Error_Page_OpenLog_Text {
            get {
                return GetString("Error_Page_OpenLog_Text");
            }
        }
        
        public static string Error_Page_OpenLog_Right {
            get {
                return GetString("Error_Page_OpenLog_Right");
            }
        }
        
        public static string EULA {
            get {
                return ResourceManager.GetString("EULA", resourceCulture);
            }
        }
        
        public static string EULA_Page_Button_Accept {
            get {
                return ResourceManager.GetString("EULA_Page_Button_Accept", resourceCulture);
            }
        }
        
        public static string EULA_Page_Button_Decline {
            get {
                return ResourceManager.GetString("EULA_Page_Button_Decline", resourceCulture);
            }
        }
        
        public static string EULA_Page_Check_Accept {
            get {
                return ResourceManager.GetString("EULA_Page_Check_Accept", resourceCulture);
            }
        }
        
        public static string EULA_Page_Title_0 {
            get {
                return ResourceManager.GetString("EULA_Page_Title_0", resourceCulture);
            }
        }
        
        public static string EULA_Page_Title_1 {
            get {
                return ResourceManager.GetString("EULA_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Eula_Page_VM_MessageBox_Text {
            get {
                return ResourceManager.GetString("Eula_Page_VM_MessageBox_Text", resourceCulture);
            }
        }
        
        public static string Feature_Page_Compare_Documents {
            get {
                return ResourceManager.GetString("Feature_Page_Compare_Documents", resourceCulture);
            }
        }
        
        public static string Feature_Page_Compare_Documents_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Compare_Documents_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_ChineseCsl {
            get {
                return ResourceManager.GetString("Feature_Page_ChineseCsl", resourceCulture);
            }
        }
        
        public static string Feature_Page_ChineseCsl_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_ChineseCsl_Hint", resourceCulture);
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
        
        public static string Feature_Page_DigitalDocuments {
            get {
                return ResourceManager.GetString("Feature_Page_DigitalDocuments", resourceCulture);
            }
        }
        
        public static string Feature_Page_DigitalDocuments_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_DigitalDocuments_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_EnglishCsl {
            get {
                return ResourceManager.GetString("Feature_Page_EnglishCsl", resourceCulture);
            }
        }
        
        public static string Feature_Page_EnglishCsl_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_EnglishCsl_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_DocServer {
            get {
                return ResourceManager.GetString("Feature_Page_DocServer", resourceCulture);
            }
        }
        
        public static string Feature_Page_DocServer_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_DocServer_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_Version32 {
            get {
                return ResourceManager.GetString("Feature_Page_Version32", resourceCulture);
            }
        }
        
        public static string Feature_Page_Version32_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Version32_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_OpenAPI_Group {
            get {
                return ResourceManager.GetString("Feature_Page_OpenAPI_Group", resourceCulture);
            }
        }
        
        public static string Feature_Page_Binary_Files_Group {
            get {
                return ResourceManager.GetString("Feature_Page_Binary_Files_Group", resourceCulture);
            }
        }
        
        public static string Feature_Page_Modules_Group {
            get {
                return ResourceManager.GetString("Feature_Page_Modules_Group", resourceCulture);
            }
        }
        
        public static string Feature_Page_Processing_Station {
            get {
                return ResourceManager.GetString("Feature_Page_Processing_Station", resourceCulture);
            }
        }
        
        public static string Feature_Page_Processing_Station_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Processing_Station_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_Scanning_Station {
            get {
                return ResourceManager.GetString("Feature_Page_Scanning_Station", resourceCulture);
            }
        }
        
        public static string Feature_Page_Scanning_Station_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Scanning_Station_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_Server_Group {
            get {
                return ResourceManager.GetString("Feature_Page_Server_Group", resourceCulture);
            }
        }
        
        public static string Feature_Page_Samples {
            get {
                return ResourceManager.GetString("Feature_Page_Samples", resourceCulture);
            }
        }
        
        public static string Feature_Page_Samples_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Samples_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_Documentation {
            get {
                return ResourceManager.GetString("Feature_Page_Documentation", resourceCulture);
            }
        }
        
        public static string Feature_Page_Documentation_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Documentation_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_VisualComponents {
            get {
                return ResourceManager.GetString("Feature_Page_VisualComponents", resourceCulture);
            }
        }
        
        public static string Feature_Page_VisualComponents_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_VisualComponents_Hint", resourceCulture);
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
        
        public static string Feature_Page_Title_1_Review {
            get {
                return ResourceManager.GetString("Feature_Page_Title_1_Review", resourceCulture);
            }
        }
        
        public static string Feature_Page_Version64 {
            get {
                return ResourceManager.GetString("Feature_Page_Version64", resourceCulture);
            }
        }
        
        public static string Feature_Page_Version64_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_Version64_Hint", resourceCulture);
            }
        }
        
        public static string Feature_Page_WebService {
            get {
                return ResourceManager.GetString("Feature_Page_WebService", resourceCulture);
            }
        }
        
        public static string Feature_Page_WebService_Hint {
            get {
                return ResourceManager.GetString("Feature_Page_WebService_Hint", resourceCulture);
            }
        }
        
        public static string IisRequired_Page_Title {
            get {
                return ResourceManager.GetString("IisRequired_Page_Title", resourceCulture);
            }
        }
        
        public static string IisRequired_Page_Description {
            get {
                return ResourceManager.GetString("IisRequired_Page_Description", resourceCulture);
            }
        }
        
        public static string InvalidCommandLine_Error {
            get {
                return ResourceManager.GetString("InvalidCommandLine_Error", resourceCulture);
            }
        }
        
        public static string InvalidLocation_Page_Text {
            get {
                return ResourceManager.GetString("InvalidLocation_Page_Text", resourceCulture);
            }
        }
        
        public static string InvalidLocation_Page_Title {
            get {
                return ResourceManager.GetString("InvalidLocation_Page_Title", resourceCulture);
            }
        }
        
        public static string Invalid_DocServerPort_Title {
            get {
                return ResourceManager.GetString("Invalid_DocServerPort_Title", resourceCulture);
            }
        }
        
        public static string Invalid_DocServerPort_Text {
            get {
                return ResourceManager.GetString("Invalid_DocServerPort_Text", resourceCulture);
            }
        }
        
        public static string Invalid_CustomerProjectId_Title {
            get {
                return ResourceManager.GetString("Invalid_CustomerProjectId_Title", resourceCulture);
            }
        }
        
        public static string Invalid_CustomerProjectId_Text {
            get {
                return ResourceManager.GetString("Invalid_CustomerProjectId_Text", resourceCulture);
            }
        }
        
        public static string Invalid_LicenseServerName_Title {
            get {
                return ResourceManager.GetString("Invalid_LicenseServerName_Title", resourceCulture);
            }
        }
        
        public static string Invalid_LicenseServerName_Text {
            get {
                return ResourceManager.GetString("Invalid_LicenseServerName_Text", resourceCulture);
            }
        }
        
        public static string Invalid_ActivationToken_Title {
            get {
                return ResourceManager.GetString("Invalid_ActivationToken_Title", resourceCulture);
            }
        }
        
        public static string Invalid_ActivationToken_Text {
            get {
                return ResourceManager.GetString("Invalid_ActivationToken_Text", resourceCulture);
            }
        }
        
        public static string Error_ActivationFilePath_Title {
            get {
                return ResourceManager.GetString("Error_ActivationFilePath_Title", resourceCulture);
            }
        }
        
        public static string Error_ActivationFilePath_Text {
            get {
                return ResourceManager.GetString("Error_ActivationFilePath_Text", resourceCulture);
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
        
        public static string NoFeatures_Page_Description {
            get {
                return ResourceManager.GetString("NoFeatures_Page_Description", resourceCulture);
            }
        }
        
        public static string NoFeatures_Page_Title {
            get {
                return ResourceManager.GetString("NoFeatures_Page_Title", resourceCulture);
            }
        }
        
        public static string CustomerProjectId_Page_Title_0 {
            get {
                return ResourceManager.GetString("CustomerProjectId_Page_Title_0", resourceCulture);
            }
        }
        
        public static string CustomerProjectId_Page_Title_1 {
            get {
                return ResourceManager.GetString("CustomerProjectId_Page_Title_1", resourceCulture);
            }
        }
        
        public static string CustomerProjectId_Page_CPID {
            get {
                return ResourceManager.GetString("CustomerProjectId_Page_CPID", resourceCulture);
            }
        }
        
        public static string CustomerProjectId_Page_ActivationToken {
            get {
                return ResourceManager.GetString("CustomerProjectId_Page_ActivationToken", resourceCulture);
            }
        }
        
        public static string CustomerProjectId_Page_ActivationFile {
            get {
                return ResourceManager.GetString("CustomerProjectId_Page_ActivationFile", resourceCulture);
            }
        }
        
        public static string CustomerProjectId_Page_Password {
            get {
                return ResourceManager.GetString("CustomerProjectId_Page_Password", resourceCulture);
            }
        }
        
        public static string NoRootFeatures_Page_Text {
            get {
                return ResourceManager.GetString("NoRootFeatures_Page_Text", resourceCulture);
            }
        }
        
        public static string NoRootFeatures_Page_Title {
            get {
                return ResourceManager.GetString("NoRootFeatures_Page_Title", resourceCulture);
            }
        }
        
        public static string Installation_Details_Page_Browse {
            get {
                return ResourceManager.GetString("Installation_Details_Page_Browse", resourceCulture);
            }
        }
        
        public static string Options_DestinationFolder_Group {
            get {
                return ResourceManager.GetString("Options_DestinationFolder_Group", resourceCulture);
            }
        }
        
        public static string Installation_Details_Page_Location {
            get {
                return ResourceManager.GetString("Installation_Details_Page_Location", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Check {
            get {
                return ResourceManager.GetString("Server_Options_Page_Check", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Check_Hint {
            get {
                return ResourceManager.GetString("Server_Options_Page_Check_Hint", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Group {
            get {
                return ResourceManager.GetString("Server_Options_Page_Group", resourceCulture);
            }
        }
        
        public static string Error_Out_Of_Space_Info {
            get {
                return ResourceManager.GetString("Error_Out_Of_Space_Info", resourceCulture);
            }
        }
        
        public static string Error_Out_Of_Space_Title {
            get {
                return ResourceManager.GetString("Error_Out_Of_Space_Title", resourceCulture);
            }
        }
        
        public static string Error_Out_Of_Space_Text_1 {
            get {
                return ResourceManager.GetString("Error_Out_Of_Space_Text_1", resourceCulture);
            }
        }
        
        public static string InstallationDetails_Page_Title_0 {
            get {
                return ResourceManager.GetString("InstallationDetails_Page_Title_0", resourceCulture);
            }
        }
        
        public static string InstallationDetails_Page_Title_1 {
            get {
                return ResourceManager.GetString("InstallationDetails_Page_Title_1", resourceCulture);
            }
        }
        
        public static string InstallationDetails_Page_DocServerPort {
            get {
                return ResourceManager.GetString("InstallationDetails_Page_DocServerPort", resourceCulture);
            }
        }
        
        public static string InstallationDetails_Page_DocServer_Group {
            get {
                return ResourceManager.GetString("InstallationDetails_Page_DocServer_Group", resourceCulture);
            }
        }
        
        public static string InstallationDetails_Page_DocServerPort_Hint {
            get {
                return ResourceManager.GetString("InstallationDetails_Page_DocServerPort_Hint", resourceCulture);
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
        
        public static string Server_Options_Page_NoValidUser_Text {
            get {
                return ResourceManager.GetString("Server_Options_Page_NoValidUser_Text", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_NoValidUser_Title {
            get {
                return ResourceManager.GetString("Server_Options_Page_NoValidUser_Title", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Password_Edit {
            get {
                return ResourceManager.GetString("Server_Options_Page_Password_Edit", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Text1 {
            get {
                return ResourceManager.GetString("Server_Options_Page_Text1", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Text2 {
            get {
                return ResourceManager.GetString("Server_Options_Page_Text2", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Specify_Details {
            get {
                return ResourceManager.GetString("Server_Options_Page_Specify_Details", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_ServerName {
            get {
                return ResourceManager.GetString("Server_Options_Page_ServerName", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_ProtocolType {
            get {
                return ResourceManager.GetString("Server_Options_Page_ProtocolType", resourceCulture);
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
        
        public static string Server_Options_Page_Title_0 {
            get {
                return ResourceManager.GetString("Server_Options_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_Title_1 {
            get {
                return ResourceManager.GetString("Server_Options_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_UserAccount_Check {
            get {
                return ResourceManager.GetString("Server_Options_Page_UserAccount_Check", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_UserAccount_Check_Hint {
            get {
                return ResourceManager.GetString("Server_Options_Page_UserAccount_Check_Hint", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_UserAccount_Group {
            get {
                return ResourceManager.GetString("Server_Options_Page_UserAccount_Group", resourceCulture);
            }
        }
        
        public static string Server_Options_Page_UserName_Edit {
            get {
                return ResourceManager.GetString("Server_Options_Page_UserName_Edit", resourceCulture);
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
        
        public static string Start_Page_Install_LicenseServer {
            get {
                return ResourceManager.GetString("Start_Page_Install_LicenseServer", resourceCulture);
            }
        }
        
        public static string Start_Page_Install_LicenseServer_Hint {
            get {
                return ResourceManager.GetString("Start_Page_Install_LicenseServer_Hint", resourceCulture);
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
        
        public static string ReadyToInstall_Page_CustomerProjectId {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_CustomerProjectId", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_DestinationFolder {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_DestinationFolder", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_ProtocolType {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_ProtocolType", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_DocServerAddress {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_DocServerAddress", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_LicenseServer {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_LicenseServer", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_InstallationSettings {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_InstallationSettings", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_Title_0_Install {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_Title_0_Install", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_Title_0_Modify {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_Title_0_Modify", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_Title_0_Repair {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_Title_0_Repair", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_Title_1 {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_Title_1", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_Text_1 {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_Text_1", resourceCulture);
            }
        }
        
        public static string ReadyToInstall_Page_Text_2 {
            get {
                return ResourceManager.GetString("ReadyToInstall_Page_Text_2", resourceCulture);
            }
        }
        
        public static string Success_Page_CSL_Open {
            get {
                return ResourceManager.GetString("Success_Page_CSL_Open", resourceCulture);
            }
        }
        
        public static string Success_Page_LaunchLM_Hint {
            get {
                return ResourceManager.GetString("Success_Page_LaunchLM_Hint", resourceCulture);
            }
        }
        
        public static string Success_Page_LaunchLM_Open {
            get {
                return ResourceManager.GetString("Success_Page_LaunchLM_Open", resourceCulture);
            }
        }
        
        public static string Success_Page_Title_0 {
            get {
                return ResourceManager.GetString("Success_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Success_Page_Title_1 {
            get {
                return ResourceManager.GetString("Success_Page_Title_1", resourceCulture);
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
        
        public static string Uninstall_Page_Delete_Folder {
            get {
                return GetString("Uninstall_Page_Delete_Folder");
            }
        }
        
        public static string Uninstall_Page_Delete_Folder_Hint {
            get {
                return GetString("Uninstall_Page_Delete_Folder_Hint");
            }
        }
        
        public static string Remove_Samples_Folder_Page_Title_0 {
            get {
                return ResourceManager.GetString("Remove_Samples_Folder_Page_Title_0", resourceCulture);
            }
        }
        
        public static string Remove_Samples_Folder_Page_Title_1 {
            get {
                return ResourceManager.GetString("Remove_Samples_Folder_Page_Title_1", resourceCulture);
            }
        }
        
        public static string Remove_Samples_Folder_Page_Delete_Folder {
            get {
                return GetString("Remove_Samples_Folder_Page_Delete_Folder");
            }
        }
        
        public static string Remove_Samples_Folder_Page_Delete_Folder_Hint {
            get {
                return GetString("Remove_Samples_Folder_Page_Delete_Folder_Hint");
            }
        }
        
        public static string Remove_Samples_Folder_Page_Text_1 {
            get {
                return GetString("Remove_Samples_Folder_Page_Text_1");
            }
        }
        
        public static string Remove_Samples_Folder_Page_Keep_Folder {
            get {
                return GetString("Remove_Samples_Folder_Page_Keep_Folder");
            }
        }
        
        public static string Remove_Samples_Folder_Page_Keep_Folder_Hint {
            get {
                return GetString("Remove_Samples_Folder_Page_Keep_Folder_Hint");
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
        
        public static string Upgrade_Old_Version_Warning {
            get {
                return ResourceManager.GetString("Upgrade_Old_Version_Warning", resourceCulture);
            }
        }
        
        public static string Error_Runtime_After_Developer_Operation {
            get {
                return ResourceManager.GetString("Error_Runtime_After_Developer_Operation", resourceCulture);
            }
        }
        
        public static string Error_COM_Already_Registered {
            get {
                return ResourceManager.GetString("Error_COM_Already_Registered", resourceCulture);
            }
        }
        
        public static string Error_Installdir_Already_Registered {
            get {
                return ResourceManager.GetString("Error_Installdir_Already_Registered", resourceCulture);
            }
        }
        
        public static string Error_Servername_Not_Specified {
            get {
                return ResourceManager.GetString("Error_Servername_Not_Specified", resourceCulture);
            }
        }
        
        public static string Error_Servername_Incompatible_With_Licensesrv {
            get {
                return ResourceManager.GetString("Error_Servername_Incompatible_With_Licensesrv", resourceCulture);
            }
        }
        
        public static string Invalid_Parameter_Value {
            get {
                return ResourceManager.GetString("Invalid_Parameter_Value", resourceCulture);
            }
        }
        
        public static string Error_Invalid_Parameter_Visual_Components {
            get {
                return ResourceManager.GetString("Error_Invalid_Parameter_Visual_Components", resourceCulture);
            }
        }
        
        public static string Error_Processor_Type_Not_Supported {
            get {
                return GetString("Error_Processor_Type_Not_Supported");
            }
        }
        
        public static string Error_Directory_Not_Empty {
            get {
                return GetString("Error_Directory_Not_Empty");
            }
        }
        
        public static string Error_Path_Is_Invalid {
            get {
                return GetString("Error_Path_Is_Invalid");
            }
        }
        
        public static string Error_Path_Is_Not_Accessed {
            get {
                return GetString("Error_Path_Is_Not_Accessed");
            }
        }
        
        public static string Error_Path_Is_Remote {
            get {
                return GetString("Error_Path_Is_Remote");
            }
        }
        
        public static string Detect_Admin_Rights_Required {
            get {
                return GetString("Detect_Admin_Rights_Required");
            }
        }
        
        public static string Alt_Bit_Page_Title_0 {
            get {
                return GetString("Alt_Bit_Page_Title_0");
            }
        }
        
        public static string Alt_Bit_Page_Title_1 {
            get {
                return GetString("Alt_Bit_Page_Title_1");
            }
        }
        
        public static string Alt_Bit_Page_Text_1 {
            get {
                return GetString("Alt_Bit_Page_Text_1");
            }
        }
        
        public static string Virtual_Machine_Page_Title_0 {
            get {
                return GetString("Virtual_Machine_Page_Title_0");
            }
        }
        
        public static string Virtual_Machine_Page_Title_1 {
            get {
                return GetString("Virtual_Machine_Page_Title_1");
            }
        }
        
        public static string Virtual_Machine_Page_Text_1 {
            get {
                return GetString("Virtual_Machine_Page_Text_1");
            }
        }
        #endregion        
    }
}

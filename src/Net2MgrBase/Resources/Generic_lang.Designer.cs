namespace Net2MgrBase.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Generic_lang {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Generic_lang() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Net2MgrBase.Resources.Generic_lang", typeof(Generic_lang).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die About ähnelt.
        /// </summary>
        public static string aboutMenu {
            get {
                return ResourceManager.GetString("aboutMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die active instance ähnelt.
        /// </summary>
        public static string activeInstance {
            get {
                return ResourceManager.GetString("activeInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add ähnelt.
        /// </summary>
        public static string addTime {
            get {
                return ResourceManager.GetString("addTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add time ähnelt.
        /// </summary>
        public static string addTimeBtn {
            get {
                return ResourceManager.GetString("addTimeBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die all ähnelt.
        /// </summary>
        public static string all {
            get {
                return ResourceManager.GetString("all", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allow self signed certificate ähnelt.
        /// </summary>
        public static string allowSelfSignedCert {
            get {
                return ResourceManager.GetString("allowSelfSignedCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service is already active. Possibly owned by other instance ähnelt.
        /// </summary>
        public static string alreadyActive {
            get {
                return ResourceManager.GetString("alreadyActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Application is licenced ähnelt.
        /// </summary>
        public static string appIsLicenced {
            get {
                return ResourceManager.GetString("appIsLicenced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die With the configuration below, Application is not licenced: Trial has expired ähnelt.
        /// </summary>
        public static string appIsNotLicencedInTrial {
            get {
                return ResourceManager.GetString("appIsNotLicencedInTrial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Licence ähnelt.
        /// </summary>
        public static string applicationLicence {
            get {
                return ResourceManager.GetString("applicationLicence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Application is not licenced ähnelt.
        /// </summary>
        public static string applicationNotLicenced {
            get {
                return ResourceManager.GetString("applicationNotLicenced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Program version ähnelt.
        /// </summary>
        public static string applicationVersion {
            get {
                return ResourceManager.GetString("applicationVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apply patch ähnelt.
        /// </summary>
        public static string applyPatch {
            get {
                return ResourceManager.GetString("applyPatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string appVersion {
            get {
                return ResourceManager.GetString("appVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Authenticate ähnelt.
        /// </summary>
        public static string authenticate {
            get {
                return ResourceManager.GetString("authenticate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatic ähnelt.
        /// </summary>
        public static string automatically {
            get {
                return ResourceManager.GetString("automatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HTTP Basic ähnelt.
        /// </summary>
        public static string basic {
            get {
                return ResourceManager.GetString("basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beware ähnelt.
        /// </summary>
        public static string beware {
            get {
                return ResourceManager.GetString("beware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The SMTP sending is configured correctly ähnelt.
        /// </summary>
        public static string bodyTestEmail {
            get {
                return ResourceManager.GetString("bodyTestEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Case Sensitive Search ähnelt.
        /// </summary>
        public static string caseSensitive {
            get {
                return ResourceManager.GetString("caseSensitive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cert File ähnelt.
        /// </summary>
        public static string certFile {
            get {
                return ResourceManager.GetString("certFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Certificate Files (*.pfx)|*.pfx ähnelt.
        /// </summary>
        public static string certFiles {
            get {
                return ResourceManager.GetString("certFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Certificate ähnelt.
        /// </summary>
        public static string certificate {
            get {
                return ResourceManager.GetString("certificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cert password ähnelt.
        /// </summary>
        public static string certPassword {
            get {
                return ResourceManager.GetString("certPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check certificate ähnelt.
        /// </summary>
        public static string checkCertificate {
            get {
                return ResourceManager.GetString("checkCertificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please configure a Mail server ähnelt.
        /// </summary>
        public static string chooseMailServer {
            get {
                return ResourceManager.GetString("chooseMailServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Client ID ähnelt.
        /// </summary>
        public static string clientId {
            get {
                return ResourceManager.GetString("clientId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Client Secret ähnelt.
        /// </summary>
        public static string clientSecret {
            get {
                return ResourceManager.GetString("clientSecret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close ähnelt.
        /// </summary>
        public static string close {
            get {
                return ResourceManager.GetString("close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close the manager window ähnelt.
        /// </summary>
        public static string closeWindow {
            get {
                return ResourceManager.GetString("closeWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Concise ähnelt.
        /// </summary>
        public static string concise {
            get {
                return ResourceManager.GetString("concise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Configuration ähnelt.
        /// </summary>
        public static string configForm {
            get {
                return ResourceManager.GetString("configForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change settings ähnelt.
        /// </summary>
        public static string configure {
            get {
                return ResourceManager.GetString("configure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Configure Net2 Connection first ähnelt.
        /// </summary>
        public static string configureFirst {
            get {
                return ResourceManager.GetString("configureFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connect ähnelt.
        /// </summary>
        public static string connect {
            get {
                return ResourceManager.GetString("connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameters ähnelt.
        /// </summary>
        public static string connectionParameters {
            get {
                return ResourceManager.GetString("connectionParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connecting to Net2 ähnelt.
        /// </summary>
        public static string connectToNet2 {
            get {
                return ResourceManager.GetString("connectToNet2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy to clipboard ähnelt.
        /// </summary>
        public static string copyToClipboard {
            get {
                return ResourceManager.GetString("copyToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service settings could not be written because service is running. Please stop service before storing settings ähnelt.
        /// </summary>
        public static string couldNotSaveSettings {
            get {
                return ResourceManager.GetString("couldNotSaveSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} could not be started. Please check your settings or check logs for more details ähnelt.
        /// </summary>
        public static string couldNotStartService {
            get {
                return ResourceManager.GetString("couldNotStartService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} could not be stopped. Please check your settings or check logs for more details ähnelt.
        /// </summary>
        public static string couldNotStopService {
            get {
                return ResourceManager.GetString("couldNotStopService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Disabled ähnelt.
        /// </summary>
        public static string disabled {
            get {
                return ResourceManager.GetString("disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please enter a correct time (HH:mm) ähnelt.
        /// </summary>
        public static string enterTime {
            get {
                return ResourceManager.GetString("enterTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error ähnelt.
        /// </summary>
        public static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Errors ähnelt.
        /// </summary>
        public static string errors {
            get {
                return ResourceManager.GetString("errors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set log level to Error ähnelt.
        /// </summary>
        public static string errorsTT {
            get {
                return ResourceManager.GetString("errorsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exit ähnelt.
        /// </summary>
        public static string exit {
            get {
                return ResourceManager.GetString("exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Expiration date ähnelt.
        /// </summary>
        public static string ExpirationDate {
            get {
                return ResourceManager.GetString("ExpirationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Expires ähnelt.
        /// </summary>
        public static string expires {
            get {
                return ResourceManager.GetString("expires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export licence file ähnelt.
        /// </summary>
        public static string exportLicenceFile {
            get {
                return ResourceManager.GetString("exportLicenceFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die filter ähnelt.
        /// </summary>
        public static string filter {
            get {
                return ResourceManager.GetString("filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text to filter ähnelt.
        /// </summary>
        public static string filterText {
            get {
                return ResourceManager.GetString("filterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daily reporting ähnelt.
        /// </summary>
        public static string gbxDailyRepportage {
            get {
                return ResourceManager.GetString("gbxDailyRepportage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reports ähnelt.
        /// </summary>
        public static string gbxReports {
            get {
                return ResourceManager.GetString("gbxReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Highlight ähnelt.
        /// </summary>
        public static string highlight {
            get {
                return ResourceManager.GetString("highlight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text to colorize ähnelt.
        /// </summary>
        public static string highlightText {
            get {
                return ResourceManager.GetString("highlightText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hour ähnelt.
        /// </summary>
        public static string hour {
            get {
                return ResourceManager.GetString("hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import Licence File ähnelt.
        /// </summary>
        public static string importLicence {
            get {
                return ResourceManager.GetString("importLicence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import successfull ähnelt.
        /// </summary>
        public static string ImportSuccessful {
            get {
                return ResourceManager.GetString("ImportSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The Net2 host is incompatible with this interface ähnelt.
        /// </summary>
        public static string incompatibleNet2 {
            get {
                return ResourceManager.GetString("incompatibleNet2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Info ähnelt.
        /// </summary>
        public static string info {
            get {
                return ResourceManager.GetString("info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The service could not be installed. Copy error to clipboard?
        ///{0} ähnelt.
        /// </summary>
        public static string installationError {
            get {
                return ResourceManager.GetString("installationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You have not enough operator rights ähnelt.
        /// </summary>
        public static string insufficientOperatorRights {
            get {
                return ResourceManager.GetString("insufficientOperatorRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 to API gateway ähnelt.
        /// </summary>
        public static string ipNet2Host {
            get {
                return ResourceManager.GetString("ipNet2Host", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Issuer ähnelt.
        /// </summary>
        public static string issuer {
            get {
                return ResourceManager.GetString("issuer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Language ähnelt.
        /// </summary>
        public static string languageSettings {
            get {
                return ResourceManager.GetString("languageSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last log content: ähnelt.
        /// </summary>
        public static string lastLog {
            get {
                return ResourceManager.GetString("lastLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Activities ähnelt.
        /// </summary>
        public static string lblActivities {
            get {
                return ResourceManager.GetString("lblActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Errors ähnelt.
        /// </summary>
        public static string lblErrors {
            get {
                return ResourceManager.GetString("lblErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Every change: ähnelt.
        /// </summary>
        public static string lblEveryChange {
            get {
                return ResourceManager.GetString("lblEveryChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fatal ähnelt.
        /// </summary>
        public static string lblFatalErrors {
            get {
                return ResourceManager.GetString("lblFatalErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report global selection ähnelt.
        /// </summary>
        public static string lblHdrReportSelectionPanel {
            get {
                return ResourceManager.GetString("lblHdrReportSelectionPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Send at (hh:mm): ähnelt.
        /// </summary>
        public static string lblSendAt {
            get {
                return ResourceManager.GetString("lblSendAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnings ähnelt.
        /// </summary>
        public static string lblWarnings {
            get {
                return ResourceManager.GetString("lblWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Licence code ähnelt.
        /// </summary>
        public static string licenceCode {
            get {
                return ResourceManager.GetString("licenceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Licenced ähnelt.
        /// </summary>
        public static string licenced {
            get {
                return ResourceManager.GetString("licenced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The licence file was imported. Please save the value ähnelt.
        /// </summary>
        public static string licenceFileWritten {
            get {
                return ResourceManager.GetString("licenceFileWritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You can copy and paste your licence above ähnelt.
        /// </summary>
        public static string licenceKeyTooltip {
            get {
                return ResourceManager.GetString("licenceKeyTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The licence has been saved ähnelt.
        /// </summary>
        public static string licenceSaved {
            get {
                return ResourceManager.GetString("licenceSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Licence status ähnelt.
        /// </summary>
        public static string licenceStatus {
            get {
                return ResourceManager.GetString("licenceStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Licence type ähnelt.
        /// </summary>
        public static string licenceType {
            get {
                return ResourceManager.GetString("licenceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Open web application in your default web browser ähnelt.
        /// </summary>
        public static string linkToWebApp {
            get {
                return ResourceManager.GetString("linkToWebApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Local ähnelt.
        /// </summary>
        public static string local {
            get {
                return ResourceManager.GetString("local", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The log file could not be found. ähnelt.
        /// </summary>
        public static string logNotFound {
            get {
                return ResourceManager.GetString("logNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Log ähnelt.
        /// </summary>
        public static string logSettings {
            get {
                return ResourceManager.GetString("logSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Destination: ähnelt.
        /// </summary>
        public static string mailDestination {
            get {
                return ResourceManager.GetString("mailDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sender mail: ähnelt.
        /// </summary>
        public static string mailFrom {
            get {
                return ResourceManager.GetString("mailFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail ähnelt.
        /// </summary>
        public static string mailSettings {
            get {
                return ResourceManager.GetString("mailSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subject prefix: ähnelt.
        /// </summary>
        public static string mailSubjectPrefix {
            get {
                return ResourceManager.GetString("mailSubjectPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To: ähnelt.
        /// </summary>
        public static string mailTo {
            get {
                return ResourceManager.GetString("mailTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die error ähnelt.
        /// </summary>
        public static string mbErrorMessage {
            get {
                return ResourceManager.GetString("mbErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die notice ähnelt.
        /// </summary>
        public static string mbNotice {
            get {
                return ResourceManager.GetString("mbNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die success ähnelt.
        /// </summary>
        public static string mbSuccess {
            get {
                return ResourceManager.GetString("mbSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die warning ähnelt.
        /// </summary>
        public static string mbWarningMessage {
            get {
                return ResourceManager.GetString("mbWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Message filters ähnelt.
        /// </summary>
        public static string messageFilters {
            get {
                return ResourceManager.GetString("messageFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minute ähnelt.
        /// </summary>
        public static string minute {
            get {
                return ResourceManager.GetString("minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &amp;File ähnelt.
        /// </summary>
        public static string mnuFile {
            get {
                return ResourceManager.GetString("mnuFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connection to Net2 Server failed ähnelt.
        /// </summary>
        public static string net2ConnectionFailed {
            get {
                return ResourceManager.GetString("net2ConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You have to enter the Net2 host! ähnelt.
        /// </summary>
        public static string net2HostNotEmpty {
            get {
                return ResourceManager.GetString("net2HostNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You have signed up with success to Paxton Net2. Please configure your Net2 connection ähnelt.
        /// </summary>
        public static string net2SignupSuccessful {
            get {
                return ResourceManager.GetString("net2SignupSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error while connecting to Net2 server: ähnelt.
        /// </summary>
        public static string netConnectionFailedWithMess {
            get {
                return ResourceManager.GetString("netConnectionFailedWithMess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netsh result ähnelt.
        /// </summary>
        public static string netshResult {
            get {
                return ResourceManager.GetString("netshResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please install, configure the service and restart Net2ServiceMgr.exe ähnelt.
        /// </summary>
        public static string noLongerConfigured {
            get {
                return ResourceManager.GetString("noLongerConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Application is not licenced ähnelt.
        /// </summary>
        public static string notLicenced {
            get {
                return ResourceManager.GetString("notLicenced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The trial has expired ähnelt.
        /// </summary>
        public static string notLicencedTrial {
            get {
                return ResourceManager.GetString("notLicencedTrial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Your .NET Framework version is not supported! Upgrade to net 4.8 builtin version. See https://learn.microsoft.com/en-us/dotnet/framework/migration-guide/how-to-determine-which-versions-are-installed ähnelt.
        /// </summary>
        public static string notMeetingDotNetVersion {
            get {
                return ResourceManager.GetString("notMeetingDotNetVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OEM customization: ähnelt.
        /// </summary>
        public static string oemClient {
            get {
                return ResourceManager.GetString("oemClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string ok {
            get {
                return ResourceManager.GetString("ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Open LORDATOR Webapp ähnelt.
        /// </summary>
        public static string openWebApp {
            get {
                return ResourceManager.GetString("openWebApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password ähnelt.
        /// </summary>
        public static string password {
            get {
                return ResourceManager.GetString("password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patches ähnelt.
        /// </summary>
        public static string patches {
            get {
                return ResourceManager.GetString("patches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patch explanation status ähnelt.
        /// </summary>
        public static string patchExplanation {
            get {
                return ResourceManager.GetString("patchExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patch explanation text ähnelt.
        /// </summary>
        public static string patchExplanationText {
            get {
                return ResourceManager.GetString("patchExplanationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paxton Net2 Connection ähnelt.
        /// </summary>
        public static string paxtonNet2Connection {
            get {
                return ResourceManager.GetString("paxtonNet2Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Port to bind to ähnelt.
        /// </summary>
        public static string portSSL {
            get {
                return ResourceManager.GetString("portSSL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die One user professional ähnelt.
        /// </summary>
        public static string professional {
            get {
                return ResourceManager.GetString("professional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reinstall service with current parameters ähnelt.
        /// </summary>
        public static string reinstallService {
            get {
                return ResourceManager.GetString("reinstallService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove ähnelt.
        /// </summary>
        public static string remove {
            get {
                return ResourceManager.GetString("remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove patch ähnelt.
        /// </summary>
        public static string removePatch {
            get {
                return ResourceManager.GetString("removePatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reports ähnelt.
        /// </summary>
        public static string reports {
            get {
                return ResourceManager.GetString("reports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail report types ähnelt.
        /// </summary>
        public static string reportsTT {
            get {
                return ResourceManager.GetString("reportsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restart ähnelt.
        /// </summary>
        public static string restartMgr {
            get {
                return ResourceManager.GetString("restartMgr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restart service ähnelt.
        /// </summary>
        public static string restartService {
            get {
                return ResourceManager.GetString("restartService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Right click to open log ähnelt.
        /// </summary>
        public static string rightClickOpenSettings {
            get {
                return ResourceManager.GetString("rightClickOpenSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Events operator (no timesheets) ähnelt.
        /// </summary>
        public static string roleEventsOnly {
            get {
                return ResourceManager.GetString("roleEventsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard (no timesheets) ähnelt.
        /// </summary>
        public static string roleStandard {
            get {
                return ResourceManager.GetString("roleStandard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Supervisor (no timesheets) ähnelt.
        /// </summary>
        public static string roleSupervisor {
            get {
                return ResourceManager.GetString("roleSupervisor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System Engineer ähnelt.
        /// </summary>
        public static string roleSystemEngineer {
            get {
                return ResourceManager.GetString("roleSystemEngineer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Timesheets Administrator (with timesheets) ähnelt.
        /// </summary>
        public static string roleTimesheetAdministrator {
            get {
                return ResourceManager.GetString("roleTimesheetAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Timesheets only (with timesheets) ähnelt.
        /// </summary>
        public static string roleTimesheetOnly {
            get {
                return ResourceManager.GetString("roleTimesheetOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Token Administrator ähnelt.
        /// </summary>
        public static string roleTokenAdministrator {
            get {
                return ResourceManager.GetString("roleTokenAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please set your Net2 connection! ähnelt.
        /// </summary>
        public static string saveFirst {
            get {
                return ResourceManager.GetString("saveFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save current settings ähnelt.
        /// </summary>
        public static string saveSettings {
            get {
                return ResourceManager.GetString("saveSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please save your settings ähnelt.
        /// </summary>
        public static string saveSettingsFirst {
            get {
                return ResourceManager.GetString("saveSettingsFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select ähnelt.
        /// </summary>
        public static string selectTimezone {
            get {
                return ResourceManager.GetString("selectTimezone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Send test üammail ähnelt.
        /// </summary>
        public static string sendTestEmail {
            get {
                return ResourceManager.GetString("sendTestEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The service is already stopped ähnelt.
        /// </summary>
        public static string serviceAlreadyStopped {
            get {
                return ResourceManager.GetString("serviceAlreadyStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Configuring the firewall has failed. ähnelt.
        /// </summary>
        public static string serviceAPIConfigFirewallFailed {
            get {
                return ResourceManager.GetString("serviceAPIConfigFirewallFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service Api interface ähnelt.
        /// </summary>
        public static string serviceAPIInterface {
            get {
                return ResourceManager.GetString("serviceAPIInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service runtime settings: ähnelt.
        /// </summary>
        public static string serviceAPIParameters {
            get {
                return ResourceManager.GetString("serviceAPIParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service settings ähnelt.
        /// </summary>
        public static string serviceAPISettings {
            get {
                return ResourceManager.GetString("serviceAPISettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service control: ähnelt.
        /// </summary>
        public static string serviceControl {
            get {
                return ResourceManager.GetString("serviceControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service is already running. Possibly owned by other instance ähnelt.
        /// </summary>
        public static string serviceIsAlreadyRunning {
            get {
                return ResourceManager.GetString("serviceIsAlreadyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 service is running ähnelt.
        /// </summary>
        public static string serviceIsRunning {
            get {
                return ResourceManager.GetString("serviceIsRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 service is stopped ähnelt.
        /// </summary>
        public static string serviceIsStopped {
            get {
                return ResourceManager.GetString("serviceIsStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 service is not yet installed ähnelt.
        /// </summary>
        public static string serviceNotInstalled {
            get {
                return ResourceManager.GetString("serviceNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service ähnelt.
        /// </summary>
        public static string serviceStatus {
            get {
                return ResourceManager.GetString("serviceStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service version ähnelt.
        /// </summary>
        public static string serviceVersion {
            get {
                return ResourceManager.GetString("serviceVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Configuring ACL has failed. ähnelt.
        /// </summary>
        public static string setACLFailed {
            get {
                return ResourceManager.GetString("setACLFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set fixed interval ähnelt.
        /// </summary>
        public static string setFixedInterval {
            get {
                return ResourceManager.GetString("setFixedInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set fixed times ähnelt.
        /// </summary>
        public static string setFixedTimes {
            get {
                return ResourceManager.GetString("setFixedTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 host: ähnelt.
        /// </summary>
        public static string setNet2Host {
            get {
                return ResourceManager.GetString("setNet2Host", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 password: ähnelt.
        /// </summary>
        public static string setNet2Password {
            get {
                return ResourceManager.GetString("setNet2Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronisation interval (in seconds) ähnelt.
        /// </summary>
        public static string setSyncInterval {
            get {
                return ResourceManager.GetString("setSyncInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings ähnelt.
        /// </summary>
        public static string settingsManager {
            get {
                return ResourceManager.GetString("settingsManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show log content ähnelt.
        /// </summary>
        public static string showlastLog {
            get {
                return ResourceManager.GetString("showlastLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show last log ähnelt.
        /// </summary>
        public static string showLogButton {
            get {
                return ResourceManager.GetString("showLogButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The signup process failed: ähnelt.
        /// </summary>
        public static string signupFailed {
            get {
                return ResourceManager.GetString("signupFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 signup failed ähnelt.
        /// </summary>
        public static string signupNet2Failed {
            get {
                return ResourceManager.GetString("signupNet2Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Register Paxton Net2 with LORDATOR ähnelt.
        /// </summary>
        public static string signUpToNet2 {
            get {
                return ResourceManager.GetString("signUpToNet2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entra SMTP interface) ähnelt.
        /// </summary>
        public static string smtpEntra {
            get {
                return ResourceManager.GetString("smtpEntra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SMTP host ähnelt.
        /// </summary>
        public static string smtpHost {
            get {
                return ResourceManager.GetString("smtpHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail (SMTP) settings ähnelt.
        /// </summary>
        public static string smtpMailSettings {
            get {
                return ResourceManager.GetString("smtpMailSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SMTP port ähnelt.
        /// </summary>
        public static string smtpPort {
            get {
                return ResourceManager.GetString("smtpPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard SMTP interface) ähnelt.
        /// </summary>
        public static string smtpStandard {
            get {
                return ResourceManager.GetString("smtpStandard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail username ähnelt.
        /// </summary>
        public static string smtpUserName {
            get {
                return ResourceManager.GetString("smtpUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string startLORDATORWebServerMgr {
            get {
                return ResourceManager.GetString("startLORDATORWebServerMgr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start service ähnelt.
        /// </summary>
        public static string startService {
            get {
                return ResourceManager.GetString("startService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start / Stop ähnelt.
        /// </summary>
        public static string startStopService {
            get {
                return ResourceManager.GetString("startStopService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop ähnelt.
        /// </summary>
        public static string stopService {
            get {
                return ResourceManager.GetString("stopService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subject: ähnelt.
        /// </summary>
        public static string subject {
            get {
                return ResourceManager.GetString("subject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prefix ähnelt.
        /// </summary>
        public static string subjectPrefix {
            get {
                return ResourceManager.GetString("subjectPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prefix the email subject with a text or with a EM environment tag. ähnelt.
        /// </summary>
        public static string subjectPrefixTT {
            get {
                return ResourceManager.GetString("subjectPrefixTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Configuration status ähnelt.
        /// </summary>
        public static string subjTestEmail {
            get {
                return ResourceManager.GetString("subjTestEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronize every N seconds ähnelt.
        /// </summary>
        public static string syncFixedIntervalHdr {
            get {
                return ResourceManager.GetString("syncFixedIntervalHdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronize every day at ähnelt.
        /// </summary>
        public static string syncFixedTimes {
            get {
                return ResourceManager.GetString("syncFixedTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronization interval (in seconds) ähnelt.
        /// </summary>
        public static string syncIntervalInSec {
            get {
                return ResourceManager.GetString("syncIntervalInSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Time list ähnelt.
        /// </summary>
        public static string SyncTimesHdr {
            get {
                return ResourceManager.GetString("SyncTimesHdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sync timezone: ähnelt.
        /// </summary>
        public static string syncTimezone {
            get {
                return ResourceManager.GetString("syncTimezone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System ID ähnelt.
        /// </summary>
        public static string systemIdentifier {
            get {
                return ResourceManager.GetString("systemIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tenant ID ähnelt.
        /// </summary>
        public static string tenantId {
            get {
                return ResourceManager.GetString("tenantId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Test email has been sent. Please check your inbox, then save your settings ähnelt.
        /// </summary>
        public static string testEmailSent {
            get {
                return ResourceManager.GetString("testEmailSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Only show messages containing ähnelt.
        /// </summary>
        public static string textToFilter {
            get {
                return ResourceManager.GetString("textToFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Highlight ähnelt.
        /// </summary>
        public static string textToHighLight {
            get {
                return ResourceManager.GetString("textToHighLight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trial expired ähnelt.
        /// </summary>
        public static string trialExpired {
            get {
                return ResourceManager.GetString("trialExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Configuration status is: Trial expired ähnelt.
        /// </summary>
        public static string trialExpiredMess {
            get {
                return ResourceManager.GetString("trialExpiredMess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check report type(s) that shall be included in daily reports ähnelt.
        /// </summary>
        public static string tt_reportTypes {
            get {
                return ResourceManager.GetString("tt_reportTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set certificate verification behavior ähnelt.
        /// </summary>
        public static string ttAllowSelfSignedCert {
            get {
                return ResourceManager.GetString("ttAllowSelfSignedCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automaticly view log in notepad at each restart ähnelt.
        /// </summary>
        public static string ttAutoLog {
            get {
                return ResourceManager.GetString("ttAutoLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wait for temporary file cleanup at service start ähnelt.
        /// </summary>
        public static string ttDelayedStart {
            get {
                return ResourceManager.GetString("ttDelayedStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Only show messages containing ähnelt.
        /// </summary>
        public static string ttFilter {
            get {
                return ResourceManager.GetString("ttFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Highlight ähnelt.
        /// </summary>
        public static string ttHighlight {
            get {
                return ResourceManager.GetString("ttHighlight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Api Interface certification file ähnelt.
        /// </summary>
        public static string ttServiceAPICertFile {
            get {
                return ResourceManager.GetString("ttServiceAPICertFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password for Api Interface certificate PKCS #12 ähnelt.
        /// </summary>
        public static string ttServiceAPICertPassword {
            get {
                return ResourceManager.GetString("ttServiceAPICertPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service API interface ITService to start ähnelt.
        /// </summary>
        public static string ttServiceAPIInterface {
            get {
                return ResourceManager.GetString("ttServiceAPIInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Api Interface password ähnelt.
        /// </summary>
        public static string ttServiceAPIPassword {
            get {
                return ResourceManager.GetString("ttServiceAPIPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ipv4 port for HTTP service ähnelt.
        /// </summary>
        public static string ttServiceAPIPort {
            get {
                return ResourceManager.GetString("ttServiceAPIPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Secured Socket Layer protocol for the Api interface ähnelt.
        /// </summary>
        public static string ttServiceAPISSLProto {
            get {
                return ResourceManager.GetString("ttServiceAPISSLProto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Api Interface username ähnelt.
        /// </summary>
        public static string ttServiceAPIUser {
            get {
                return ResourceManager.GetString("ttServiceAPIUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ultimate / 5 users ähnelt.
        /// </summary>
        public static string ultimate {
            get {
                return ResourceManager.GetString("ultimate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unfiltered ähnelt.
        /// </summary>
        public static string unfiltered {
            get {
                return ResourceManager.GetString("unfiltered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Don&apos;t filter content, display every message ähnelt.
        /// </summary>
        public static string unfilteredTT {
            get {
                return ResourceManager.GetString("unfilteredTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unknown state ähnelt.
        /// </summary>
        public static string unknown {
            get {
                return ResourceManager.GetString("unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delayed Start ähnelt.
        /// </summary>
        public static string useDelayedStart {
            get {
                return ResourceManager.GetString("useDelayedStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronization with a constant time interval ähnelt.
        /// </summary>
        public static string useFixedInterval {
            get {
                return ResourceManager.GetString("useFixedInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Synchronization at fixed times ähnelt.
        /// </summary>
        public static string useFixedTimes {
            get {
                return ResourceManager.GetString("useFixedTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Use Gmail SMTP server ähnelt.
        /// </summary>
        public static string useGmail {
            get {
                return ResourceManager.GetString("useGmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Use Hotmail SMTP server ähnelt.
        /// </summary>
        public static string useHotmail {
            get {
                return ResourceManager.GetString("useHotmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Use mail ähnelt.
        /// </summary>
        public static string useMail {
            get {
                return ResourceManager.GetString("useMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Activate mail sending of statistical reports after the synchronization process ähnelt.
        /// </summary>
        public static string useMailTT {
            get {
                return ResourceManager.GetString("useMailTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User name: ähnelt.
        /// </summary>
        public static string userName {
            get {
                return ResourceManager.GetString("userName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Activate SMTP mail sending ähnelt.
        /// </summary>
        public static string useSMTP {
            get {
                return ResourceManager.GetString("useSMTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Use Yahoo SMTP server ähnelt.
        /// </summary>
        public static string useYahoo {
            get {
                return ResourceManager.GetString("useYahoo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Validate ähnelt.
        /// </summary>
        public static string validate {
            get {
                return ResourceManager.GetString("validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Copy and paste a licence, press the ok button to validate the licence ähnelt.
        /// </summary>
        public static string validateLicenceTooltip {
            get {
                return ResourceManager.GetString("validateLicenceTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbose ähnelt.
        /// </summary>
        public static string verbose {
            get {
                return ResourceManager.GetString("verbose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warn when service tries to clean old temporary files at start (potential performance impact at start) ähnelt.
        /// </summary>
        public static string waitForTempClean {
            get {
                return ResourceManager.GetString("waitForTempClean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnings ähnelt.
        /// </summary>
        public static string warnings {
            get {
                return ResourceManager.GetString("warnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set log level to Warning ähnelt.
        /// </summary>
        public static string warningsTT {
            get {
                return ResourceManager.GetString("warningsTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2 (U4) connection is not configured. Please configure it ähnelt.
        /// </summary>
        public static string warnUnconfigured {
            get {
                return ResourceManager.GetString("warnUnconfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net2ApiTsServer.exe could not be found ähnelt.
        /// </summary>
        public static string webServerIsMissing {
            get {
                return ResourceManager.GetString("webServerIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You are in a wrong state, please have a look at the log files for details ähnelt.
        /// </summary>
        public static string wrongState {
            get {
                return ResourceManager.GetString("wrongState", resourceCulture);
            }
        }
    }
}

/*
 * Supplies fixed strings through parameterless static methods: control and form names, default
 * captions, file dialog filters, composite format strings, SQL text, culture names and log
 * messages. Each method returns a string literal and takes no input, so repeated calls give the
 * same interned instance and the class holds no state. Strings with numbered placeholders are
 * meant for string.Format with at least as many arguments as their highest index plus one. Some
 * messages are fragments that read correctly only when joined around a value, or when a word from
 * a neighbouring method fills their placeholder.
 */
namespace Localization
{
    /// <summary>
    /// The literals the forms and controllers read: control names, default texts, file names, formats and log texts.
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// Values shaped like control names can be matched against a control's Name or used as
        /// resource keys, so an edit here needs the same edit wherever that name appears.
        /// </summary>
        public static string Text17() { return "sampleTimeLabel1"; }
        public static string Text19() { return "closeButton"; }
        public static string Text20() { return "OK"; }
        public static string Text24() { return ""; }
        /// <summary>
        /// A font family name as the Font class takes it; it has to name an installed family, and
        /// the light variant further down is a separate family name rather than a style of this
        /// one.
        /// </summary>
        public static string Text25() { return "Segoe UI"; }
        public static string Text26() { return "EditGroupBox"; }
        /// <summary>
        /// The filter form's texts run from here to its form name, and the highlight form's block
        /// after it reuses the same control names with its own captions.
        /// </summary>
        public static string Text27() { return "Only show messages containing"; }
        public static string Text28() { return "CaseSensitiveCheckbox"; }
        public static string Text29() { return "Case Sensitive Search"; }
        public static string Text30() { return "OkBtn"; }
        public static string Text31() { return "TextBox_Str"; }
        public static string Text32() { return "Close"; }
        public static string Text33() { return "FilterForm"; }
        public static string Text34() { return "Text to filter"; }
        public static string Text35() { return "EditGroupBox"; }
        public static string Text36() { return "Highlight"; }
        public static string Text37() { return "OkBtn"; }
        public static string Text38() { return "TextBox_Str"; }
        public static string Text39() { return "HighlightForm"; }
        public static string Text40() { return "Text to colorize"; }
        /// <summary>
        /// A file dialog filter is made of description and pattern pairs joined by vertical bars;
        /// this one holds a single pair, so the dialog offers text files only.
        /// </summary>
        public static string Text41() { return "Text files (*.txt)|*.txt"; }
        /// <summary>
        /// A file name with the .txt extension, which the single-pair filter above selects.
        /// </summary>
        public static string Text42() { return "SystemIdentifier.txt"; }
        public static string Text43() { return "Import licence file"; }
        /// <summary>
        /// Two pairs, licence files first and then all files; a file dialog preselects the first
        /// pair while FilterIndex keeps its default of 1.
        /// </summary>
        public static string Text44() { return "Licence files (*.lic)|*.lic|All files (*.*)|*.*"; }
        /// <summary>
        /// A licence file name whose .lic extension matches the first pair of the filter above.
        /// </summary>
        public static string Text45() { return "licence.lic"; }
        public static string Text46() { return "PnlLicence"; }
        public static string Text47() { return "GrpBxLicenceType"; }
        public static string Text48() { return "Licence type"; }
        public static string Text49() { return "RBctlUltimLicence"; }
        /// <summary>
        /// The three licence captions correspond to the Ultimate, Professional and Basic members of
        /// LicenceKind, whose values 5, 4 and 2 keep that order from highest to lowest.
        /// </summary>
        public static string Text50() { return "Ultimate / 5 users"; }
        public static string Text51() { return "RBctlProfLicence"; }
        public static string Text52() { return "One user professional"; }
        public static string Text53() { return "RBctlBasicLicence"; }
        public static string Text54() { return "HTTP Basic"; }
        public static string Text55() { return "GrpBxApplicationVer"; }
        public static string Text56() { return "Program version"; }
        public static string Text57() { return "LblVersion"; }
        public static string Text58() { return "Version"; }
        public static string Text59() { return "GrpBoxLicenceStatus"; }
        public static string Text60() { return "Licence status"; }
        public static string Text61() { return "LblLicenceStatus"; }
        public static string Text62() { return "Application is not licenced"; }
        public static string Text63() { return "LblLicenceInfo"; }
        public static string Text64() { return "Licence"; }
        public static string Text65() { return "GrpBxLicenceCode"; }
        public static string Text66() { return "Licence code"; }
        public static string Text67() { return "BtnImportLicence"; }
        public static string Text68() { return "Import Licence File"; }
        public static string Text69() { return "GrpBxSysIdentifier"; }
        public static string Text70() { return "System ID"; }
        public static string Text71() { return "PBoxExportLicense"; }
        public static string Text72() { return "TxtLicenceHashValue"; }
        public static string Text73() { return "LicenceView"; }
        /// <summary>
        /// Carriage return followed by line feed, the line break Windows uses and the value
        /// Environment.NewLine gives there.
        /// </summary>
        public static string Text74() { return "\r\n"; }
        public static string Text75() { return "\r\n"; }
        public static string Text76() { return "countdownBar"; }
        public static string Text77() { return "autoCheckBox"; }
        public static string Text78() { return "Automatic"; }
        public static string Text79() { return "highlightCheckBox"; }
        public static string Text80() { return "filterCheckBox"; }
        public static string Text81() { return "highlightButton"; }
        public static string Text82() { return "Highlight"; }
        public static string Text83() { return "filterButton"; }
        public static string Text84() { return "Filter"; }
        public static string Text85() { return "showLogButton"; }
        public static string Text86() { return "Show log content"; }
        public static string Text87() { return "lastLogGroupBox"; }
        public static string Text88() { return "Last log content:"; }
        public static string Text89() { return "logTextBox"; }
        public static string Text90() { return "titleLabel"; }
        public static string Text91() { return "Log"; }
        public static string Text92() { return "LogPanel"; }
        /// <summary>
        /// Short lower-case tags; when compared with == or string.Equals without options, the
        /// comparison is ordinal and case sensitive, so their exact casing has to be kept.
        /// </summary>
        public static string Text93() { return "entra"; }
        public static string Text94() { return "smtp"; }
        public static string Text95() { return "reportsCheckBox"; }
        public static string Text96() { return "errorsRadioButton"; }
        public static string Text97() { return "warningsRadioButton"; }
        public static string Text98() { return "unfilteredRadioButton"; }
        public static string Text99() { return "filterGroupBox"; }
        public static string Text100() { return "smtp.office365.com"; }
        public static string Text101() { return "buttonPanel"; }
        public static string Text102() { return "scrollPanel"; }
        public static string Text103() { return "contentPanel"; }
        public static string Text104() { return "subjectPrefixGroupBox"; }
        public static string Text105() { return "Subject prefix:"; }
        public static string Text106() { return "subjectPrefixTextBox"; }
        public static string Text107() { return "subjectPrefixLabel"; }
        public static string Text108() { return "Prefix"; }
        public static string Text109() { return "testEmailButton"; }
        public static string Text110() { return "Send test email"; }
        public static string Text111() { return "mailServerGroupBox"; }
        public static string Text112() { return "Please configure a Mail server"; }
        public static string Text113() { return "standardSmtpRadioButton"; }
        public static string Text114() { return "Standard SMTP interface"; }
        public static string Text115() { return "destinationGroupBox"; }
        public static string Text116() { return "Destination:"; }
        public static string Text117() { return "mailToTextBox"; }
        public static string Text118() { return ""; }
        public static string Text119() { return "mailToLabel"; }
        public static string Text120() { return "To:"; }
        public static string Text121() { return "smtpGroupBox"; }
        public static string Text122() { return "Mail (SMTP) settings"; }
        public static string Text123() { return "userNameLabel"; }
        public static string Text124() { return "User name:"; }
        public static string Text125() { return "userNameTextBox"; }
        public static string Text126() { return "passwordLabel"; }
        public static string Text127() { return "Password"; }
        public static string Text128() { return "passwordTextBox"; }
        public static string Text129() { return "port587RadioButton"; }
        /// <summary>
        /// Ports kept as caption text: 587 is the standard mail submission port and 25 the classic
        /// SMTP relay port; converting either to a number needs int.Parse or similar.
        /// </summary>
        public static string Text130() { return "587"; }
        public static string Text131() { return "port25RadioButton"; }
        public static string Text132() { return "25"; }
        public static string Text133() { return "mailFromTextBox"; }
        public static string Text134() { return "mailFromLabel"; }
        public static string Text135() { return "Sender mail:"; }
        public static string Text136() { return "smtpHostTextBox"; }
        public static string Text137() { return "localhost"; }
        public static string Text138() { return "smtpPortLabel"; }
        public static string Text139() { return "SMTP port"; }
        public static string Text140() { return "smtpHostLabel"; }
        public static string Text141() { return "SMTP host"; }
        public static string Text142() { return "titleLabel"; }
        public static string Text143() { return "Mail"; }
        public static string Text144() { return "useMailCheckBox"; }
        public static string Text145() { return "Use mail"; }
        public static string Text146() { return "entraRadioButton"; }
        public static string Text147() { return "Entra SMTP interface"; }
        public static string Text148() { return "tenantIdLabel"; }
        public static string Text149() { return "Tenant ID"; }
        public static string Text150() { return "tenantIdTextBox"; }
        public static string Text151() { return "MailSettingsControl"; }
        /// <summary>
        /// SendKeys notation for the Tab key; the braces matter, because SendKeys given TAB without
        /// them types the three letters T, A and B.
        /// </summary>
        public static string Text152() { return "{TAB}"; }
        /// <summary>
        /// Two placeholders: string.Format with 10 and 5 gives "StartProgress(): refresh steps: 10,
        /// increment: 5."; passing only one argument throws FormatException.
        /// </summary>
        public static string Text153() { return "StartProgress(): refresh steps: {0}, increment: {1}."; }
        public static string Text154() { return "logoPictureBox"; }
        public static string Text155() { return "mainMenuStrip"; }
        public static string Text156() { return "fileMenuItem"; }
        /// <summary>
        /// The ampersand marks F as the menu's access key, so Alt+F opens it and the ampersand
        /// itself is not drawn; a visible ampersand would need doubling.
        /// </summary>
        public static string Text157() { return "&File"; }
        public static string Text158() { return "saveSettingsMenuItem"; }
        public static string Text159() { return "Save current settings"; }
        public static string Text160() { return "closeWindowMenuItem"; }
        public static string Text161() { return "Close the manager window"; }
        public static string Text162() { return "exitSeparator"; }
        public static string Text163() { return "exitMenuItem"; }
        public static string Text164() { return "Exit"; }
        public static string Text165() { return "aboutMenu"; }
        public static string Text166() { return "About"; }
        public static string Text167() { return "aboutMenuItem"; }
        public static string Text168() { return "About"; }
        public static string Text169() { return "nextButton"; }
        public static string Text170() { return "previousButton"; }
        public static string Text171() { return "saveButton"; }
        public static string Text172() { return "statusStrip"; }
        public static string Text173() { return "Segoe UI Light"; }
        public static string Text174() { return "titleLabel"; }
        public static string Text175() { return "Settings"; }
        public static string Text176() { return "progressBar"; }
        /// <summary>
        /// WinForms designer resource key for the form's own icon, where $this stands for the form
        /// being designed.
        /// </summary>
        public static string Text177() { return "$this.Icon"; }
        public static string Text178() { return "MainForm"; }
        public static string Text179() { return "Configuration"; }
        public static string Text180() { return "MainForm"; }
        public static string Text181() { return "System engineer"; }
        public static string Text182() { return "mainPanel"; }
        public static string Text183() { return "messageLabel"; }
        public static string Text184() { return "Parameters"; }
        public static string Text185() { return "warningPictureBox"; }
        public static string Text186() { return "selfSignedCheckBox"; }
        public static string Text187() { return "Allow self signed certificate"; }
        public static string Text188() { return "userNameTextBox"; }
        public static string Text189() { return "statusPictureBox"; }
        public static string Text190() { return "authenticateButton"; }
        public static string Text191() { return "Authenticate"; }
        public static string Text192() { return "connectButton"; }
        public static string Text193() { return "Connect"; }
        public static string Text194() { return "userNameLabel"; }
        public static string Text195() { return "hostTextBox"; }
        public static string Text196() { return "passwordTextBox"; }
        public static string Text197() { return ""; }
        public static string Text198() { return "passwordLabel"; }
        public static string Text199() { return "hostLabel"; }
        public static string Text200() { return "Net2 to API gateway"; }
        public static string Text201() { return "titleLabel"; }
        public static string Text202() { return "Paxton Net2 Connection"; }
        public static string Text203() { return "ConnectionSettingsControl"; }
        /// <summary>
        /// The widest label names the same three protocols ServiceApiSettings sets as its default
        /// SslProtocol flags, Tls12 | Tls11 | Tls; the following labels narrow the set down to
        /// single protocols.
        /// </summary>
        public static string Text204() { return "TLS 1.2, 1.1, 1.0"; }
        public static string Text205() { return "TLS 1.2, 1.1"; }
        public static string Text206() { return "TLS 1.2"; }
        public static string Text207() { return "TLS 1.1"; }
        public static string Text208() { return "TLS 1.0"; }
        /// <summary>
        /// Starts with a vertical bar so it can follow an existing description and pattern pair; on
        /// its own it splits into three parts, an odd count, and a file dialog rejects it with
        /// ArgumentException.
        /// </summary>
        public static string Text209() { return "|All files (*.*)|*.*"; }
        public static string Text210() { return "parametersGroup"; }
        public static string Text211() { return "Service runtime settings:"; }
        public static string Text212() { return "sslProtocolComboBox"; }
        public static string Text213() { return "checkCertificateButton"; }
        public static string Text214() { return "Check certificate"; }
        public static string Text215() { return "certPasswordTextBox"; }
        public static string Text216() { return ""; }
        public static string Text217() { return "certPasswordLabel"; }
        public static string Text218() { return "Cert password"; }
        public static string Text219() { return "certFileTextBox"; }
        public static string Text220() { return ""; }
        public static string Text221() { return "certFileLabel"; }
        public static string Text222() { return "Cert File"; }
        /// <summary>
        /// ServiceAPIInterfaceType pairs the choices a control like this can offer: HTTP and Local
        /// share 1, HTTPS and All share 2, and 0 is None, so a scheme and a scope can't be picked
        /// apart.
        /// </summary>
        public static string Text223() { return "interfaceComboBox"; }
        public static string Text224() { return "interfaceLabel"; }
        public static string Text225() { return "Service Api interface"; }
        /// <summary>
        /// ServiceApiSettings starts InputServiceAPIPort at 6091; a TCP port lies between 0 and
        /// 65535, so a numeric input needs a range reaching at least that value to show the
        /// default.
        /// </summary>
        public static string Text226() { return "portNumeric"; }
        public static string Text227() { return "userNameLabel"; }
        public static string Text228() { return "userNameTextBox"; }
        public static string Text229() { return ""; }
        public static string Text230() { return "passwordTextBox"; }
        public static string Text231() { return ""; }
        public static string Text232() { return "passwordLabel"; }
        public static string Text233() { return "portLabel"; }
        public static string Text234() { return "Port to bind to"; }
        public static string Text235() { return "Service settings"; }
        public static string Text236() { return "restartLabel"; }
        public static string Text237() { return "Restart"; }
        public static string Text238() { return "ServiceApiSettingsPanel"; }
        public static string Text274() { return "linkContextMenu"; }
        public static string Text275() { return "copyMenuItem"; }
        public static string Text276() { return "Copy to clipboard"; }
        /// <summary>
        /// Delayed start is a Windows service start mode that starts an automatic service some time
        /// after the other automatic services have started.
        /// </summary>
        public static string Text278() { return "delayedStartCheckBox"; }
        public static string Text279() { return "Delayed Start"; }
        public static string Text280() { return "webServerPictureBox"; }
        public static string Text281() { return "linkGroupBox"; }
        public static string Text282() { return "Open web application in your default web browser"; }
        public static string Text283() { return "linkLabel"; }
        public static string Text284() { return "http://localhost/"; }
        /// <summary>
        /// A resource key in the control.Property shape, here the Image property of the picture box
        /// named in the next method.
        /// </summary>
        public static string Text285() { return "webAppPictureBox.Image"; }
        public static string Text286() { return "webAppPictureBox"; }
        public static string Text287() { return "statusGroupBox"; }
        public static string Text288() { return "Service"; }
        public static string Text289() { return "statusPictureBox"; }
        public static string Text290() { return "statusLabel"; }
        public static string Text291() { return "Unknown state"; }
        public static string Text292() { return "Service control:"; }
        public static string Text293() { return "startStopButton"; }
        /// <summary>
        /// Starting caption for the start and stop button; the tray menu further down carries the
        /// same caption for its start item.
        /// </summary>
        public static string Text294() { return "Start service"; }
        public static string Text295() { return "ServiceControlPanel"; }
        public static string Text296() { return "www.intoaccess.com"; }
        public static string Text297() { return "bannerPictureBox"; }
        public static string Text298() { return "$this.Icon"; }
        public static string Text299() { return "support@intoaccess.com"; }
        public static string Text300() { return "https://www.intoaccess.com"; }
        public static string Text301() { return "progressBar"; }
        public static string Text302() { return "serviceVersionLabel"; }
        public static string Text303() { return "1.0"; }
        public static string Text304() { return "serviceVersionCaptionLabel"; }
        public static string Text305() { return "Service version"; }
        public static string Text306() { return "mailIcon"; }
        public static string Text307() { return "rightLabel"; }
        public static string Text308() { return "\u00A9 IntoAccess"; }
        public static string Text309() { return "appVersionCaptionLabel"; }
        public static string Text310() { return "Version"; }
        public static string Text311() { return "Right click to open log"; }
        public static string Text312() { return "titleLabel"; }
        public static string Text313() { return "Settings"; }
        public static string Text314() { return "CleanupProgressForm"; }
        public static string Text315() { return "https://www.intoaccess.com"; }
        public static string Text316() { return "mailto:support@intoaccess.com"; }
        /// <summary>
        /// Pads each value to at least two digits: string.Format with 7 and 5 gives 07:05, with 12
        /// and 0 gives 12:00, and 123 still prints in full because 00 sets only a minimum width.
        /// </summary>
        public static string Text317() { return "{0:00}:{1:00}"; }
        public static string Text318() { return "timezoneGroup"; }
        public static string Text319() { return "Sync timezone:"; }
        public static string Text320() { return "timezoneLabel"; }
        public static string Text321() { return "Select"; }
        public static string Text322() { return "Text"; }
        public static string Text323() { return "timezoneCombo"; }
        public static string Text324() { return "Value"; }
        public static string Text325() { return "fixedTimesRadio"; }
        public static string Text326() { return "Synchronization at fixed times"; }
        public static string Text327() { return "intervalRadio"; }
        /// <summary>
        /// SyncTimingSettings holds both SyncFixedTimes and SyncInterval together with one boolean,
        /// so the values of both modes survive while only one of these two radio choices is
        /// selected.
        /// </summary>
        public static string Text328() { return "Synchronization with a constant time interval"; }
        public static string Text329() { return "syncTimesGroup"; }
        public static string Text330() { return "Synchronize every day at"; }
        public static string Text331() { return "addTimeButton"; }
        public static string Text332() { return "Add"; }
        public static string Text333() { return "timesPanel"; }
        public static string Text334() { return "sampleRemoveButton2"; }
        public static string Text335() { return "Remove"; }
        /// <summary>
        /// Sample times: Time.CompareTo orders by minutes since midnight, so 00:00 counts as 0 and
        /// 12:00 as 12 * 60 = 720, sorting after it.
        /// </summary>
        public static string Text336() { return "12:00"; }
        public static string Text337() { return "00:00"; }
        public static string Text338() { return "syncIntervalGroup"; }
        public static string Text339() { return "syncIntervalInput"; }
        public static string Text340() { return "syncIntervalLabel"; }
        /// <summary>
        /// The unit is named in the label, so a value entered here reads as seconds: 60 is one
        /// minute and 3600 one hour.
        /// </summary>
        public static string Text341() { return "Synchronization interval (in seconds)"; }
        public static string Text342() { return "Time list"; }
        public static string Text343() { return "SyncSettingsControl"; }
        /// <summary>
        /// The doubled backslash is a single backslash in the string, so this relative path is a
        /// folder and a file name below whatever directory it is combined with.
        /// </summary>
        public static string Text344() { return "Net2 Access Control\\Net2.mdf"; }
        /// <summary>
        /// TOP 1 limits the result to at most one row, so an empty table yields an empty result
        /// rather than an error; with no ORDER BY, which row comes back is not defined.
        /// </summary>
        public static string Text345() { return "SELECT TOP 1 * FROM dbo.Events"; }
        /// <summary>
        /// Meant for a query that yields no result table at all, a different case from a table that
        /// has zero rows.
        /// </summary>
        public static string Text346() { return "The query did not return any result table."; }
        /// <summary>
        /// SET NOCOUNT ON stops SQL Server sending the count of rows each statement affects, which
        /// trims the messages a batch returns alongside its data.
        /// </summary>
        public static string Text347() { return "SET NOCOUNT ON"; }
        public static string Text348() { return ""; }
        /// <summary>
        /// Culture names in language-region form as new CultureInfo takes them;
        /// LicenceKindFormatter.Format builds its culture the same way, and a name the system does
        /// not know makes that constructor throw CultureNotFoundException.
        /// </summary>
        public static string Text349() { return "en-US"; }
        public static string Text350() { return "fr-FR"; }
        public static string Text351() { return "nl-NL"; }
        public static string Text352() { return "de-DE"; }
        /// <summary>
        /// Ends with an opening quote that the next method closes, so the text reads prefix plus
        /// culture name plus suffix, for example: Language 'en-US' is the default language and
        /// cannot be excluded.
        /// </summary>
        public static string Text353() { return "Language '"; }
        public static string Text354() { return "' is the default language and cannot be excluded."; }
        public static string Text355() { return "Language set to: {0}."; }
        public static string Text356() { return "Tray form initialized, starting up."; }
        /// <summary>
        /// The placeholder takes one of the two words that follow, giving for example
        /// "Configuration dialog closed, settings are configured."
        /// </summary>
        public static string Text357() { return "Configuration dialog closed, settings are {0}."; }
        public static string Text358() { return "not configured"; }
        public static string Text359() { return "configured"; }
        public static string Text360() { return "Configuration dialog aborted, closing the application."; }
        public static string Text361() { return "Exit selected, closing the application."; }
        public static string Text362() { return "No licence found."; }
        /// <summary>
        /// Ends with a colon and a space so a reason can be appended after it; the firewall failure
        /// message below ends the same way.
        /// </summary>
        public static string Text363() { return "The licence could not be read: "; }
        public static string Text364() { return "Starting the IntoAccess web server."; }
        public static string Text365() { return "The IntoAccess web server could not be started."; }
        public static string Text366() { return "Starting the service."; }
        public static string Text367() { return "Stopping the service."; }
        public static string Text368() { return "IntoAccess web server configuration received: {0}."; }
        public static string Text369() { return "IntoAccess Web Server"; }
        /// <summary>
        /// Two placeholders in order, the TCP port first and the program path second, each already
        /// wrapped in quotes by the literal itself.
        /// </summary>
        public static string Text370() { return "Adding firewall rule: TCP port '{0}', path '{1}'."; }
        public static string Text371() { return "Configuring the firewall has failed: "; }
        public static string Text372() { return "IntoAccess web server is already configured."; }
        public static string Text373() { return "IntoAccess web server configuration is outdated, sending the current configuration."; }
        public static string Text374() { return "Configuration sent to the IntoAccess web server, restarting it."; }
        public static string Text375() { return "Initial configuration sent to the IntoAccess web server, restarting it."; }
        public static string Text376() { return "The configuration could not be sent to the IntoAccess web server."; }
        public static string Text377() { return "IntoAccess web server configuration has been read."; }
        public static string Text378() { return "IntoAccess web server configuration could not be read."; }
        public static string Text379() { return "IntoAccess web server is not configured yet."; }
        public static string Text380() { return "Could not connect to the IntoAccess web server configurator."; }
        public static string Text381() { return "Settings"; }
        public static string Text382() { return "contextMenu"; }
        public static string Text383() { return "languageMenuItem"; }
        public static string Text384() { return "Language"; }
        public static string Text385() { return "defaultLanguageMenuItem"; }
        /// <summary>
        /// Each language name is written in that language, so a reader can find their own language
        /// whatever language the interface currently shows.
        /// </summary>
        public static string Text386() { return "English"; }
        public static string Text387() { return "secondLanguageMenuItem"; }
        public static string Text388() { return "Deutsch"; }
        public static string Text389() { return "thirdLanguageMenuItem"; }
        /// <summary>
        /// The escape is a c with cedilla, written this way so the source file's encoding cannot
        /// alter the French name.
        /// </summary>
        public static string Text390() { return "Fran\u00E7ais"; }
        public static string Text391() { return "fourthLanguageMenuItem"; }
        public static string Text392() { return "Nederlands"; }
        public static string Text393() { return "languageSeparator"; }
        public static string Text394() { return "configureMenuItem"; }
        public static string Text395() { return "Configure"; }
        public static string Text396() { return "configureSeparator"; }
        public static string Text397() { return "startServiceMenuItem"; }
        public static string Text398() { return "Start service"; }
        public static string Text399() { return "stopServiceMenuItem"; }
        public static string Text400() { return "Stop service"; }
        public static string Text401() { return "exitMenuItem"; }
        public static string Text402() { return "Exit"; }
        public static string Text403() { return "ServiceTrayForm"; }
        public static string Text404() { return "Settings"; }
        public static string Text405() { return "ServiceTrayForm"; }
    }
}

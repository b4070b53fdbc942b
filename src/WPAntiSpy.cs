/*
 * Builds a catalogue of Windows registry tweaks, each an ActionObject tying a Feature to one or
 * more RegKeyValue entries, a CategoryType, a SetStates value and optional build bounds taken from
 * WindowsMinMax. The constructor calls Permissions.SetPrivileges(true) first and then
 * InitFeatures. InitFeatures adds the fixed entries in source order and then starts a thread that
 * appends one Feature.APP entry per package name from Pshell. That thread raises
 * InitializationDone when it finishes, so the App part of ActionObjects is only complete once the
 * event fires. The finalizer calls SetPrivileges(false) and empties the list.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using static WinPrivacyFixLibrary.ActionObject;
using static WinPrivacyFixLibrary.WPAntiSpy;

namespace WinPrivacyFixLibrary
{
    /// <summary>
    /// All state lives in instance fields. Each instance builds its own ActionObjects list, its own
    /// preset lists and its own package-scan thread. Constructing a second instance repeats the
    /// privilege call and rebuilds the whole catalogue from scratch.
    /// </summary>
    public class WPAntiSpy
    {
        /// <summary>
        /// These are full hive prefixes ending in a backslash, joined to relative paths by plain
        /// string concatenation, as in HKLM + @"SOFTWARE\...". Many entries below write the hive
        /// inline instead, either in full or abbreviated as HKLM\ or HKCU\. The paths held in
        /// ActionObjects therefore do not share one spelling of the hive.
        /// </summary>
        private const string HKLM = "HKEY_LOCAL_MACHINE\\";
        private const string HKCU = "HKEY_CURRENT_USER\\";
        /// <summary>
        /// This prefix is used for the class-root entries: the CLSID keys of the oneDrive feature
        /// and the ms-msdt entry. In the ms-msdt entry the prefix is passed alone as the whole
        /// path.
        /// </summary>
        private const string HKCR = "HKEY_CLASSES_ROOT\\";
        /// <summary>
        /// The thread started at the end of InitFeatures raises this event at most once per
        /// instance, never the constructor's thread. The sender is null and the arguments are
        /// EventArgs.Empty. Handlers therefore run on that worker thread.
        /// </summary>
        public event EventHandler InitializationDone;


        /// <summary>
        /// Identifies a tweak. Every ActionObject carries one Feature, but one Feature can be
        /// carried by several ActionObjects with different build ranges, as telemetry, position,
        /// positionUser and appCam are. APP is shared by every per-package entry that the scan
        /// thread adds; those entries pass a package name instead of a registry list.
        /// </summary>
        public enum Feature
        {
            telemetry,
            apppushservice,
            diagtrackService,
            diagTrackLogFile,
            hibernate,
            IPBlacklist,
            numLockAfterBoot,
            musicShortcut,
            downloadShortcut,
            pictureShortcut,
            skyDriveShortcut,
            videsoShortcut,
            documentsShortcut,
            desktopShortcut,
            oneDrive,
            network,
            fastAccess,
            oldClock,
            searchInTaskBar,
            lockscreen,
            p2pnetwork,
            wifishare,
            commercialID,
            smartScreenFilter,
            writeInfo,
            webLangList,
            position,
            positionUser,
            appCam,
            generalCam,
            appMicro,
            generalMicro,
            appNotifications,
            generalNotifications,
            appCalendar,
            CalendarInGeneral,
            appdeniesmsmms,
            generalmmssms,
            appdenierf,
            generalRF,
            denyuncoupled,
            denyfeedback,
            camlockscreen,
            inventorycollector,
            bingsearchloggedin,
            computericon,
            networkicon,
            hidefilesext,
            hiddenfiles,
            hiddensystemfiles,
            smartscreen,
            usedfolders,
            usedfiles,
            dnt,
            siteproposal,
            autoupdate,
            norestart,
            winsideupdates,
            /// <summary>
            /// The leading underscore is needed because a C# identifier cannot begin with a digit.
            /// </summary>
            _3dbuilder,
            windowsalarms,
            windowsphone,
            getstarted,
            zunevideo,
            bingfinance,
            photos,
            zunemusic,
            windowscamera,
            windowsmaps,
            people,
            windowscommunicationsapps,
            solitairecollection,
            bingnews,
            officehub,
            onenote,
            windowscalculator,
            skypeapp,
            bingsports,
            soundrecorder,
            xboxapp,
            APP,
            contactsAccess,
            contactsAppaccess,
            appTracking,
            suggestedApps,
            onlineSpeechPrivacy,
            recognireMe,
            OOBE,
            feedbackTimes,
            generalAccountInfo,
            appAccountInfo,
            generalTelephone,
            appTelephone,
            generalCallList,
            appCallList,
            generalMail,
            appMail,
            generalTasks,
            appTasks,
            appBackground,
            generalAppDiagnostic,
            appAppDiagnostic,
            generalDocuments,
            appDocuments,
            generalPictures,
            appPictures,
            generalVideos,
            appVideos,
            generalFileSystem,
            appFileSystem,
            disableWebSearch,
            Win11_classicStartMenu,
            Win11_SnapAssistFlyout,
            Win11_WidgetIcon,
            Win11_TaskBarAlignment, 
            /// <summary>
            /// Hyphens are not allowed in C# identifiers, so the identifier is written with
            /// underscores. InitFeatures uses it for the single ms-msdt entry under the classes
            /// root.
            /// </summary>
            WinVulnerability_CVE_2022_30190,
            Win11_SyncProviderNotifications,
            Win11_LockScreenTips,
            Win11_TipsSuggestionsNotifications,
            Win11_LetsFinishSettingUpYourDevice,
            Win11_WindowsWelcomeExperience,
            Win11_StartMenuRecommendations,
            microsoftAccountsNotificationBadging
        
        }

        /// <summary>
        /// Starts empty, and neither the constructor nor InitFeatures adds anything to it.
        /// </summary>
        public List<Feature> ForLiteVersionDisabled = new List<Feature>();

        /// <summary>
        /// A preset of Feature values, not of ActionObjects. Every value here also appears in
        /// ParanoidFeatures, which adds the capability-consent features on top. Several features
        /// listed here, such as telemetry, are carried by more than one ActionObject, each with its
        /// own build range. Because this is an instance field, each WPAntiSpy has its own copy, and
        /// edits made through one instance do not reach another.
        /// </summary>
        public List<Feature> DefaultFeatures = new List<Feature>() {
            WPAntiSpy.Feature.disableWebSearch,
            WPAntiSpy.Feature.telemetry,
            WPAntiSpy.Feature.OOBE,
            WPAntiSpy.Feature.commercialID,
            WPAntiSpy.Feature.feedbackTimes,
            WPAntiSpy.Feature.diagtrackService,
            WPAntiSpy.Feature.recognireMe,
            WPAntiSpy.Feature.denyuncoupled,
            WPAntiSpy.Feature.appBackground,
            WPAntiSpy.Feature.generalAppDiagnostic,
            WPAntiSpy.Feature.inventorycollector,
            WPAntiSpy.Feature.Win11_SyncProviderNotifications,
            WPAntiSpy.Feature.Win11_LockScreenTips,
            WPAntiSpy.Feature.Win11_TipsSuggestionsNotifications,
            WPAntiSpy.Feature.Win11_LetsFinishSettingUpYourDevice,
            WPAntiSpy.Feature.Win11_WindowsWelcomeExperience,
            WPAntiSpy.Feature.Win11_StartMenuRecommendations,
            WPAntiSpy.Feature.microsoftAccountsNotificationBadging
        };

        /// <summary>
        /// Opens with the same eleven features as DefaultFeatures in the same order. Next come the
        /// location, camera, microphone, contacts, calendar, messaging, notification, account,
        /// call, task, radio, diagnostic and library features, mostly in general/app pairs. It ends
        /// with the same Windows 11 and account-notification features as DefaultFeatures. In most
        /// pairs the general feature targets an HKLM ConsentStore key and the app feature the
        /// matching HKCU key.
        /// </summary>
        public List<Feature> ParanoidFeatures = new List<Feature>() {
            WPAntiSpy.Feature.disableWebSearch,
            WPAntiSpy.Feature.telemetry,
            WPAntiSpy.Feature.OOBE,
            WPAntiSpy.Feature.commercialID,
            WPAntiSpy.Feature.feedbackTimes,
            WPAntiSpy.Feature.diagtrackService,
            WPAntiSpy.Feature.recognireMe,
            WPAntiSpy.Feature.denyuncoupled,
            WPAntiSpy.Feature.appBackground,
            WPAntiSpy.Feature.generalAppDiagnostic,
            WPAntiSpy.Feature.inventorycollector,
            WPAntiSpy.Feature.positionUser,
            WPAntiSpy.Feature.position,
            WPAntiSpy.Feature.appCam,
            WPAntiSpy.Feature.generalCam,
            WPAntiSpy.Feature.appMicro,
            WPAntiSpy.Feature.generalMicro,
            WPAntiSpy.Feature.contactsAccess,
            WPAntiSpy.Feature.contactsAppaccess,
            WPAntiSpy.Feature.appTracking,
            WPAntiSpy.Feature.suggestedApps,
            WPAntiSpy.Feature.CalendarInGeneral,
            WPAntiSpy.Feature.appCalendar,
            WPAntiSpy.Feature.generalmmssms,
            WPAntiSpy.Feature.appdeniesmsmms,
            WPAntiSpy.Feature.generalNotifications,
            WPAntiSpy.Feature.appNotifications,
            WPAntiSpy.Feature.generalAccountInfo,
            WPAntiSpy.Feature.appAccountInfo,
            WPAntiSpy.Feature.generalCallList,
            WPAntiSpy.Feature.appCallList,
            WPAntiSpy.Feature.generalTelephone,
            WPAntiSpy.Feature.appTelephone,
            WPAntiSpy.Feature.generalTasks,
            WPAntiSpy.Feature.appTasks,
            WPAntiSpy.Feature.generalRF,
            WPAntiSpy.Feature.appdenierf,
            WPAntiSpy.Feature.appAppDiagnostic,
            WPAntiSpy.Feature.generalDocuments,
            WPAntiSpy.Feature.appDocuments,
            WPAntiSpy.Feature.generalPictures,
            WPAntiSpy.Feature.appPictures,
            WPAntiSpy.Feature.generalVideos,
            WPAntiSpy.Feature.appVideos,
            WPAntiSpy.Feature.generalFileSystem,
            WPAntiSpy.Feature.appFileSystem,
            WPAntiSpy.Feature.Win11_SyncProviderNotifications,
            WPAntiSpy.Feature.Win11_LockScreenTips,
            WPAntiSpy.Feature.Win11_TipsSuggestionsNotifications,
            WPAntiSpy.Feature.Win11_LetsFinishSettingUpYourDevice,
            WPAntiSpy.Feature.Win11_WindowsWelcomeExperience,
            WPAntiSpy.Feature.Win11_StartMenuRecommendations,
            WPAntiSpy.Feature.microsoftAccountsNotificationBadging
        };

        /// <summary>
        /// Lists the six folder-shortcut features. Their entries in InitFeatures set FolderToCreate
        /// and FolderToDelete to the same subkey name under MyComputer\NameSpace and are registered
        /// with SetStates.on. skyDriveShortcut follows the same pattern but is left out of this
        /// list.
        /// </summary>
        public List<Feature> WindowsDefault = new List<Feature>() {
            WPAntiSpy.Feature.musicShortcut,
            WPAntiSpy.Feature.downloadShortcut,
            WPAntiSpy.Feature.pictureShortcut,
            WPAntiSpy.Feature.videsoShortcut,
            WPAntiSpy.Feature.documentsShortcut,
            WPAntiSpy.Feature.desktopShortcut,
        };

        /// <summary>
        /// Filled in two phases. InitFeatures adds the fixed entries synchronously, in the order
        /// they appear in the source. The thread it starts then appends one Feature.APP entry per
        /// package. List&lt;T&gt; is not synchronized, so enumerating it on another thread while
        /// packages are still being appended can throw or see a partial list. Waiting for
        /// InitializationDone keeps readers after the last Add.
        /// </summary>
        public List<ActionObject> ActionObjects = new List<ActionObject>();


        /// <summary>
        /// Called once, from the constructor. Each Add passes, in order: the initial States, the
        /// Feature, its RegKeyValue list, a CategoryType, a flag, a SetStates value and two build
        /// numbers cast from WindowsMinMax. A 0 goes in whichever build slot is not given. Where a
        /// feature's registry location differs between older and newer builds, it is added twice:
        /// once with an upper build and once with a later lower build.
        /// </summary>
        void InitFeatures()
        {
            // A scratch variable, reassigned for every entry that needs FolderToCreate,
            // FolderToDelete or RestartRequired set before Add. Each Add receives a new list
            // holding the reference current at that moment. Reassigning the variable afterwards
            // does not change the entries already added.
            RegKeyValue regKeyValue;
            //button Telemetry/Computer diagnosis /LOPri = 0, LOPub = 0
            RegKeyValue regKeyValue_AllowTelemetry1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\DataCollection", "AllowTelemetry", 0, 1, true);
            // KeysToDelete names the same value that is written. The four telemetry keys differ
            // only in path: the CurrentVersion\Policies\DataCollection key, the Policies
            // DataCollection key, the parent Windows policy key and the Wow6432Node mirror of the
            // second.
            regKeyValue_AllowTelemetry1.KeysToDelete = "AllowTelemetry";
            RegKeyValue regKeyValue_AllowTelemetry2 = new RegKeyValue(HKLM + @"SOFTWARE\Policies\Microsoft\Windows\DataCollection", "AllowTelemetry", 0, 1, true);
            regKeyValue_AllowTelemetry2.KeysToDelete = "AllowTelemetry";
            RegKeyValue regKeyValue_AllowTelemetry3 = new RegKeyValue(HKLM + @"SOFTWARE\Policies\Microsoft\Windows", "AllowTelemetry", 0, 1, true);
            regKeyValue_AllowTelemetry3.KeysToDelete = "AllowTelemetry";
            RegKeyValue regKeyValue_AllowTelemetry4 = new RegKeyValue(HKLM + @"SOFTWARE\Wow6432Node\Policies\Microsoft\Windows\DataCollection", "AllowTelemetry", 0, 1, true);
            regKeyValue_AllowTelemetry4.KeysToDelete = "AllowTelemetry";

            // All four keys travel in one ActionObject. It has an upper build of 15063
            // (Redstone_2_Creators_Update_1703) and 0 in the lower slot. The second telemetry
            // entry below covers later builds with a single key.
            ActionObjects.Add(new ActionObject(States.On, Feature.telemetry, new List<RegKeyValue>() { regKeyValue_AllowTelemetry1, regKeyValue_AllowTelemetry2, regKeyValue_AllowTelemetry3, regKeyValue_AllowTelemetry4,}
            , CategoryType.DataProtection, true, SetStates.off,0,(int)WindowsMinMax.Redstone_2_Creators_Update_1703));

            // One of the few entries with a lower build and no upper one: it starts at 17134
            // (Redstone_4_April_2018_Update_1803). Its single per-user Search value takes 0 first
            // and 1 second with SetStates.off, the same arrangement as most DataProtection entries
            // here.
            ActionObjects.Add(new ActionObject(States.On, Feature.disableWebSearch, new List<RegKeyValue>() { new RegKeyValue(HKCU + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Search", "CortanaConsent", 0, 1, false) }
            , CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Redstone_4_April_2018_Update_1803, 0));
            // The second telemetry entry. It holds only the Policies DataCollection key, runs from
            // build 18362 (Windows10_19H1_1903) with no upper build, and leaves KeysToDelete
            // unset, unlike the four keys in the first entry.
            ActionObjects.Add(new ActionObject(States.On, Feature.telemetry, new List<RegKeyValue>() { new RegKeyValue(HKLM + @"SOFTWARE\Policies\Microsoft\Windows\DataCollection", "AllowTelemetry", 0, 1, true) }
            , CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Categorised as Advertisement rather than DataProtection. The trailing RegKeyValue
            // flag is true here, as it is for the telemetry keys and the two service Start values.
            ActionObjects.Add(new ActionObject(States.On, Feature.OOBE, new List<RegKeyValue>() { new RegKeyValue(HKCU + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Privacy", "TailoredExperiencesWithDiagnosticDataEnabled", 0, 1, true) }
                      , CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // The rule value is given at its full path and the entry has an upper build of 17763
            // (Redstone_5_October_2018_Update_1809). denyfeedback is in neither preset list.
            ActionObjects.Add(new ActionObject(States.On, Feature.denyfeedback, new List<RegKeyValue>() { new RegKeyValue(HKCU + @"Software\Microsoft\Siuf\Rules", "NumberOfSIUFInPeriod", 0, 1, false) }
                      , CategoryType.DataProtection, true, SetStates.off,0,(int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            // The parent HKCU\SOFTWARE\Microsoft plus FolderToCreate "Siuf\Rules" spell the same
            // key path as the denyfeedback entry above, with the same value name and data pair.
            // This entry is registered under feedbackTimes from build 18362, and feedbackTimes
            // appears in both DefaultFeatures and ParanoidFeatures.
            regKeyValue = new RegKeyValue(@"HKCU\SOFTWARE\Microsoft", "NumberOfSIUFInPeriod", 0, 1, false);
            regKeyValue.FolderToCreate = "Siuf\\Rules";
            ActionObjects.Add(new ActionObject(States.On, Feature.feedbackTimes, new List<RegKeyValue>() { regKeyValue }
                      , CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // The data pair is 0 and 2 rather than 0 and 1. The parent path ends in a backslash
            // and FolderToCreate supplies the Search subkey name. The entry starts in state None
            // with 0 in both build slots.
            regKeyValue = new RegKeyValue(HKCU + @"Software\Microsoft\Windows\CurrentVersion\", "SearchboxTaskbarMode", 0, 2, false);
            regKeyValue.FolderToCreate = "Search";
            ActionObjects.Add(new ActionObject(States.None, Feature.searchInTaskBar, new List<RegKeyValue>() { regKeyValue }
                  , CategoryType.Explorer, true, SetStates.off, 0, 0));
            // Service Start values follow the Windows service convention: 4 is disabled and 2 is
            // automatic start. This entry starts in state Off and has an upper build of 15063.
            ActionObjects.Add(new ActionObject(States.Off, Feature.apppushservice, new List<RegKeyValue>()
                { new RegKeyValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\dmwappushservice","Start", 0x4, 0x2, true)}
                , CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // The same Start pair (4, 2) as the push service above, but with initial state On and
            // 0 in both build slots.
            ActionObjects.Add(new ActionObject(States.On, Feature.diagtrackService, new List<RegKeyValue>()
                { new RegKeyValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\DiagTrack","Start", 0x4, 0x2, true)}
                , CategoryType.DataProtection, true, SetStates.off,0,0));
            // Both Power values are in one entry. HiberFileSizePercent pairs 0 with 75 and
            // HibernateEnabled pairs 0 with 1. The entry has an upper build of 15063 and is
            // categorised as System.
            ActionObjects.Add(new ActionObject(States.None, Feature.hibernate, new List<RegKeyValue>() { new RegKeyValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Power", "HiberFileSizePercent", 0, 75, false)
                , new RegKeyValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Power", "HibernateEnabled", 0, 1, false)
            }, CategoryType.System, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // Uses the string overload of RegKeyValue, so both data values are passed as text. The
            // key sits under HKEY_USERS\.DEFAULT rather than under the current user.
            ActionObjects.Add(new ActionObject(States.None, Feature.numLockAfterBoot, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKEY_USERS\.DEFAULT\Control Panel\Keyboard", "InitialKeyboardIndicators", "2", "2147483648", false),
                }, CategoryType.System, false, SetStates.off, 0, 0));
            // The NameSpace entries use another RegKeyValue overload: a null value name and the
            // booleans true and false instead of data values. The subkey name goes in
            // FolderToCreate, and FolderToDelete is set to the same string, so one identifier
            // serves both. Each shortcut feature uses two such RegKeyValues under the same
            // NameSpace parent.
            RegKeyValue regKeyValue_Music1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Music1.FolderToCreate = "{1CF1260C-4DD0-4ebb-811F-33C572699FDE}";
            regKeyValue_Music1.FolderToDelete = regKeyValue_Music1.FolderToCreate;
            RegKeyValue regKeyValue_Music2 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Music2.FolderToCreate = "{3dfdf296-dbec-4fb4-81d1-6a3438bcf4de}";
            regKeyValue_Music2.FolderToDelete = regKeyValue_Music2.FolderToCreate;
            ActionObjects.Add(new ActionObject(States.None, Feature.musicShortcut, new List<RegKeyValue>()
                { regKeyValue_Music1, regKeyValue_Music2}, 
                CategoryType.Explorer, true, SetStates.on, 0, 0));
            // Same two-subkey NameSpace pattern as musicShortcut, here for downloadShortcut, with
            // SetStates.on and 0 in both build slots.
            RegKeyValue regKeyValue_Downloads1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Downloads1.FolderToCreate = "{374DE290-123F-4565-9164-39C4925E467B}";
            regKeyValue_Downloads1.FolderToDelete = regKeyValue_Downloads1.FolderToCreate;
            RegKeyValue regKeyValue_Downloads2 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Downloads2.FolderToCreate = "{088e3905-0323-4b02-9826-5d99428e115f}";
            regKeyValue_Downloads2.FolderToDelete = regKeyValue_Downloads2.FolderToCreate;
            ActionObjects.Add(new ActionObject(States.None, Feature.downloadShortcut, new List<RegKeyValue>()
                { regKeyValue_Downloads1, regKeyValue_Downloads2,  },
                CategoryType.Explorer, true, SetStates.on, 0, 0));
            // Same NameSpace pattern for pictureShortcut: two subkey identifiers, each used for
            // both creation and deletion.
            RegKeyValue regKeyValue_Pictures1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Pictures1.FolderToCreate = "{3ADD1653-EB32-4cb0-BBD7-DFA0ABB5ACCA}";
            regKeyValue_Pictures1.FolderToDelete = regKeyValue_Pictures1.FolderToCreate;
            RegKeyValue regKeyValue_Pictures2 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Pictures2.FolderToCreate = "{24ad3ad4-a569-4530-98e1-ab02f9417aa8}";
            regKeyValue_Pictures2.FolderToDelete = regKeyValue_Pictures2.FolderToCreate;
            ActionObjects.Add(new ActionObject(States.None, Feature.pictureShortcut, new List<RegKeyValue>()
                { regKeyValue_Pictures1,regKeyValue_Pictures2,},
                CategoryType.Explorer, true, SetStates.on, 0, 0));
            RegKeyValue regKeyValue_SkyDriveApp1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_SkyDriveApp1.FolderToCreate = "{8E74D236-7F35-4720-B138-1FED0B85EA75}";
            regKeyValue_SkyDriveApp1.FolderToDelete = regKeyValue_SkyDriveApp1.FolderToCreate;
            RegKeyValue regKeyValue_SkyDriveApp2 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_SkyDriveApp2.FolderToCreate = "{8E74D236-7F35-4720-B138-1FED0B85EA75}";
            regKeyValue_SkyDriveApp2.FolderToDelete = regKeyValue_SkyDriveApp2.FolderToCreate;
            // Of the NameSpace shortcut features, only this one has an upper build, 15063, and
            // only this one is left out of WindowsDefault.
            ActionObjects.Add(new ActionObject(States.None, Feature.skyDriveShortcut, new List<RegKeyValue>()
                { regKeyValue_SkyDriveApp1,regKeyValue_SkyDriveApp2,},
                CategoryType.Explorer, true, SetStates.on, 0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // Same NameSpace pattern for videsoShortcut, the enum member as spelled, listed in
            // WindowsDefault.
            RegKeyValue regKeyValue_Videos1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Videos1.FolderToCreate = "{A0953C92-50DC-43bf-BE83-3742FED03C9C}";
            regKeyValue_Videos1.FolderToDelete = regKeyValue_Videos1.FolderToCreate;
            RegKeyValue regKeyValue_Videos2 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Videos2.FolderToCreate = "{f86fa3ab-70d2-4fc7-9c99-fcbf05467f3a}";
            regKeyValue_Videos2.FolderToDelete = regKeyValue_Videos2.FolderToCreate;
            ActionObjects.Add(new ActionObject(States.None, Feature.videsoShortcut, new List<RegKeyValue>()
                { regKeyValue_Videos1,regKeyValue_Videos2,},
                CategoryType.Explorer, true, SetStates.on, 0, 0));
            // Same NameSpace pattern for documentsShortcut, also listed in WindowsDefault.
            RegKeyValue regKeyValue_Documents1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Documents1.FolderToCreate = "{A8CDFF1C-4878-43be-B5FD-F8091C1C60D0}";
            regKeyValue_Documents1.FolderToDelete = regKeyValue_Documents1.FolderToCreate;
            RegKeyValue regKeyValue_Documents2 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Documents2.FolderToCreate = "{d3162b92-9365-467a-956b-92703aca08af}";
            regKeyValue_Documents2.FolderToDelete = regKeyValue_Documents2.FolderToCreate;
            ActionObjects.Add(new ActionObject(States.None, Feature.documentsShortcut, new List<RegKeyValue>()
                { regKeyValue_Documents1,regKeyValue_Documents2,},
                CategoryType.Explorer, true, SetStates.on, 0, 0));
            RegKeyValue regKeyValue_Desktop1 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Desktop1.FolderToCreate = "{B4BFCC3A-DB2C-424C-B029-7FE99A87C641}";
            regKeyValue_Desktop1.FolderToDelete = regKeyValue_Desktop1.FolderToCreate;
            RegKeyValue regKeyValue_Desktop2 = new RegKeyValue(HKLM + @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace", null, true, false);
            regKeyValue_Desktop2.FolderToCreate = "{B4BFCC3A-DB2C-424C-B029-7FE99A87C641}";
            regKeyValue_Desktop2.FolderToDelete = regKeyValue_Desktop2.FolderToCreate;
            ActionObjects.Add(new ActionObject(States.None, Feature.desktopShortcut, new List<RegKeyValue>()
                { regKeyValue_Desktop1,regKeyValue_Desktop2,},
                CategoryType.Explorer, true, SetStates.on, 0, 0));
            // Targets the same CLSID subkey under both HKCR\CLSID and HKCR\Wow6432Node\CLSID. Each
            // writes System.IsPinnedToNameSpaceTree with 1 first and 0 second. FolderToDelete is
            // left unset here, unlike the NameSpace entries above, so these entries carry a subkey
            // name only for creation.
            RegKeyValue regKeyValue_OneDrive1 = new RegKeyValue(HKCR + @"CLSID", "System.IsPinnedToNameSpaceTree", 1, 0, false);
            regKeyValue_OneDrive1.FolderToCreate = "{018D5C66-4533-4307-9B53-224DE2ED1FE6}";
            RegKeyValue regKeyValue_OneDrive2 = new RegKeyValue(HKCR + @"Wow6432Node\CLSID", "System.IsPinnedToNameSpaceTree", 1, 0, false);
            regKeyValue_OneDrive2.FolderToCreate = "{018D5C66-4533-4307-9B53-224DE2ED1FE6}";
            ActionObjects.Add(new ActionObject(States.None, Feature.oneDrive, new List<RegKeyValue>()
                { regKeyValue_OneDrive1,regKeyValue_OneDrive2,},
                CategoryType.Explorer, true, SetStates.on,0,(int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // A single HKLM value taking 1 first and 0 second, with SetStates.on, the Add flag
            // false and an upper build of 15063.
            ActionObjects.Add(new ActionObject(States.None, Feature.oldClock, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\ImmersiveShell", "UseWin32TrayClockExperience", 1, 0, false) }
             , CategoryType.Tweak, false, SetStates.on, 0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // The only entry in this method that sets RestartRequired. The NoLockScreen policy
            // value goes in the Personalization subkey named by FolderToCreate, taking 1 first and
            // 0 second, with 0 in both build slots.
            regKeyValue = new RegKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows", "NoLockScreen", 0x1, 0x0, false);
            regKeyValue.FolderToCreate = "Personalization";
            regKeyValue.RestartRequired = true;
            ActionObjects.Add(new ActionObject(States.None, Feature.lockscreen, new List<RegKeyValue>() { regKeyValue }
            , CategoryType.Tweak, true, SetStates.on,0,0));

            // DODownloadMode pairs 0 with 1 and has an upper build of 17763. The Add flag is false
            // while the RegKeyValue flag is true, a combination found only here.
            ActionObjects.Add(new ActionObject(States.On, Feature.p2pnetwork, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config","DODownloadMode", 0, 1, true) }
            , CategoryType.DataProtection, false, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            // Two values in the same features key travel together, each pairing 0 with 1. The
            // entry has an upper build of 14393 (Redstone_1_Anniversary_Update_1607).
            ActionObjects.Add(new ActionObject(States.On, Feature.wifishare, new List<RegKeyValue>() {
                      new RegKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\WcmSvc\wifinetworkmanager\features", "WiFiSenseCredShared", 0, 1, false),
                      new RegKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\WcmSvc\wifinetworkmanager\features", "WiFiSenseOpen", 0, 1, false) }

             , CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_1_Anniversary_Update_1607));
            // The parent path ends in a backslash, FolderToCreate names the AdvertisingInfo
            // subkey, and both build slots are 0. commercialID is in both preset lists.
            regKeyValue = new RegKeyValue(@"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\", "Enabled", 0, 1, false);
            regKeyValue.FolderToCreate = "AdvertisingInfo";
            ActionObjects.Add(new ActionObject(States.On, Feature.commercialID, new List<RegKeyValue>() { regKeyValue }
            , CategoryType.Advertisement, true, SetStates.off,0,0));
            // A per-user AppHost value pairing 0 with 1, with an upper build of 15063.
            ActionObjects.Add(new ActionObject(States.On, Feature.smartScreenFilter, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\AppHost","EnableWebContentEvaluation", 0, 1, false) }
            , CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // A machine-wide input value pairing 0 with 1, also with an upper build of 15063.
            ActionObjects.Add(new ActionObject(States.On, Feature.writeInfo, new List<RegKeyValue>() { new RegKeyValue(
                @"HKLM\SOFTWARE\Microsoft\Input\TIPC", "Enabled", 0, 1, false) }
                , CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // The opt-out value takes 1 first and 0 second with SetStates.on, the reverse of the
            // neighbouring values that take 0 first and SetStates.off.
            ActionObjects.Add(new ActionObject(States.On, Feature.webLangList, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\Control Panel\International\User Profile", "HttpAcceptLanguageOptOut", 1, 0, false) }
                , CategoryType.DataProtection, true, SetStates.on, 0, 0));
            // The older location: a per-user DeviceAccess\Global key named by a GUID, with an
            // upper build of 17763. The next entry carries the same feature at the HKLM
            // ConsentStore location from 18362. Every DeviceAccess and ConsentStore entry in this
            // method passes the string Deny first and Allow second, with SetStates.off.
            ActionObjects.Add(new ActionObject(States.On, Feature.positionUser, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{BFA794E4-F964-4FDB-90F6-51056BFE4B44}","Value", "Deny", "Allow", false) }
                , CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.positionUser, new List<RegKeyValue>() { new RegKeyValue(
                @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\location", "Value", "Deny", "Allow", false) }
                , CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Before the cap at 17763 this feature writes the lfsvc service configuration Status
            // value (0, 1). The entry that follows uses the per-user ConsentStore location key
            // from 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.position, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKLM\System\CurrentControlSet\Services\lfsvc\Service\Configuration", "Status", 0, 1, false) }
                , CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.position, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\location", "Value", "Deny", "Allow", false) }
                , CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Same split as the location features: a GUID-named DeviceAccess key capped at 17763,
            // then a per-user ConsentStore webcam key from 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.appCam, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{E5323777-F976-4f5b-9B55-B94699C46E44}","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.appCam, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\webcam","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // generalCam has only the 19H1-and-later entry. Its HKLM webcam key is the
            // machine-wide counterpart of the HKCU key used by appCam.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalCam, new List<RegKeyValue>() {
                  new RegKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\webcam","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // The older per-user microphone entry, capped at 17763. The following appMicro entry
            // moves to ConsentStore\microphone from 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.appMicro, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{2EEF81BE-33FA-4800-9670-1CD474972C3F}","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.appMicro, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // The machine-wide microphone consent, paired with the per-user key of appMicro, from
            // 18362 only.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalMicro, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // contactsAccess takes the HKLM contacts key and contactsAppaccess the HKCU one. Both
            // start at 18362 and neither has an older entry.
            ActionObjects.Add(new ActionObject(States.On, Feature.contactsAccess, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\contacts","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.contactsAppaccess, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\contacts","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Start_TrackProgs under Explorer\Advanced pairs 0 with 1. The entry starts at 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.appTracking, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_TrackProgs", 0, 1, false) }
                , CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Three numbered SubscribedContent values in the same ContentDeliveryManager key form
            // one Advertisement entry from 18362. Each pairs 0 with 1.
            ActionObjects.Add(new ActionObject(States.On, Feature.suggestedApps, new List<RegKeyValue>() {
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager", "SubscribedContent-338393Enabled", 0, 1, false),
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager", "SubscribedContent-353694Enabled", 0, 1, false),
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager", "SubscribedContent-353696Enabled", 0, 1, false)
                }, CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // One of the entries with both bounds, 18362 to 18363 (19H1 to 19H2). HasAccepted
            // lives in the OnlineSpeechPrivacy subkey supplied by FolderToCreate.
            regKeyValue = new RegKeyValue(@"HKCU\Software\Microsoft\Speech_OneCore\Settings", "HasAccepted", 0, 1, false);
            regKeyValue.FolderToCreate = "OnlineSpeechPrivacy";
            ActionObjects.Add(new ActionObject(States.On, Feature.onlineSpeechPrivacy, new List<RegKeyValue>() {regKeyValue
             }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, (int)WindowsMinMax.Windows10_19H2_1909));
            // Three values form one entry: HarvestContacts in the TrainedDataStore subkey, and the
            // two Restrict values in its parent InputPersonalization key.
            ActionObjects.Add(new ActionObject(States.On, Feature.recognireMe, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKCU\Software\Microsoft\InputPersonalization\TrainedDataStore","HarvestContacts", 0, 1, false),
                    new RegKeyValue(@"HKCU\Software\Microsoft\InputPersonalization","RestrictImplicitInkCollection", 0, 1, false),
                    new RegKeyValue(@"HKCU\Software\Microsoft\InputPersonalization","RestrictImplicitTextCollection", 0, 1, false)
                 }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // The older calendar entry uses a GUID-named per-user DeviceAccess key capped at
            // 17763. From 18362 CalendarInGeneral moves to the HKLM appointments key and
            // appCalendar takes the HKCU one.
            ActionObjects.Add(new ActionObject(States.On, Feature.CalendarInGeneral, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{D89823BA-7180-4B81-B50C-7E471E6121A3}","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.CalendarInGeneral, new List<RegKeyValue>() { new RegKeyValue(
                @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\appointments","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appCalendar, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\appointments","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Machine-wide chat consent from 18362. appdeniesmsmms below has both an older
            // DeviceAccess entry and a per-user chat entry.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalmmssms, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\chat","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appdeniesmsmms, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{992AFA70-6F47-4148-B3E9-3003349C1548}","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.appdeniesmsmms, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\chat","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Notification-listener consent split by hive: generalNotifications uses HKLM and
            // appNotifications uses HKCU, both from 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalNotifications, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\userNotificationListener","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appNotifications, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\userNotificationListener","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Account information follows the same split. The general entry is HKLM only, while
            // appAccountInfo has a GUID-named DeviceAccess entry before 17763 and an HKCU
            // ConsentStore entry from 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalAccountInfo, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\userAccountInformation","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appAccountInfo, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{C1D23ACC-752B-43E5-8448-8D0E519CD6D6}","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.appAccountInfo, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\userAccountInformation","Value", "Deny", "Allow", false)
                }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // The call-history, phone-call and task features each come as an HKLM general entry
            // and an HKCU app entry, all from 18362, with no older entries.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalCallList, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\phoneCallHistory","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appCallList, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\phoneCallHistory","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.generalTelephone, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\phoneCall","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appTelephone, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\phoneCall","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.generalTasks, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\userDataTasks","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appTasks, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\userDataTasks","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Radio consent: the general entry is HKLM from 18362, and appdenierf pairs a
            // GUID-named DeviceAccess key capped at 17763 with the HKCU radios key from 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalRF, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\radios","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appdenierf, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{A8804298-2D5F-42E3-9531-9C8C39EB29CE}","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.appdenierf, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\radios","Value", "Deny", "Allow", false),
                  }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // The older entry uses the LooselyCoupled subkey rather than a GUID. From 18362 the
            // per-user bluetoothSync key carries the same feature.
            ActionObjects.Add(new ActionObject(States.On, Feature.denyuncoupled, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\LooselyCoupled","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_5_October_2018_Update_1809));
            ActionObjects.Add(new ActionObject(States.On, Feature.denyuncoupled, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\bluetoothSync","Value", "Deny", "Allow", false)
                  }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // Not a consent key: GlobalUserDisabled takes 1 first and 0 second with SetStates.on,
            // unlike the Deny/Allow entries around it. The entry starts at 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.appBackground, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\BackgroundAccessApplications","GlobalUserDisabled", 1, 0, false)
                }, CategoryType.DataProtection, true, SetStates.on,(int)WindowsMinMax.Windows10_19H1_1903, 0));
            // App-diagnostic and the document, picture, video and broad file-system library
            // consents all follow one shape. Each has an HKLM general entry and an HKCU app entry,
            // Deny and Allow, from 18362.
            ActionObjects.Add(new ActionObject(States.On, Feature.generalAppDiagnostic, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\appDiagnostics","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appAppDiagnostic, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\appDiagnostics","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.generalDocuments, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\documentsLibrary","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appDocuments, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\documentsLibrary","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.generalPictures, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\picturesLibrary","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appPictures, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\picturesLibrary","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.generalVideos, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\videosLibrary","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appVideos, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\videosLibrary","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.generalFileSystem, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\broadFileSystemAccess","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            ActionObjects.Add(new ActionObject(States.On, Feature.appFileSystem, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\broadFileSystemAccess","Value", "Deny", "Allow", false)
            }, CategoryType.DataProtection, true, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));
            // AUOptions pairs 2 with 3. The WindowsUpdate\AU policy subkey comes from
            // FolderToCreate under a parent path ending in a backslash. The entry starts in state
            // Off and is bounded on both sides to 18362–18363.
            regKeyValue = new RegKeyValue(HKLM + @"SOFTWARE\Policies\Microsoft\Windows\", "AUOptions", 0x2, 0x3, false);
            regKeyValue.FolderToCreate = "WindowsUpdate\\AU";
            ActionObjects.Add(new ActionObject(States.Off, Feature.autoupdate, new List<RegKeyValue>() { regKeyValue }
            , CategoryType.Tweak, false, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903,(int)WindowsMinMax.Windows10_19H2_1909));
            // The camera value under the logon access page takes 1 first and 0 second with
            // SetStates.on. It starts in state Off and has 0 in both build slots.
            ActionObjects.Add(new ActionObject(States.Off, Feature.camlockscreen, new List<RegKeyValue>() { new RegKeyValue(
                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\AccessPage\Camera", "CameraEnabled", 1, 0, false) }
            , CategoryType.DataProtection, true, SetStates.on, 0,0));
            // DisableInventory goes in the AppCompat policy subkey from FolderToCreate and takes 1
            // first and 0 second with SetStates.on. This feature is in both preset lists.
            regKeyValue = new RegKeyValue(@"HKLM\SOFTWARE\Policies\Microsoft\Windows", "DisableInventory", 1, 0, false);
            regKeyValue.FolderToCreate = "AppCompat";
            ActionObjects.Add(new ActionObject(States.On, Feature.inventorycollector, new List<RegKeyValue>() { regKeyValue }
            , CategoryType.DataProtection, true, SetStates.on, 0, 0));
            // A per-user Search value pairing 0 with 1, categorised as Tweak, with an upper build
            // of 14393.
            ActionObjects.Add(new ActionObject(States.None, Feature.bingsearchloggedin, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Search", "BingSearchEnabled", 0, 1, false) }
                , CategoryType.Tweak, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_1_Anniversary_Update_1607));
            // Here the value name is itself a GUID string under HideDesktopIcons\NewStartPanel,
            // and 0 and 1 are its data. networkicon below uses the same key with a different GUID
            // name.
            ActionObjects.Add(new ActionObject(States.None, Feature.computericon, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel", "{20D04FE0-3AEA-1069-A2D8-08002B30309D}", 0, 1, false) }
            , CategoryType.Explorer, false, SetStates.off, 0,0));
            ActionObjects.Add(new ActionObject(States.None, Feature.networkicon, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel", "{F02C1A0D-BE21-4350-88B0-7367FC96EF3C}", 0, 1, false) }
            , CategoryType.Explorer, false, SetStates.off, 0, 0));
            // The three Explorer\Advanced file-view entries differ in direction. HideFileExt takes
            // 0 first with SetStates.off, while Hidden and ShowSuperHidden take 1 first with
            // SetStates.on.
            ActionObjects.Add(new ActionObject(States.None, Feature.hidefilesext, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "HideFileExt", 0, 1, false) }
            , CategoryType.Explorer, false, SetStates.off, 0, 0));
            ActionObjects.Add(new ActionObject(States.None, Feature.hiddenfiles, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Hidden", 1, 0, false) }
            , CategoryType.Explorer, false, SetStates.on,0,0));
            ActionObjects.Add(new ActionObject(States.None, Feature.hiddensystemfiles, new List<RegKeyValue>() { new RegKeyValue(
                @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "ShowSuperHidden", 1, 0, false) }
            , CategoryType.Explorer, false, SetStates.on, 0,0));
            // Uses the string overload, passing "off" first and "on" second, with an upper build
            // of 15063.
            ActionObjects.Add(new ActionObject(States.On, Feature.smartscreen, new List<RegKeyValue>() { new RegKeyValue(
                @"HKLM\SOFTWARE\MICROSOFT\Windows\CurrentVersion\Explorer", "SmartScreenEnabled", "off", "on", false) }
                , CategoryType.Explorer, true, SetStates.off, 0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
            // ShowFrequent and ShowRecent in the same Explorer key each pair 0 with 1 and have no
            // build bounds.
            ActionObjects.Add(new ActionObject(States.None, Feature.usedfolders, new List<RegKeyValue>() { new RegKeyValue(
                        @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer", "ShowFrequent", 0, 1, false) }
                , CategoryType.Explorer, true, SetStates.off, 0, 0));
            ActionObjects.Add(new ActionObject(States.None, Feature.usedfiles, new List<RegKeyValue>() { new RegKeyValue(
                         @"HKCU\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer", "ShowRecent", 0, 1, false) }
                , CategoryType.Explorer, true, SetStates.off, 0, 0));
            // The path points into a packaged app's per-user AppContainer storage. FolderToCreate
            // appends a two-level subkey, and DoNotTrack takes 1 first and 0 second with
            // SetStates.on.
            regKeyValue = new RegKeyValue(@"HKCU\Software\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppContainer\Storage\microsoft.microsoftedge_8wekyb3d8bbwe", 
                @"DoNotTrack", 1, 0, false);
            regKeyValue.FolderToCreate = "MicrosoftEdge\\Main";
            ActionObjects.Add(new ActionObject(States.On, Feature.dnt, new List<RegKeyValue>() { regKeyValue }
            , CategoryType.Tweak, false, SetStates.on, 0, 0));

            // Same container path with a different two-level subkey. FPEnabled pairs 0 with 1,
            // with an upper build of 15063.
            regKeyValue = new RegKeyValue(@"HKCU\Software\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppContainer\Storage\microsoft.microsoftedge_8wekyb3d8bbwe",
                @"FPEnabled", 0, 1, false);
            regKeyValue.FolderToCreate = "MicrosoftEdge\\FlipAhead";
            ActionObjects.Add(new ActionObject(States.None, Feature.siteproposal, new List<RegKeyValue>() { regKeyValue }
            , CategoryType.Tweak, true, SetStates.off,0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));

            // UxOption takes 1 first and 0 second with SetStates.on, the Add flag false and an
            // upper build of 15063.
            ActionObjects.Add(new ActionObject(States.None, Feature.norestart, new List<RegKeyValue>() { new RegKeyValue(
                @"HKLM\SOFTWARE\MICROSOFT\WindowsUpdate\UX\Settings", "UxOption", 1, 0, false) }
            , CategoryType.Tweak, false, SetStates.on,0, (int)WindowsMinMax.Redstone_2_Creators_Update_1703));
           
            // The service subkey named by FolderToCreate is also set as FolderToDelete, and
            // RegisteredWithAU pairs 0 with 1. The entry has an upper build of 14393.
            regKeyValue = new RegKeyValue(@"HKLM\SOFTWARE\MICROSOFT\Windows\CurrentVersion\WindowsUpdate\Services", "RegisteredWithAU", 0, 1, false);
            regKeyValue.FolderToCreate = "7971f918-a847-4430-9279-4a52d1efe18d";
            regKeyValue.FolderToDelete = regKeyValue.FolderToCreate;
            ActionObjects.Add(new ActionObject(States.None, Feature.winsideupdates, new List<RegKeyValue>() { regKeyValue }
                 , CategoryType.Tweak, true, SetStates.off, 0,(int)WindowsMinMax.Redstone_1_Anniversary_Update_1607));
          
            // Windows 11
            ActionObjects.Add(new ActionObject(ActionObject.States.None, Feature.Win11_SnapAssistFlyout, new List<RegKeyValue>() { new RegKeyValue(
            @"HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "EnableSnapAssistFlyout", 1, 0, true) }
               , CategoryType.Tweak, false, SetStates.on, (int)WindowsMinMax.Windows11_21H2, 0));

            // The Windows 11 Explorer entries start at build 22000 (Windows11_21H2) with no upper
            // build, initial state None and the Add flag false. TaskbarDa takes 1 first and 0
            // second.
            ActionObjects.Add(new ActionObject(ActionObject.States.None, Feature.Win11_WidgetIcon, new List<RegKeyValue>() { new RegKeyValue(
            @"HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "TaskbarDa", 1, 0, false) }
               , CategoryType.Tweak, false, SetStates.on, (int)WindowsMinMax.Windows11_21H2, 0));

            // TaskbarAl takes 0 first and 1 second yet is registered with SetStates.on, unlike the
            // other values in this method that take 0 first and SetStates.off.
            ActionObjects.Add(new ActionObject(ActionObject.States.None, Feature.Win11_TaskBarAlignment, new List<RegKeyValue>() { new RegKeyValue(
            @"HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "TaskbarAl", 0, 1, false) }
               , CategoryType.Tweak,false, SetStates.on, (int)WindowsMinMax.Windows11_21H2, 0));

            // https://msrc-blog.microsoft.com/2022/05/30/guidance-for-cve-2022-30190-microsoft-support-diagnostic-tool-vulnerability/
            regKeyValue = new RegKeyValue(HKCR, @"ms-msdt", 0, 0, false);
            // Built with HKCR alone as the path and ms-msdt as both the value name and
            // FolderToCreate, with 0 for both data values. The entry has initial state On and
            // starts at 18362.
            regKeyValue.FolderToCreate = "ms-msdt";
            ActionObjects.Add(new ActionObject(States.On, Feature.WinVulnerability_CVE_2022_30190, new List<RegKeyValue>() { regKeyValue }
             , CategoryType.DataProtection, false, SetStates.off, (int)WindowsMinMax.Windows10_19H1_1903, 0));

            // SyncProviderNotifications
            ActionObjects.Add(new ActionObject(States.Off, Feature.Win11_SyncProviderNotifications, new List<RegKeyValue>() {
                    new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced","ShowSyncProviderNotifications", 0, 1, false) 
                }, CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows11_21H2, 0));

            // LockScreenTips“, “Suggestedapps, Display“, “Show funfacts, tips, ecc”, “Suggested apps and features”
            ActionObjects.Add(new ActionObject(States.Off, Feature.Win11_LockScreenTips, new List<RegKeyValue>() {
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager","RotatingLockScreenOverlayEnabled", 1, 0, false),
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager","SubscribedContent-338387Enabled", 0, 1, false) }
                    , CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows11_21H2, 0));

            // “Show me tips about my device“, “Suggest ways to get the most out of windows and finish setting up your device”, “turnOffWindowsTips“
            ActionObjects.Add(new ActionObject(States.Off, Feature.Win11_TipsSuggestionsNotifications, new List<RegKeyValue>() {
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager", "SubscribedContent-338389Enabled", 0, 1, false) }
                     , CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows11_21H2, 0));

            // “Let’s finish setting up your Device” OOBE “Welcome Experience”
            //  HKCU\Software\Microsoft\Windows\CurrentVersion\UserProfileEngagement "ScoobeSystemSettingEnabled"

            // Windows Spotlight “Let’s finish setting up your device” and “Suggest ways I can finish setting up my device to get the most out of windows”
            regKeyValue = new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion", "ScoobeSystemSettingEnabled", 0, 1, false);
            // ScoobeSystemSettingEnabled lives in the UserProfileEngagement subkey, which is also
            // set as FolderToDelete.
            regKeyValue.FolderToCreate = "UserProfileEngagement";
            regKeyValue.FolderToDelete = regKeyValue.FolderToCreate;
            // Two values from different keys form one Advertisement entry: the engagement value
            // prepared above and SystemPaneSuggestionsEnabled under ContentDeliveryManager. Both
            // pair 0 with 1 and start at 22000.
            ActionObjects.Add(new ActionObject(States.Off, Feature.Win11_LetsFinishSettingUpYourDevice, new List<RegKeyValue>() {
                      regKeyValue,
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager","SystemPaneSuggestionsEnabled", 0, 1, false) }
                   , CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows11_21H2, 0));

            // “ShowWindowsWelcomeExperience“
            ActionObjects.Add(new ActionObject(States.Off, Feature.Win11_WindowsWelcomeExperience, new List<RegKeyValue>() {
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager", "SubscribedContent-310093Enabled", 0, 1, false) }
                     , CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows11_21H2, 0));

            // “AllowWindowsSpotlight“
            ActionObjects.Add(new ActionObject(States.Off, Feature.Win11_StartMenuRecommendations, new List<RegKeyValue>() {
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_IrisRecommendations", 0, 1, false) }
                    , CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows11_21H2, 0));

            // “Show account-related notifications”
            ActionObjects.Add(new ActionObject(States.Off, Feature.microsoftAccountsNotificationBadging, new List<RegKeyValue>() {
                      new RegKeyValue(@"HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "Start_AccountNotifications", 0, 1, false) }
                    , CategoryType.Advertisement, true, SetStates.off, (int)WindowsMinMax.Windows11_21H2, 0));

            // Package discovery runs on its own thread, so the constructor can return before it
            // finishes. A new Thread is a foreground thread by default, so the process keeps
            // running until this one completes. The lambda refers to ActionObjects and
            // InitializationDone, so while the thread is live this object stays reachable.
            Thread applications = new Thread(() =>
            {
                // InitClass runs before GetInstalledPackages, and Packages is read only after both
                // have returned.
                Pshell.InitClass();
                Pshell.GetInstalledPackages();
                // Iterates the keys of Packages, so each package name yields exactly one entry.
                // The values behind those keys are not read here.
                foreach (string packageName in Pshell.Packages.Keys)
                {
                    // Uses the ActionObject overload that takes a package name instead of a
                    // RegKeyValue list. Every such entry has States.None, Feature.APP,
                    // CategoryType.App, SetStates.on and 0 in both build slots.
                    ActionObjects.Add(new ActionObject(States.None, Feature.APP, CategoryType.App, true, SetStates.on, packageName, 0, 0));
                }
                // Subscribers are checked once, before the wait. If no handler is attached at that
                // moment, the event is never raised for this instance.
                if (InitializationDone != null)
                {
                    // Waits 1000 ms on the worker thread before raising the event.
                    Thread.Sleep(1000);
                    // The event is raised with a null sender rather than this instance. Nothing on
                    // this thread catches an exception thrown by a handler.
                    InitializationDone.Invoke(null, EventArgs.Empty);
                }
            });
            // The thread starts only after every fixed entry has been added, so the per-package
            // APP entries always follow them in ActionObjects.
            applications.Start();
        }
        /// <summary>
        /// Privileges are requested before the catalogue is built. The catch only rethrows with
        /// throw;, so a failure in either call reaches the caller with its original stack trace and
        /// no instance is returned.
        /// </summary>
        public WPAntiSpy()
        {
            try
            {
                // Paired with the SetPrivileges(false) call in the finalizer.
                Permissions.SetPrivileges(true);
                InitFeatures();
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Runs on the finalizer thread at some point after the object becomes unreachable, not
        /// when a caller stops using it. Because the scan thread's lambda keeps the object
        /// reachable, this cannot run while that thread is still adding entries. Errors from
        /// SetPrivileges(false) are swallowed, so the list is cleared regardless.
        /// </summary>
        ~WPAntiSpy()
        {
            try
            {
                Permissions.SetPrivileges(false);
            }
            catch (Exception) { }
            ActionObjects.Clear();
        }
        /// <summary>
        /// Starts the executable directly; UseShellExecute must be false for RedirectStandardOutput
        /// to work. It reads all of standard output and discards it, then releases the process with
        /// Close. ReadToEnd blocks until the child closes its output stream, normally when it
        /// exits. Draining the output also keeps the child from stalling on a full pipe. Exceptions
        /// are rethrown unchanged.
        /// </summary>
        private void RunProcess(string fileName, string arguments)
        {
            try
            {
                Process process = new Process
                {
                    StartInfo =
                    {
                        FileName = fileName,
                        Arguments = arguments,
                        CreateNoWindow = false,
                        RedirectStandardOutput = true,
                        UseShellExecute = false
                    }
                };
                process.Start();
                process.StandardOutput.ReadToEnd();
                process.Close();
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Maps release names to Windows build numbers, cast to int for the build slots of each
        /// ActionObject. The values rise in declaration order: 10240, 10586, 14393 and so on up to
        /// 22631. Comparing the cast numbers therefore orders releases, with _19H1_TBA_1903 (18234)
        /// falling between Redstone_5 (17763) and Windows10_19H1_1903 (18362).
        /// </summary>
        public enum WindowsMinMax
        {
            Threshold_1_1507 = 10240,
            Threshold_2_1511_November_Update = 10586,
            Redstone_1_Anniversary_Update_1607 = 14393,
            Redstone_2_Creators_Update_1703 = 15063,
            Redstone_3_Fall_Creators_Update_1709 = 16299,
            Redstone_4_April_2018_Update_1803 = 17134,
            Redstone_5_October_2018_Update_1809 = 17763,
            _19H1_TBA_1903 = 18234,
            Windows10_19H1_1903 = 18362,
            /// <summary>
            /// Only one build above 18362. The two-sided ranges in InitFeatures, 18362 to 18363,
            /// span only these two values.
            /// </summary>
            Windows10_19H2_1909 = 18363,
            Windows10_20H1_2004 = 19041,
            Windows10_20H2 = 19042,
            Windows10_21H1 = 19043,
            Windows10_21H2 = 19044,
            Windows10_22H2 = 19045,
            /// <summary>
            /// At 22000 this sits above every Windows 10 value listed. The Win11_ entries use it as
            /// their lower build.
            /// </summary>
            Windows11_21H2 = 22000,
            Windows11_22H2 = 22621,
            Windows11_23H2 = 22631,
        }
    }
}

/*
 * Wraps one networked handheld reached through a single ScaConnection, and exposes its device
 * info, reachability, operation mode, app and key installation, firmware installation, reboot and
 * factory reset. Create builds the object, attaches the radio and Bluetooth helpers to the shared
 * connection, reads device info and then runs CheckOnline. Each long-running operation sets
 * ProcessingState to its own State value and puts back the previous value when it ends, so
 * observers can see what the device is busy with. OperationMode is derived from the launcher
 * package name together with the radio mode, and is worked out again after radio configuration,
 * launcher changes, fresh device info and Invalidate. Changes to OperationMode, Online, DeviceInfo
 * and Apps are reported through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;
using GALVONIA.Devices.OM7.SCA.proto;
using System.Net;
using GALVONIA.Devices.OM7.SCA;
using GALVONIA.Devices.OM7.Helper;

namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// Instances are only obtained through Create, because the constructor is private and Radio and
    /// Bluetooth are only assigned there.
    /// </summary>
    class Om7Handheld: INotifyPropertyChanged, IOm7Handheld
    {
        /// <summary>
        /// Radio subclass that holds a back reference to the handheld, so a successful radio
        /// configuration can update the handheld's operation mode.
        /// </summary>
        private class Om7RadioWithStatus : Om7Radio
        {
            public Om7Handheld Parent { get; private set; }

            internal Om7RadioWithStatus(Om7Handheld parent)
                : base(parent.SCA)
            {
                Parent = parent;
            }

            public override bool Configure(Band radioBand, Mode radioMode, RadioConfigState state = null)
            {
                // The caller's state is saved so that RADIO_CONFIG is only visible while
                // base.Configure runs.
                Om7Handheld.State PrevState = Parent.ProcessingState;
                Parent.ProcessingState = Om7Handheld.State.RADIO_CONFIG;

                bool operationSuccess = base.Configure(radioBand, radioMode, state);

                Parent.ProcessingState = PrevState;

                // The operation mode depends on the radio mode, so a successful configuration
                // makes UpdateMode read the radio mode again and may change OperationMode.
                if(operationSuccess)
                {
                    //trigger update of operation mode
                    Parent.UpdateMode();
                }

                return operationSuccess;
            }
        }

        /// <summary>
        /// Progress holder that the caller passes to InstallFirmware; the Progress callback is its
        /// only way to be notified.
        /// </summary>
        public class FWInstallState
        {
            public enum State
            {
                UNDEFINED,
                FW_UPLOADING,
                FW_INSTALLING,
                DONE,
                ERROR
            }

            private State _curState = State.UNDEFINED;
            public State CurrentState
            {
                get { return _curState; }
                set
                {
                    // The callback fires only on a real change, so setting the same state twice
                    // raises it once.
                    if (_curState != value)
                    {
                        _curState = value;
                        if (Progress != null)
                            Progress(_curState);
                    }
                }
            }

            private int _progressPercent = 0;
            public int ProgressFileTransferPercent
            {
                get { return _progressPercent; }
                set
                {
                    if (_progressPercent != value)
                    {
                        _progressPercent = value;
                        // A percentage change reports the unchanged current state, so a listener
                        // has to read ProgressFileTransferPercent itself to see the new value.
                        if (Progress != null)
                            Progress(_curState);
                    }
                }
            }

            public String Error { get; internal set; }

            public Action<State> Progress { get; set; }
        }

        /// <summary>
        /// Values produced by UpdateMode; unknown is used whenever the launcher and radio mode
        /// match none of its cases.
        /// </summary>
        public enum DeviceOperationMode
        {
            unknown,
            SolEmu,
            MaxEmu,
            SolEmu_175,
            MaxEmu_175,
            Danube,
            ByOA
        }

        /// <summary>
        /// Lazily cached view of installed apps and keys on the device, plus app installation; both
        /// caches are dropped by Invalidate and filled again on next read.
        /// </summary>
        internal class Om7Apps
        {
            public class InstallState
            {
                public enum State
                {
                    UNDEFINED,
                    KEY_UPLOADING,
                    KEY_INSTALLING,
                    KEY_INSTALLED,
                    APP_UPLOADING,
                    APP_INSTALLING,
                    APP_INSTALLED,
                    ERROR
                }

                private State _curState = State.UNDEFINED;
                public State CurrentState
                {
                    get { return _curState; }
                    set
                    {
                        if (_curState != value)
                        {
                            _curState = value;
                            if (Progress != null)
                                Progress(_curState);
                        }
                    }
                }

                public String AdditionalInfo { get; internal set; }

                public String Error { get; internal set; }

                public Action<State> Progress { get; set; }
            }

            public Om7Handheld Parent { get; private set; }

            internal Om7Apps(Om7Handheld parent)
            {
                Parent = parent;
                // The apps service is taken from the parent's connection once, so it stays bound
                // to that connection for the lifetime of this object.
                ScaApps = parent.SCA.Apps;
            }

            internal ScaApps ScaApps { get; private set; }

            public void StartActivity(String packageName, String activity = "")
            {
                ScaApps.StartActivity(packageName, activity);
            }

            /// <summary>
            /// Clearing the caches makes the next read of InstalledApps or InstalledKeys query the
            /// device again.
            /// </summary>
            public void Invalidate()
            {
                _installedApps = null;
                _installedKeys = null;
            }

            private IList<Om7App> _installedApps = null;
            private IList<String> _installedKeys = null;

            /// <summary>
            /// The getter returns an empty string when the launcher name cannot be read, and
            /// UpdateMode and InstallFirmware both rely on that.
            /// </summary>
            public String AppStartedAfterBoot
            {
                get
                {
                    String app = "";
                    try
                    {
                        app = ScaApps.SCA.LauncherPackageName;
                    }
                    catch(Exception)
                    {
                    }
                    return app;
                }

                set
                {
                    // Unlike the getter, the setter has no try block, so a failing read or write
                    // throws to the caller; an unchanged value writes nothing and skips
                    // UpdateMode.
                    if (ScaApps.SCA.LauncherPackageName != value)
                    {
                        ScaApps.SCA.LauncherPackageName = value;

                        //when application that started the OM7 handheld has changed
                        //we trigger an update of operation mode
                        Parent.UpdateMode();
                    }
                }
            }

            public IList<Om7App> InstalledApps
            {
                get
                {
                    // Only a successful query or a "no keys" error fills the cache; any other
                    // exception is swallowed, the getter returns null, and the next read queries
                    // again.
                    if(_installedApps == null)
                    {
                        try
                        {
                            _installedApps = Om7App.Create(this, ScaApps.GetInstalledApps());
                        }
                        catch(Exception e)
                        {
                            // The message is lowercased first, so "No Keys" and "NO KEYS" also
                            // count as an empty installation.
                            if(e.Message.ToLower().Contains("no keys"))
                            {
                                _installedApps = new List<Om7App>();
                            }
                        }
                    }

                    return _installedApps;
                }
            }

            public IList<String> InstalledKeys
            {
                get
                {
                    // A "no keys" error is cached as an empty list, while any other error is
                    // rethrown as a new exception that carries only the original message text.
                    if (_installedKeys == null)
                    {
                        try
                        {
                            _installedKeys = ScaApps.GetInstalledKeys();
                        }
                        catch (Exception e)
                        {
                            if (e.Message.ToLower().Contains("no keys"))
                            {
                                _installedKeys = new List<String>();
                            }
                            else
                            {
                                throw new Exception("Failed to get installed keys: " + e.Message);
                            }
                        }
                    }

                    return _installedKeys;
                }
            }

            /// <summary>
            /// Single-key, single-app overload that wraps both paths in one-element arrays.
            /// </summary>
            public bool Install(String pathToLocalKey, String pathToLocalApp, InstallState progress = null)
            {
                return Install(new String[]{pathToLocalKey},
                               new String[]{pathToLocalApp},
                               progress);
            }

            /// <summary>
            /// Installs every key first and then every app, stops at the first failure, and returns
            /// whether everything succeeded. With both lists empty it returns true without
            /// contacting the device. Exceptions from staging, installing or the key query go to
            /// the caller, and failures detected here are reported through progress.Error and the
            /// ERROR state.
            /// </summary>
            public bool Install(IList<String> pathToLocalKeys, IList<String> pathToLocalApps, InstallState progress = null)
            {
                Om7Handheld.State PrevState = Parent.ProcessingState;
                Parent.ProcessingState = Om7Handheld.State.APP_INSTALL;

                try
                {
                    if (progress != null && pathToLocalKeys.Count > 0)
                        progress.CurrentState = InstallState.State.KEY_UPLOADING;

                    bool success = true;
                    foreach (String pathToLocalKey in pathToLocalKeys)
                    {
                        // InstalledKeys is read on each pass, so after the previous key called
                        // Invalidate the list is fetched from the device again.
                        IList<String> installedKeys = InstalledKeys;
                        bool keyAlreadyInstalled = false;
                        foreach (String installedKey in installedKeys)
                        {
                            // A key counts as installed when the installed key name is a substring
                            // of the local path, ignoring underscores and case: installed
                            // "danube_key" becomes "danubekey", and "/tmp/Danube_Key.bin" becomes
                            // "/tmp/danubekey.bin", which contains it, so that key is skipped.
                            if (pathToLocalKey.Replace("_", "").ToLower().Contains(installedKey.Replace("_", "").ToLower()))
                            {
                                keyAlreadyInstalled = true;
                                break;
                            }
                        }

                        if (!keyAlreadyInstalled)
                        {
                            if (progress != null)
                            {
                                progress.CurrentState = InstallState.State.KEY_INSTALLING;
                                progress.AdditionalInfo = Path.GetFileNameWithoutExtension(pathToLocalKey);
                            }

                            //to cause reload of the list of installed keys
                            Invalidate();
                            // Each key is staged and installed on its own, so the device restarts
                            // its services once per missing key.
                            ScaApps.StageAppOrKey(pathToLocalKey);
                            ScaApps.InstallStagedAppsAndKeys();
                            // A false return marks the key as failed and skips the install status
                            // query.
                            if (!ScaApps.SCA.WaitTillSystemRunning(120, 20))
                            {
                                if (progress != null)
                                {
                                    progress.Error = "We were not able to finish installation of danube key in 120s --> aborting";
                                    progress.CurrentState = InstallState.State.ERROR;
                                }

                                success = false;
                            }

                            if (success)
                            {
                                // Even after the system is running again, the install status
                                // decides success, and its error text is copied into
                                // progress.Error.
                                var res = ScaApps.SCA.GetInstallStatus();
                                Result result = res.result;
                                if (result.error)
                                {
                                    if (progress != null)
                                    {
                                        progress.Error = "Failed to install app. Reason: " + result.error_text;
                                        progress.CurrentState = InstallState.State.ERROR;
                                    }
                                    success = false;
                                }                            
                            }                                                 
                        }

                        // The first failing key aborts the installation.
                        if (!success)
                            break;
                    }

                    if (success)
                    {
                        // KEY_INSTALLED is reported even when every key was already present and
                        // nothing was installed.
                        if (progress != null && pathToLocalKeys.Count > 0)
                            progress.CurrentState = InstallState.State.KEY_INSTALLED;

                        foreach (String pathToLocalApp in pathToLocalApps)
                        {
                            if (progress != null)
                            {
                                // AdditionalInfo is assigned before CurrentState, so the Progress
                                // callback raised by the state change already sees this app's
                                // name.
                                progress.AdditionalInfo = Path.GetFileNameWithoutExtension(pathToLocalApp);
                                progress.CurrentState = InstallState.State.APP_UPLOADING;
                            }

                            ScaApps.StageAppOrKey(pathToLocalApp);

                            if (progress != null)
                                progress.CurrentState = InstallState.State.APP_INSTALLING;

                            //based on the os version, we will have to wait a very different times for this to settle down
                            ScaApps.InstallStagedAppsAndKeys();
                            // The caches are cleared after installing, so later reads include the
                            // new app.
                            Invalidate();

                            // A false return marks the app as failed and skips the install status
                            // query.
                            if (!ScaApps.SCA.WaitTillSystemRunning(160, 20))
                            {
                                if (progress != null)
                                {
                                    progress.Error = "We were not able install application in 120s --> aborted";
                                    progress.CurrentState = InstallState.State.ERROR;
                                }
                                success = false;
                            }

                            if (success)
                            {
                                Result result = ScaApps.SCA.GetInstallStatus().result;
                                if (result.error)
                                {
                                    if (progress != null)
                                    {
                                        progress.Error = "Failed to install app. Reason: " + result.error_text;
                                        progress.CurrentState = InstallState.State.ERROR;
                                    }
                                    success = false;
                                }

                                // APP_INSTALLED is reported once per app, which lets the state
                                // change again to APP_UPLOADING for the next app and raise the
                                // callback.
                                if (progress != null && success)
                                {
                                    progress.CurrentState = InstallState.State.APP_INSTALLED;
                                }
                            }

                            // The first failing app aborts the installation.
                            if (!success)
                                break;
                        }
                    }

                    return success;
                }
                finally
                {
                    // Also restored when staging or installing throws.
                    Parent.ProcessingState = PrevState;
                }
            }
        }

        /// <summary>
        /// Apps, FileIO and ConfigInternal all share the given connection; Radio and Bluetooth are
        /// added later by Create.
        /// </summary>
        private Om7Handheld(ScaConnection sca)
        {
            SCA = sca;
            Apps = new Om7Apps(this);
            FileIO = new ScaFileIO(sca);
            ConfigInternal = new ScaConfig(sca);
        }

        /// <summary>
        /// Result of CheckOnline: ONLINE needs a successful cradle-info query, RADIO means device
        /// info was readable without it, and OFFLINE covers everything else.
        /// </summary>
        public enum OnlineStatus
        {
            ONLINE,
            RADIO,
            OFFLINE
        }

        /// <summary>
        /// Returns null when device info is still null after the read; an error while querying
        /// device info is thrown to the caller by the DeviceInfo getter.
        /// </summary>
        public static Om7Handheld Create(IPAddress address)
        {
            Om7Handheld om7Device = null;

            //create instance of Sca Connection - this instance should handle all requests
            om7Device = new Om7Handheld(new ScaConnection(address));
            //we don't want to have many connections open on in on the OM7
            om7Device.SCA.HoldTCPConnection = false;
            //nice trick to get radio and its status when it will be updated
            om7Device.Radio = new Om7RadioWithStatus(om7Device);
            //as we need a SCA there needs to be one
            om7Device.Bluetooth = new Om7Bluetooth(om7Device.SCA);

            //some verification on the device
            if (om7Device.DeviceInfo == null)
            {
                // Reached when reading device info swallowed a later error, for example in
                // UpdateMode, so no device info was cached.
                return null;
            }

            //finally the check will ask for which mode we are and set the property called DeviceMode and notifies about the change 
            om7Device.CheckOnline();

            // Online and OperationMode are already set by CheckOnline when the device is returned.
            return om7Device;
        }


        /// <summary>
        /// Public backing field of Online; writing it directly skips the PropertyChanged
        /// notification.
        /// </summary>
        public OnlineStatus _onlineStatus = OnlineStatus.OFFLINE;

        private DeviceOperationMode _operationMode = DeviceOperationMode.unknown;
        public DeviceOperationMode OperationMode
        {
            get { return _operationMode; } 
            private set
            {
                // Notification is only raised on a real change.
                if (_operationMode != value)
                {
                    _operationMode = value;
                    ReportPropChanged("OperationMode");
                }
            }
        }

        /// <summary>
        /// Lazily filled caches; null means the next access queries the device again.
        /// </summary>
        private ScaDeviceInfo _deviceInfo = null;
        private int? _apiLevel = null;

        //ability to link something with an object
        public object TAG { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name when any handler is attached.
        /// </summary>
        private void ReportPropChanged(String propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        public Om7Radio Radio { get; private set; }
        public Om7Bluetooth Bluetooth { get; private set; }

        internal ScaConnection SCA { get; private set; }

        /// <summary>
        /// Resets ProcessingState to IDLE, drops the cached device info and API level, and replaces
        /// Apps so its app and key caches start empty. UpdateMode then has to query the API level
        /// again before it can recompute the mode, and only afterwards is the change of Apps
        /// reported.
        /// </summary>
        public void Invalidate()
        {
            ProcessingState = State.IDLE;
            _deviceInfo = null;
            _apiLevel = null;
            Apps = new Om7Apps(this);

            UpdateMode();

            ReportPropChanged("Apps");
        }

        /// <summary>
        /// Queries the device only while no device info is cached. An exception from the query, or
        /// a null response, is turned into an exception that is thrown after the processing state
        /// is restored. Errors after a successful response, such as in the ScaDeviceInfo
        /// constructor or UpdateMode, are swallowed, and the getter then returns whatever is
        /// cached.
        /// </summary>
        public IDeviceInfo DeviceInfo
        {
            get
            {
                Exception excp = null;

                try
                {
                    if (_deviceInfo == null && SCA != null)
                    {
                        State prevState = ProcessingState;
                        ProcessingState = State.GET_DEVICE_INFO;

                        GetDeviceInfoResponse devInfo = null;
                        try
                        {
                            devInfo = SCA.GetDeviceInfo(true);
                        }
                        catch (Exception e)
                        {
                            excp = new Exception("Not able to get device informtion.", e);
                        }

                        if (devInfo == null && excp == null)
                            excp = new Exception("Not able to get device informtion.");

                        // The state is restored before the exception is thrown further down, so a
                        // failed query does not leave GET_DEVICE_INFO behind.
                        ProcessingState = prevState;

                        if (devInfo != null)
                        {
                            _deviceInfo = new ScaDeviceInfo(devInfo);

                            // Listeners hear about the new info before UpdateMode may change
                            // OperationMode based on it.
                            ReportPropChanged("DeviceInfo");

                            UpdateMode();
                        }
                    }
                }
                catch (Exception)
                {
                }

                if (excp != null)
                    throw excp;

                return _deviceInfo;
            }
        }

        /// <summary>
        /// Passes straight through to the connection's logging flag.
        /// </summary>
        public bool LogEnabled
        {
            set
            {
                SCA.LogEnabled = value;
            }
            get
            {
                return SCA.LogEnabled;
            }
        }

        public ScaFileIO FileIO { get; private set; }

        /// <summary>
        /// The API level is cached only when the query reports no error; otherwise null is returned
        /// and the next read asks again, while exceptions from the query reach the caller.
        /// </summary>
        public int? ApiLevel
        {
            get
            {
                if(!_apiLevel.HasValue)
                {
                    var res = SCA.GetApiLevel(true);
                    if(!res.result.error)
                        _apiLevel = res.api_level;
                }

                return _apiLevel;
            }
        }

        private State _processingState;

        /// <summary>
        /// Reads and writes take the object's lock, so the state can be read from another thread
        /// while an operation changes it.
        /// </summary>
        public State ProcessingState
        {
            get
            {
                lock (this)
                {
                    return _processingState;
                }
            }
            internal set
            {
                lock (this)
                {
                    _processingState = value;
                }
            }
        }

        /*After operation does not seem to return any useful information - at least not for Wifi
         * Reason is that, once you are out of service the request cannot be made and thus the module always sends Out Of Service when stoped
         */
        public DeviceStatus GetDeviceStatus()
        {
            // Passes the request straight to the connection on every call; nothing is cached.
            return SCA.GetDeviceStatus(true);
        }

        public OnlineStatus Online
        {
            get
            {
                return _onlineStatus;
            }

            set
            {
                // Only an actual change of status raises PropertyChanged for Online.
                if (_onlineStatus != value)
                {
                    _onlineStatus = value;
                    ReportPropChanged("Online");
                }
            }
        }

        /// <summary>
        /// Treats null and "" as empty; any other string, including whitespace, is not empty.
        /// </summary>
        private bool IsStringNullOrEmpty(string value)
        {
            if (value == null) return true;
            if (value == "") return true;

            return false;
        }

        /// <summary>
        /// Returns false only when the result is OFFLINE. If the agent port is closed, the cached
        /// device info is left untouched. If reading device info throws, the previous info is put
        /// back. If the cradle query throws after device info was read, the new info is kept and
        /// the status stays RADIO.
        /// </summary>
        public bool CheckOnline()
        {
            State prevState = ProcessingState;
            ProcessingState = State.ONLINE_CHECK;

            // Saved so a failed device info read can put back the info that was known before.
            ScaDeviceInfo tmpDevInfo = _deviceInfo;
            // Starts from OFFLINE, so a device whose agent port is closed is reported offline.
            OnlineStatus wasOnline = OnlineStatus.OFFLINE;

            try
            {
                if(BaseHelper.IsRemoteTCPPortOpen(SCA.IP, ScaConnection.SYSTEM_CENTER_AGENT_PORT, 3000))
                {
                    // Clearing the cache forces DeviceInfo to query the device instead of
                    // returning stale info.
                    _deviceInfo = null;
                    //invoke device info - will report changes through event for us
                    if (DeviceInfo != null)
                    {
                        wasOnline = OnlineStatus.RADIO;
                        // A successful cradle-info query is what separates ONLINE from RADIO
                        // once device info was readable.
                        var crdlInfo = SCA.GetCradleInfo();
                        if(!crdlInfo.result.error)
                        {
                            wasOnline = OnlineStatus.ONLINE;
                        }
                        else
                        {
                            wasOnline = OnlineStatus.RADIO;
                        }
                    }
                }
            }
            catch(Exception)
            {
                // A failed cradle-info query throws, and the device stays reachable over the radio.
                if (wasOnline != OnlineStatus.RADIO)
                {
                    wasOnline = OnlineStatus.OFFLINE;
                    _deviceInfo = tmpDevInfo;
                }
            }

            // State and status are set after the try, so they are updated on both the success and
            // the exception paths.
            ProcessingState = prevState;
            Online = wasOnline;

            //see if we got important device info
            if (wasOnline == OnlineStatus.OFFLINE)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The result of the wait is ignored, so the previous state is restored even if the system
        /// did not come back in time.
        /// </summary>
        public void Reboot()
        {
            State prevState = ProcessingState;
            ProcessingState = State.REBOOT;

            SCA.Reboot();
            SCA.WaitTillSystemRunning(60, 20);

            ProcessingState = prevState;
        }

        /// <summary>
        /// No previous state is saved, because Invalidate sets ProcessingState to IDLE and clears
        /// every cache after the device has reset.
        /// </summary>
        public void FactoryReset()
        {
            ProcessingState = State.FACTORY_RESET;

            SCA.FactoryReset();
            SCA.WaitTillSystemRunning(60, 20);

            Invalidate();
        }

        /// <summary>
        /// Values shown in ProcessingState while an operation runs; IDLE is set only by Invalidate.
        /// </summary>
        public enum State
        {
            IDLE,
            GET_DEVICE_INFO,
            MODE_QUERY,
            ONLINE_CHECK,
            RADIO_CONFIG,
            APP_INSTALL,
            FW_INSALL,
            FILE_IO,
            REBOOT,
            FACTORY_RESET
        }

        public Om7Apps Apps { get; private set; }

        /// <summary>
        /// Uploads the image to a fixed path on the device, updating both iState and the device
        /// screen with the percentage, then installs it and waits for the system. On success the
        /// launcher app, if any, is started again after three seconds. Exceptions do not reach the
        /// caller: the full exception text goes into iState.Error and the state becomes ERROR, and
        /// ProcessingState is restored in every case.
        /// </summary>
        public void InstallFirmware(IFWInfo targetFirmware, FWInstallState iState)
        {
            State prevState = ProcessingState;
            ProcessingState = State.FW_INSALL;

            try
            {
                String showScreenHeader = "Installing firmware " + targetFirmware.Version;
                iState.CurrentState = FWInstallState.State.FW_UPLOADING;
                Screen.ShowScreen(showScreenHeader, "Uploading firmware file", false, null);
                // The same remote path is passed to InstallFirmware below, so both calls must stay
                // in step.
                SCA.SendFile(targetFirmware.Path, "/data/incoming/update.zip",
                    (int percent) =>
                    {
                        iState.ProgressFileTransferPercent = percent;                        
                        Screen.ShowScreen(showScreenHeader, "Uploading firmware file ("+percent.ToString()+"%)", false, null);
                    }, null);
                Screen.ShowScreen(showScreenHeader, "rebooting to use new firmware", false, null);
                iState.CurrentState = FWInstallState.State.FW_INSTALLING;
                SCA.InstallFirmware("/data/incoming/update.zip");
                if(SCA.WaitTillSystemRunning(120, 20))
                {
                    iState.CurrentState = FWInstallState.State.DONE;

                    // An empty string means no launcher is known or it could not be read, so the
                    // screen just shows DONE.
                    if (Apps.AppStartedAfterBoot != "")
                    {
                        Screen.ShowScreen(showScreenHeader, "DONE\n(launching app in 3s)", false, null);
                        System.Threading.Thread.Sleep(3000);
                        Apps.StartActivity(Apps.AppStartedAfterBoot);
                    }
                    else
                        Screen.ShowScreen(showScreenHeader, "DONE", false, null);
                }
                else
                {
                    iState.Error = "We were not able to finish the firmware installation in 120s";
                    iState.CurrentState = FWInstallState.State.ERROR;
                }
            }
            catch(Exception e)
            {
                iState.Error = e.ToString();
                iState.CurrentState = FWInstallState.State.ERROR;
            }

            ProcessingState = prevState;
        }

        /// <summary>
        /// Does nothing until a positive API level is known. A launcher containing "danube" in any
        /// case gives Danube only in OSR mode. The exact emulator package names give the 175 or
        /// plain variant from the matching radio mode. Any other launcher in OSR mode gives ByOA
        /// when it contains the integrated launcher name or is empty. Every other combination gives
        /// unknown.
        /// </summary>
        internal void UpdateMode()
        {
            //requires a valid api level
            if(ApiLevel == null || ApiLevel < 1)
                return;

            State prevState = ProcessingState;
            ProcessingState = State.MODE_QUERY;

            DeviceOperationMode newMode = DeviceOperationMode.unknown;

            // This read never throws, because the getter turns failures into an empty string,
            // which then falls through to the last branch.
            String appStarted = Apps.AppStartedAfterBoot;            
            if (appStarted.ToLower().Contains("danube"))
            {
                //we just need the radome mode to distinguish between OSR mode and all others
                if(Radio.RadioMode == Mode.OSR)
                    newMode = DeviceOperationMode.Danube;
            }
            else if (appStarted == ScaConnection.PACKAGE_NAME_SOLEMU)
            {
                // An emulator launcher with a radio mode other than its two matching modes leaves
                // the mode unknown.
                if (Radio.RadioMode == Mode.SOL175)
                    newMode = DeviceOperationMode.SolEmu_175;
                else if(Radio.RadioMode == Mode.SOL)
                    newMode = DeviceOperationMode.SolEmu;
            }
            else if (appStarted == ScaConnection.PACKAGE_NAME_MAXEMU)
            {
                if (Radio.RadioMode == Mode.MAX175)
                    newMode = DeviceOperationMode.MaxEmu_175;
                else if (Radio.RadioMode == Mode.MAX)
                    newMode = DeviceOperationMode.MaxEmu;
            }
            else
            {
                //now we have to check the radio mode
                if (Radio.RadioMode == Mode.OSR)
                {
                    //if the application that is started has name different from ones above and is <launcher>
                    //or if the <launcher> is not specified at all as it runs galvonia_hh_wrapper.sh
                    //it means that we run Order Anywhere
                    if (appStarted.Contains(ScaConnection.PACKAGE_NAME_INTEGRATED_LAUNCHER) || appStarted == "")
                        newMode = DeviceOperationMode.ByOA;
                }
                else
                    newMode = DeviceOperationMode.unknown;
            }

            // The state is restored before OperationMode is assigned, so listeners of that change
            // already see the previous state.
            ProcessingState = prevState;

            OperationMode = newMode;
        }

        /// <summary>
        /// Reading DeviceInfo may query the device; any failure yields the fixed fallback text
        /// instead of an exception.
        /// </summary>
        public override String ToString()
        {
            try
            {
                if (DeviceInfo != null)
                    return DeviceInfo.ToString() + " - State=" + ProcessingState.ToString();
            }
            catch { }

            return "unknown OM7 device";
        }

        /// <summary>
        /// Exposes the concrete ScaFileIO through the interface's IFileIO type.
        /// </summary>
        IFileIO IOm7Handheld.FileIO
        {
            get { return FileIO; }
        }


        internal ScaConfig ConfigInternal { get; private set; }
        /// <summary>
        /// Public and internal views of the same ScaConfig instance.
        /// </summary>
        public IConfig Config { get { return ConfigInternal; } }

        /// <summary>
        /// The connection object itself acts as the screen, so screen output shares its connection
        /// with every other request.
        /// </summary>
        public IOm7Screen Screen { get { return SCA; } }
    }
}

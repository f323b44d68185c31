/*
 * Represents one app on the handheld as a package name and version, and raises PropertyChanged
 * whenever either value changes. Apps are built from "name|version" strings through Create, or
 * from separate values. Start and Uninstall go through the parent's ScaApps and report failures as
 * a false result plus a message instead of throwing. Equality depends on name and version
 * together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace GALVONIA.Devices.OM7
{
    internal class Om7App : INotifyPropertyChanged
    {
        public Om7Handheld.Om7Apps Parent { get; private set; }

        string _name = "";
        public string _version = "";

        internal Om7App(Om7Handheld.Om7Apps parent, string packName, string version)
        {
            Parent = parent;
            PackageName = packName;
            Version = version;
        }

        /// <summary>
        /// Text before the first '|' becomes the package name and the second field becomes the
        /// version. With no '|' the version keeps its initial empty value, and any fields after the
        /// second are ignored; for example "pkg|1.2|x" gives "pkg" and "1.2".
        /// </summary>
        internal Om7App(Om7Handheld.Om7Apps parent, string om7HH7AppInfo)
        {
            Parent = parent;
            string[] parts = om7HH7AppInfo.Split('|');
            PackageName = parts[0];
            if (parts.Length > 1)
            {
                Version = parts[1];
            }
        }

        /// <summary>
        /// Builds one app per info string, in list order, each parsed by the string constructor; an
        /// empty list gives an empty result.
        /// </summary>
        internal static IList<Om7App> Create(Om7Handheld.Om7Apps parent, IList<string> om7HH7AppInfos)
        {
            var ret = new List<Om7App>(om7HH7AppInfos.Count);
            foreach (var om7HH7AppInfo in om7HH7AppInfos)
            {
                var app = new Om7App(parent, om7HH7AppInfo);
                ret.Add(app);
            }

            return ret;
        }

        public string PackageName
        {
            get { return _name; }
            set
            {
                // Skipping equal values keeps PropertyChanged from firing on assignments that
                // change nothing.
                if (_name != value)
                {
                    _name = value;
                    ReportPropChanged("PackageName");
                }
            }
        }

        public string Version
        {
            get { return _version; }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    ReportPropChanged("Version");
                }
            }
        }

        protected void ReportPropChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The parent's Invalidate runs only after UninstallApp returns normally; if removal
        /// throws, Invalidate is skipped and the exception message comes back through errorMsg with
        /// false.
        /// </summary>
        public bool Uninstall(out string errorMsg)
        {
            errorMsg = "";

            try
            {
                Parent.ScaApps.UninstallApp(PackageName);
                Parent.Invalidate();
                return true;
            }
            catch (Exception e)
            {
                errorMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Launches by package name through ScaApps.StartActivity with an empty second argument;
        /// any exception becomes errorMsg and a false result.
        /// </summary>
        public bool Start(out string errorMsg)
        {
            errorMsg = "";

            try
            {
                Parent.ScaApps.StartActivity(PackageName, "");
                return true;
            }
            catch (Exception e)
            {
                errorMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Two apps are equal only when both package name and version match; Parent is not
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = (obj as Om7App);
            if (other == null)
            {
                return false;
            }

            if (other.PackageName == PackageName && other.Version == Version)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Combines the same two fields that Equals compares, so equal apps get equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return PackageName.GetHashCode() ^ Version.GetHashCode();
        }
    }
}

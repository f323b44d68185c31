/*
 * Manages applications and keys on a remote handheld by turning each operation into a single
 * Request/Response exchange over the shared ScaConnection. Each method fills exactly one
 * sub-request of a fresh Request and sends it. It throws if no response came back or if the
 * matching result carries an error flag, and otherwise returns that response's payload or nothing.
 * Installing takes two steps: StageAppOrKey uploads a package and stages it, and
 * InstallStagedAppsAndKeys then installs whatever has been staged, so the staging calls must come
 * first.
 */
using System;
using System.Collections.Generic;
using GALVONIA.Devices.OM7.SCA.proto;
using System.IO;

namespace GALVONIA.Devices.OM7.SCA
{
    /// <summary>
    /// install applications and shortcuts on a remote handheld
    /// </summary>
    internal class ScaApps
    {
        /// <summary>
        /// The connection is stored as given and used for every later request; no call is made
        /// here.
        /// </summary>
        internal ScaApps(ScaConnection sca)
        {
            SCA = sca;
        }

        internal ScaConnection SCA { get; private set; }

        /// <summary>
        /// Returns the installed_apps list from the response as it arrives.
        /// </summary>
        public IList<string> GetInstalledApps()
        {
            Request request = new Request();
            request.get_installed_apps_list_request = new GetInstalledAppsListRequest();
            Response resp = SCA.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for GetInstalledApps request");
            if (resp.get_installed_apps_list_response.result.error)
                throw new Exception("Error: " + resp.get_installed_apps_list_response.result.error_text);
            return resp.get_installed_apps_list_response.installed_apps;
        }

        /// <summary>
        /// Same pattern as GetInstalledApps, returning the key_names list.
        /// </summary>
        public IList<string> GetInstalledKeys()
        {
            Request request = new Request();
            request.get_installed_keys_request = new GetInstalledKeysRequest();
            Response resp = SCA.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for GetInstalledKeys request");
            if (resp.get_installed_keys_response.result.error)
                throw new Exception("Error: " + resp.get_installed_keys_response.result.error_text);
            return resp.get_installed_keys_response.key_names;
        }

        /// <summary>
        /// Order matters: the clock is set first, then the file is uploaded, then the stage request
        /// refers to the uploaded file by its remote path.
        /// </summary>
        public void StageAppOrKey(string filePath)
        {
            SCA.SetDateTime(DateTime.Now);

            // Only the file name is kept, so a local path ending in app.apk becomes
            // /data/incoming/app.apk, the same URL that is then passed as package_url.
            string url = "/data/incoming/" + Path.GetFileName(filePath);
            SCA.SendFile(filePath, url);

            Request request = new Request();
            request.stage_app_request = new StageAppRequest();
            request.stage_app_request.package_url = url;
            Response resp = SCA.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for StageAppOrKey request");
            if (resp.stage_app_response.result.error)
                throw new Exception("Error: " + resp.stage_app_response.result.error_text);
        }

        /// <summary>
        /// Sends an empty install request; which packages get installed depends on what was staged
        /// earlier.
        /// </summary>
        public void InstallStagedAppsAndKeys()
        {
            Request request = new Request();
            request.install_app_request = new InstallAppRequest();
            Response resp = SCA.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for InstallStagedAppsAndKeys request");
            if (resp.install_app_response.result.error)
                throw new Exception("Error: " + resp.install_app_response.result.error_text);
        }

        public void UninstallApp(string packageName)
        {
            Request request = new Request();
            request.uninstall_app_request = new UninstallAppRequest();
            request.uninstall_app_request.package_name = packageName;
            Response resp = SCA.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for UninstallApp request");
            if (resp.uninstall_app_response.result.error)
                throw new Exception("Error: " + resp.uninstall_app_response.result.error_text);
        }

        /// <summary>
        /// An empty string leaves the matching field unset, so with the default activity only
        /// package_name is sent.
        /// </summary>
        public void StartActivity(string packageName, string activity = "")
        {
            Request request = new Request();
            request.start_app_request = new StartAppRequest();
            if (packageName != "")
                request.start_app_request.package_name = packageName;
            if (activity != "")
                request.start_app_request.activity = activity;
            Response resp = SCA.SendRequest(request);
            if (resp == null)
                throw new Exception("failed to get response for StartApp request");
            if (resp.start_app_response.result.error)
                throw new Exception("Error: " + resp.start_app_response.result.error_text);
        }
    }
}

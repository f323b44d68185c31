/*
 * Gives CEF one render-process handler, created with each App and returned on every request, and
 * registers the custom URL scheme "om".
 */
using Xilium.CefGlue;

namespace SystemCenter.Client.Cef {
    class App : CefApp {
        private CefRenderProcessHandler renderProcessHandler = new RenderProcessHandler();

        protected override CefRenderProcessHandler GetRenderProcessHandler() {
            return renderProcessHandler;
        }

        protected override void OnRegisterCustomSchemes(CefSchemeRegistrar registrar) {
            registrar.AddCustomScheme("om", false, true, true);
        }
    }
	
}

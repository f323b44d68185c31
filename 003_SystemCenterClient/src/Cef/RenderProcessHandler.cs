/*
 * Render-process handler that creates one V8Handler and keeps it in a private field.
 */
using Xilium.CefGlue;

namespace SystemCenter.Client.Cef {
    class RenderProcessHandler : CefRenderProcessHandler {
        private V8Handler myCefV8Handler = new V8Handler();
    }
}

/*
 * Lets JavaScript pass a function to a native call that returns true at once and then runs that
 * function later on the same thread. Execute captures the current V8 context and the first
 * argument and posts a CefCallbackTask. When the task runs, it builds an array holding one object,
 * plus a string, and calls the function with both inside the captured context.
 */
using Xilium.CefGlue;

namespace SystemCenter.Client.Cef {
    class V8Handler : CefV8Handler {

        protected override bool Execute(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception) {

            var context = CefV8Context.GetCurrentContext();
            
            var taskRunner = CefTaskRunner.GetForCurrentThread();
            // The first argument is taken as the callback, so a call with no arguments throws
            // IndexOutOfRangeException.
            CefV8Value callback = arguments[0];
            taskRunner.PostTask(new CefCallbackTask(context, callback));

            returnValue = CefV8Value.CreateBool(true);
            exception = null;

            return true;
        }
    }

    class CefCallbackTask : CefTask {
        private readonly CefV8Context context;
        private readonly CefV8Value callback;

        public CefCallbackTask(CefV8Context context, CefV8Value callback) {
            this.context = context;
            this.callback = callback;
        }

        protected override void Execute() {
            var arguments = CreateCallbackArguments();
            callback.ExecuteFunctionWithContext(context, null, arguments);
        }

        private CefV8Value[] CreateCallbackArguments() {
            var text = "text";
            // The values are created between Enter and Exit so that they belong to the captured
            // context rather than to whatever context is current when the task runs.
            context.Enter();
            var v8Text = CefV8Value.CreateString(text);
            var v8TestObject = CefV8Value.CreateObject(null);
            var v8StringArray = CefV8Value.CreateArray(1);

            v8TestObject.SetValue("name", CefV8Value.CreateString("V8"), CefV8PropertyAttribute.None);
            v8TestObject.SetValue("isEnabled", CefV8Value.CreateInt(0), CefV8PropertyAttribute.None);
            v8TestObject.SetValue("isFromJSCode", CefV8Value.CreateBool(false), CefV8PropertyAttribute.None);

            v8StringArray.SetValue(0, v8TestObject);
            context.Exit();

            return new CefV8Value[] { v8StringArray, v8Text };
        }
    }
}

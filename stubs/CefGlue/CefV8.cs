// Stand-in of Xilium.CefGlue: V8 values and tasks. There is no JavaScript engine: values are plain
// holders, and a posted task runs on a worker thread.
using System.Collections.Generic;
using System.Threading;

namespace Xilium.CefGlue
{
    public enum CefV8PropertyAttribute
    {
        None = 0,
        ReadOnly = 1,
        DontEnum = 2,
        DontDelete = 4
    }

    public sealed class CefV8Context
    {
        private static readonly CefV8Context Current = new CefV8Context();

        public static CefV8Context GetCurrentContext()
        {
            return Current;
        }

        public bool Enter()
        {
            return true;
        }

        public bool Exit()
        {
            return true;
        }
    }

    public sealed class CefV8Value
    {
        private readonly Dictionary<string, CefV8Value> _properties = new Dictionary<string, CefV8Value>();
        private readonly List<CefV8Value> _items = new List<CefV8Value>();

        private CefV8Value(object value)
        {
            Value = value;
        }

        /// <summary>The .NET value held: a bool, string or int, or null for objects and arrays.</summary>
        public object Value { get; private set; }

        public static CefV8Value CreateBool(bool value)
        {
            return new CefV8Value(value);
        }

        public static CefV8Value CreateString(string value)
        {
            return new CefV8Value(value);
        }

        public static CefV8Value CreateInt(int value)
        {
            return new CefV8Value(value);
        }

        public static CefV8Value CreateObject(object accessor)
        {
            return new CefV8Value(null);
        }

        public static CefV8Value CreateArray(int length)
        {
            var array = new CefV8Value(null);
            for (int i = 0; i < length; i++)
                array._items.Add(null);
            return array;
        }

        public bool SetValue(string key, CefV8Value value, CefV8PropertyAttribute attribute)
        {
            _properties[key] = value;
            return true;
        }

        public bool SetValue(int index, CefV8Value value)
        {
            while (_items.Count <= index)
                _items.Add(null);
            _items[index] = value;
            return true;
        }

        /// <summary>Without an engine no function can run: the result is null, as for a value that is no function.</summary>
        public CefV8Value ExecuteFunctionWithContext(CefV8Context context, CefV8Value obj, CefV8Value[] arguments)
        {
            return null;
        }
    }

    public abstract class CefV8Handler
    {
        protected abstract bool Execute(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception);
    }

    public abstract class CefTask
    {
        protected internal abstract void Execute();
    }

    public sealed class CefTaskRunner
    {
        public static CefTaskRunner GetForCurrentThread()
        {
            return new CefTaskRunner();
        }

        public bool PostTask(CefTask task)
        {
            return ThreadPool.QueueUserWorkItem(_ => task.Execute());
        }
    }
}

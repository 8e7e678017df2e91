// Stands in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass): the phone. Each call prints
// "[phone] Class.method(args)" and is answered by the settable hook AndroidJavaObject.onCall (null by default).
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>(className, method, args) -> answer. Null answers null.</summary>
        public static Func<string, string, object[], object> onCall;

        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        /// <summary>An object-typed static field ("currentActivity") is a phone object named after the field.</summary>
        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(fieldName);
            return Answer<T>(Dispatch(className, fieldName, new object[0]));
        }
        public void Call(string methodName, params object[] args) { Dispatch(className, methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return Answer<T>(Dispatch(className, methodName, args)); }
        public void CallStatic(string methodName, params object[] args) { Dispatch(className, methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(Dispatch(className, methodName, args)); }
        public void Dispose() { }

        static T Answer<T>(object o)
        {
            if (o == null) return default(T);
            return o is T ? (T)o : (T)Convert.ChangeType(o, typeof(T));
        }

        static object Dispatch(string cls, string method, object[] args)
        {
            args = args ?? new object[0];
            Debug.Log("[phone] " + cls + "." + method + "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a == null ? "null" : a.ToString())) + ")");
            return onCall == null ? null : onCall(cls, method, args);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

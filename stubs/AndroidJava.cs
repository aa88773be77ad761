// Stand-in for the engine's Android bridge (UnityEngine.AndroidJavaClass, AndroidJavaObject). There is no
// device here: each object records the calls made on it, and a call with no result prints itself with its
// arguments, so startActivity shows the intent's calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            return default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
            System.Console.WriteLine(className + "." + calls[calls.Count - 1]);
        }

        /// <summary>A static field reads as its own name, or as an object named after it.</summary>
        public T GetStatic<T>(string fieldName)
        {
            string name = className + "." + fieldName;
            return (T)(typeof(T) == typeof(string) ? name : (object)new AndroidJavaObject(name));
        }

        public override string ToString()
        {
            return className + " { " + string.Join("; ", calls) + " }";
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

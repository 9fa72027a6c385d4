// Stand-in for the Unity engine: the Java bridge of Android builds. There is no Android here: calls do nothing
// and give the default value; a Java object asked for is a blank one, whose calls do nothing as well.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject()
        {
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return Blank<ReturnType>();
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return Blank<FieldType>();
        }

        static T Blank<T>()
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject();
            return default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}

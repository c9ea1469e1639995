// Stand-in for UnityEngine's Android bridge: off Android these throw, as they do in Unity.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) { throw new Exception("AndroidJavaObject: JNI is only available on Android"); }
        public T Call<T>(string methodName, params object[] args) { throw new Exception("JNI is only available on Android"); }
        public T GetStatic<T>(string fieldName) { throw new Exception("JNI is only available on Android"); }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

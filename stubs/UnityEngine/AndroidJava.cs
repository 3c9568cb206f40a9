// Stand-in for the Android bridge (AndroidJavaClass/AndroidJavaObject) on a plain device: its activity and the
// installed-app plugin, whose list comes from MIRAGE_INSTALLED_APPS.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static readonly AndroidJavaObject s_Activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
        readonly string m_ClassName;

        internal AndroidJavaObject(string className)
        {
            m_ClassName = className;
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return (FieldType)Member(fieldName);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            // The args are ignored and nothing is called; Unity passes them to the Java method
            // through JNI. Only the two members in Member are known.
            return (ReturnType)Member(methodName);
        }

        object Member(string name)
        {
            switch (m_ClassName + "." + name)
            {
                case "com.unity3d.player.UnityPlayer.currentActivity":
                    return s_Activity;
                case "com.telvetra.mirageappinfo.MirageAppInfo.GetSupportMirageAppList":
                    return Environment.GetEnvironmentVariable("MIRAGE_INSTALLED_APPS") ?? "";
            }
            throw new InvalidOperationException("No such Java member: " + m_ClassName + "." + name);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

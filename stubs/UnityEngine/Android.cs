// Billing stand-in: AndroidJavaClass/AndroidJavaObject in place of the Android platform. Each
// Call is only recorded in AndroidJavaObject.Calls; the payment answers unpaid (no callback).
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static List<string> Calls = new List<string>();

        internal readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Calls.Add(methodName + "(" + string.Join(",", args ?? new object[0]) + ")");
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return (FieldType)(object)new AndroidJavaObject(fieldName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

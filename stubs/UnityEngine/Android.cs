// Stand-in for Unity's bridge to Java (AndroidJavaClass, AndroidJavaObject) and for the game's Android
// activity with its ad SDK. No device or ad service is here: the activity keeps and logs every call,
// answers the channel the host gave it, reports an ad hidden until its UInit call set it up, and
// reaches back only through UnitySendMessage. Nothing in it calls back by itself.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class AndroidJavaObject : IDisposable
    {
        public abstract void Call(string methodName, params object[] args);
        public abstract T Call<T>(string methodName, params object[] args);
        public void Dispose() { }
    }

    public class AndroidJavaClass : IDisposable
    {
        readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }

        // UnityPlayer.currentActivity: the activity while the host plays as an Android device, none otherwise.
        public T GetStatic<T>(string fieldName)
        {
            bool activity = className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity";
            return activity && Application.platform == RuntimePlatform.Android ? (T)(object)UnityPlayerActivity.current : default;
        }

        public void Dispose() { }
    }

    public class UnityPlayerActivity : AndroidJavaObject
    {
        public static UnityPlayerActivity current;

        public readonly string channel;
        public readonly List<string> calls = new List<string>();
        readonly HashSet<string> ready = new HashSet<string>();

        public UnityPlayerActivity(string channel) { this.channel = channel; }

        // UInitX(activity, adId, openId, param, limit) sets up ad X for param; X ending in 2 for adId and param.
        public override void Call(string methodName, params object[] args)
        {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            Debug.Log("activity: " + calls[calls.Count - 1]);
            if (methodName.StartsWith("UInit"))
                ready.Add(methodName.Substring(5) + (methodName.EndsWith("2") ? "|" + args[1] : "") + "|" + args[3]);
        }

        // UChannel, or isXHide(param) / isXHide2(adId, param): true until ad X was set up for them.
        public override T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            if (methodName == "UChannel")
                return (T)(object)channel;
            return (T)(object)!ready.Contains(methodName.Substring(2).Replace("Hide", "") + "|" + string.Join("|", args));
        }

        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            GameObject.Find(objectName)?.SendMessage(methodName, message);
        }

        public override string ToString() => "activity";
    }
}

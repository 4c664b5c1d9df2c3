// Stand-in for the Unity engine, which no registry serves: what the scripts and host call. Android calls are logged.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
    }

    public class GameObject
    {
        public static List<GameObject> all = new();
        public string name;
        private bool active = true;
        private MonoBehaviour script;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }
        public static GameObject Find(string name) => all.Find(o => o.active && o.name == name);
        public void SetActive(bool value) => active = value;
        /// <summary>
        /// Each object keeps only the last script added here, unlike Unity, which keeps every
        /// component.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T added = new T { gameObject = this };
            script = added;
            return added;
        }
        //隐藏的物体收不到
        public void SendMessage(string methodName, object value = null)
        {
            MethodInfo method = script?.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method is skipped silently here, unlike Unity, which by default logs an
            // error when no receiver exists.
            if (active && method != null)
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    public record struct Rect(float x, float y, float width, float height);

    public class GUISkin
    {
    }

    public static class GUI
    {
        public static GUISkin skin;
        //本帧的点击
        public static float tapX = -1, tapY = -1;

        public static void Window(int id, Rect clientRect, Action<int> func, string text)
        {
            tapX -= clientRect.x;
            tapY -= clientRect.y;
            func(id);
            tapX += clientRect.x;
            tapY += clientRect.y;
        }
        public static bool Button(Rect r, string text) => tapX >= r.x && tapX <= r.x + r.width && tapY >= r.y && tapY <= r.y + r.height;
    }

    public static class Random
    {
        private static System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        public static void Quit() => Environment.Exit(0);
    }

    public class AndroidJavaObject
    {
        /// <summary>
        /// Calls are only logged here, unlike Unity, which invokes the Java method.
        /// </summary>
        public void Call(string methodName, params object[] args) => Debug.Log("activity." + methodName + "(" + string.Join(", ", args) + ")");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
        public T GetStatic<T>(string fieldName) where T : new() => new T();
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}

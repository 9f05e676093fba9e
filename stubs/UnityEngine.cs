// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): only the members that
// src/ and the start use; what a player would notice is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class GameObject
    {
        public string name;
        public string tag;
        public bool activeSelf;
        public Transform transform;

        public GameObject gameObject => this;

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public record struct Vector3(float x, float y);

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, float> floats = new();

        public static float GetFloat(string key) => floats.GetValueOrDefault(key);

        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static void Quit() => Console.WriteLine("The game quits.");
    }

    /// <summary>
    /// Unlike Unity, which keeps PlayerPrefs on disk, these values live only in this dictionary
    /// until the process ends.
    /// </summary>
    public record AudioClip(string name);

    public class AudioSource
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        private static readonly string[] buildScenes = { "MainMenu", "SampleScene", "EndScene" };
        private static Scene activeScene = new Scene(buildScenes[0]);

        public static Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => activeScene;

        public static void LoadScene(int sceneBuildIndex)
        {
            activeScene = new Scene(buildScenes[sceneBuildIndex]);
            // Unity finishes a load on a later frame and also passes a LoadSceneMode to
            // sceneLoaded; this stub switches the scene at once and calls back with the scene
            // only.
            sceneLoaded?.Invoke(activeScene);
        }
    }
}

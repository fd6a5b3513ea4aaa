// Stand-in for UnityEngine, the game's engine: the objects, components and materials that the mod
// reads and sets, and a loaded scene in which objects are found by their path. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using UnhollowerBaseLib;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object : Il2CppObjectBase
    {
        public Object() { }

        public Object(IntPtr pointer) : base(pointer) { }

        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>The first component of that type, or null where there is none.</summary>
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>The object at that path ("Root/Child/Grandchild") in the loaded scene, or null.</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/', 2);
            GameObject root = SceneManager.GetActiveScene().roots.Find(candidate => candidate.name == names[0]);
            return names.Length == 1 ? root : root?.transform.Find(names[1])?.gameObject;
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        /// <summary>Setting it moves this transform to the end of the new parent's children.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>The descendant at that path of child names, or null.</summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string name in path.Split('/'))
            {
                found = found.children.Find(child => child.gameObject.name == name);
                if (found == null)
                {
                    return null;
                }
            }
            return found;
        }
    }

    /// <summary>Holds the renderer's own material instances, one a slot.</summary>
    public class MeshRenderer : Component
    {
        private Material[] slots = Array.Empty<Material>();

        /// <summary>Slot 0: the same instance on each read.</summary>
        public Material material
        {
            get => slots[0];
            set => slots[0] = value;
        }

        /// <summary>A fresh array of the slots' instances on each read; assigning an array sets the slots.</summary>
        public Material[] materials
        {
            get => (Material[])slots.Clone();
            set => slots = (Material[])value.Clone();
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }

        /// <summary>default until one is set.</summary>
        public Color color { get; set; }
    }

    public class Shader : Object
    {
        public Shader() { }

        public Shader(IntPtr pointer) : base(pointer) { }
    }

    public record struct Color(float r, float g, float b, float a);
}

namespace UnityEngine.SceneManagement
{
    /// <summary>A scene made in code by the host: its root objects.</summary>
    public class Scene
    {
        public List<GameObject> roots { get; } = new List<GameObject>();
    }

    public static class SceneManager
    {
        private static Scene activeScene = new Scene();

        /// <summary>Makes the scene the loaded one, in place of the one before.</summary>
        public static Scene LoadScene(Scene scene) => activeScene = scene;

        public static Scene GetActiveScene() => activeScene;
    }
}

// Stand-in for the Unity engine: objects, components and the devices that the scripts use;
// what a player would see or hear is written as a console line naming the object.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<T>()).ToArray();
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class GameObject : Object
    {
        internal List<Component> components = new();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SetActive(bool value)
        {
            if (activeSelf != value) Console.WriteLine($"{name} {(value ? "shown" : "hidden")}");
            activeSelf = value;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        public T[] GetComponentsInChildren<T>() =>
            GetComponents<T>().Concat(transform.children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
    }

    public class Transform : Component
    {
        internal List<Transform> children = new();
        Quaternion turn;
        public Vector3 position;

        public Quaternion rotation
        {
            get => turn;
            set { turn = value; Console.WriteLine($"{name} turns to {value}"); }
        }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on != value) Console.WriteLine($"{name} {GetType().Name} enabled = {value}");
                on = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + time, this, methodName));
    }

    public class SpriteRenderer : Behaviour
    {
        Sprite shown;

        public Sprite sprite
        {
            get => shown;
            set { shown = value; Console.WriteLine($"{name} shows {value.name}"); }
        }
    }

    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value) => Console.WriteLine($"{this.name} {name} = {value}");

        public void SetTrigger(string name) => Console.WriteLine($"{this.name} {name}");
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"{name} plays {clip.name}");
        }

        public void Pause()
        {
            isPlaying = false;
            Console.WriteLine($"{name} pauses {clip.name}");
        }

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{name} plays {clip.name}");
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        // The two boxes overlap.
        public bool IsTouching(Collider2D collider)
        {
            Vector2 size = ((BoxCollider2D)this).size, otherSize = ((BoxCollider2D)collider).size;
            Vector3 distance = transform.position - collider.transform.position;
            return Math.Abs(distance.x) * 2 < size.x + otherSize.x && Math.Abs(distance.y) * 2 < size.y + otherSize.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }
}

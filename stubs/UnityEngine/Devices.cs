// Stand-in for the Unity engine's sound, light, sprite, animator and camera devices: they hold
// their values for a reader, and a sound that plays is written as a line to Engine.output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float volume = 1;

        /// <summary>
        /// Writes "sound", the object's name and which of its AudioSources played, from 1.
        /// </summary>
        public void Play()
        {
            int number = Array.IndexOf(gameObject.GetComponents<AudioSource>(), this) + 1;
            Engine.output.WriteLine("sound " + name + " " + number);
        }
    }

    public class Light : Behaviour
    {
        public float range = 10;
        public float intensity = 1;
    }

    /// <summary>
    /// Missing art: a sprite is a blank placeholder with a name.
    /// </summary>
    public class Sprite : Object
    {
        public string name;

        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.GetValueOrDefault(name); }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }
}

// Stands in for Unity 4's assets and rendering components (Texture, Texture2D, Sprite, Material, Renderer,
// SpriteRenderer, TextAsset, AssetBundle, Camera, BoxCollider): blank objects that keep what is set on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { ARGB32 }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        internal Texture() { }
    }

    public class Texture2D : Texture
    {
        internal Texture2D() { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; name = ""; }
        /// <summary>There is no screen: the pixels stay blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        public void Apply() { }
    }

    public class Sprite : Object { internal Sprite() { } }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
        internal TextAsset() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        internal Material() { }
        public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
        public float GetFloat(string propertyName) { float v; return floats.TryGetValue(propertyName, out v) ? v : 0; }
        /// <summary>The stand-in shader has every property.</summary>
        public bool HasProperty(string propertyName) { return true; }
    }

    public class Renderer : Component
    {
        Material mat;
        public Material material { get { return mat ?? (mat = new Material { name = name + " (Instance)" }); } set { mat = value; } }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class AssetBundle : Object
    {
        internal AssetBundle() { }
        /// <summary>No bundles are downloaded in the stand-in: nothing is found.</summary>
        public Object Load(string name, Type type) { return null; }
    }

    public class BoxCollider : Behaviour { }

    /// <summary>An orthographic camera with one world unit per screen pixel, centred on the screen.</summary>
    public class Camera : Behaviour
    {
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, -1000), Vector3.forward);
        }
    }
}

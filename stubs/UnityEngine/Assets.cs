// Stand-in for the Unity engine: assets, rendering state, file loading, the native bridge and
// the small types and attributes that src/ names.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object
    {
        public byte[] bytes;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public sealed class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public sealed class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader == null ? string.Empty : shader.name;
        }

        internal Material Copy()
        {
            return (Material)ShallowCopy();
        }
    }

    /// <summary>Each renderer has its own material.</summary>
    public class Renderer : Component
    {
        private Material ownMaterial;

        public Material material
        {
            get { return ownMaterial ?? (ownMaterial = new Material(Shader.Find("Standard"))); }
            set { ownMaterial = value; }
        }

        internal override void OnCloned()
        {
            if (ownMaterial != null) ownMaterial = ownMaterial.Copy();
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class TextMesh : Component
    {
        public string text = string.Empty;
    }

    /// <summary>A file:// url reads that file at once; the texture is named after the file.</summary>
    public sealed class WWW : IDisposable
    {
        public readonly string url;
        public readonly Texture texture;
        public readonly string error;
        public bool isDone { get { return true; } }

        public WWW(string url)
        {
            this.url = url;
            try
            {
                string path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
                texture = new Texture { name = Path.GetFileName(path), bytes = File.ReadAllBytes(path) };
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>The file was read whole at once, so there is nothing left to free.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The plain stand-in for the native app: each call prints "native: method(args)" on a line
    /// of its own and is recorded in Calls.
    /// </summary>
    public sealed class AndroidJavaClass : IDisposable
    {
        public static readonly List<string> Calls = new List<string>();

        public AndroidJavaClass(string className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Calls.Add(call);
            Console.WriteLine("native: " + call);
        }

        public void Dispose()
        {
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}

// Stand-in for UnityEngine textures, materials and renderers: a picture keeps its bytes and the size read from them.
namespace UnityEngine
{
    public class Texture : Object
    {
        internal Texture()
        {
        }

        public int width { get; protected set; }

        public int height { get; protected set; }

        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        internal byte[] data { get; private set; }

        // No pixels are kept: the picture's bytes as loaded (PNG from the servers) stand for its encoding.
        public byte[] EncodeToPNG()
        {
            return data;
        }

        // Reads the size of PNG or JPEG bytes; anything else becomes the engine's 8x8 error picture.
        public bool LoadImage(byte[] bytes)
        {
            int w, h;
            bool ok = ReadSize(bytes, out w, out h);
            data = ok ? bytes : null;
            width = ok ? w : 8;
            height = ok ? h : 8;
            return ok;
        }

        static bool ReadSize(byte[] b, out int w, out int h)
        {
            w = h = 0;
            if (b == null) return false;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                w = Int(b, 16, 4);
                h = Int(b, 20, 4);
                return true;
            }
            if (b.Length < 4 || b[0] != 0xFF || b[1] != 0xD8) return false;
            for (int i = 2; i + 9 < b.Length && b[i] == 0xFF; i += 2 + Int(b, i + 2, 2))
            {
                int marker = b[i + 1];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    h = Int(b, i + 5, 2);
                    w = Int(b, i + 7, 2);
                    return true;
                }
            }
            return false;
        }

        static int Int(byte[] b, int offset, int count)
        {
            int v = 0;
            for (int i = 0; i < count; i++) v = (v << 8) | b[offset + i];
            return v;
        }
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
    }

    public class Shader : Object
    {
        Shader()
        {
        }

        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
        }

        public Texture mainTexture { get; set; }
    }

    public class MeshRenderer : Component
    {
    }
}

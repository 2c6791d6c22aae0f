// Stands in for SFML.Net's SFML.Graphics: textures, sprites and a render window, handed on to
// CSFML 2.5's graphics library, which needs an X display.
using System.Runtime.InteropServices;
using SFML.System;
using SFML.Window;

namespace SFML.Graphics{
    public struct IntRect{
        public int Left;
        public int Top;
        public int Width;
        public int Height;

        public IntRect(int left, int top, int width, int height){
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }
    }

    /// <summary>
    /// Unlike SFML.Net's classes, none here has Dispose or a finalizer, so their native objects are
    /// never destroyed.
    /// </summary>
    public class Texture{
        internal IntPtr CPointer;

        public Texture(string filename){
            this.CPointer = sfTexture_createFromFile(filename, IntPtr.Zero);
            // SFML.Net throws LoadingFailedException here; this stub throws IOException.
            if(this.CPointer == IntPtr.Zero) throw new IOException("Failed to load texture from file " + filename);
        }

        public Vector2u Size => sfTexture_getSize(this.CPointer);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern IntPtr sfTexture_createFromFile(string filename, IntPtr area);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern Vector2u sfTexture_getSize(IntPtr texture);
    }

    public class Sprite{
        internal IntPtr CPointer = sfSprite_create();
        private Texture CurrentTexture;

        public Vector2f Position{
            get => sfSprite_getPosition(this.CPointer);
            set => sfSprite_setPosition(this.CPointer, value);
        }

        /// <summary>
        /// The rect is kept on a change of texture; CSFML sets it to the whole texture only while
        /// it is still empty, as on a new sprite.
        /// </summary>
        public Texture Texture{
            get => this.CurrentTexture;
            set {
                this.CurrentTexture = value;
                // A null texture throws here, whereas SFML.Net's setter passes a null pointer.
                sfSprite_setTexture(this.CPointer, value.CPointer, false);
            }
        }

        public IntRect TextureRect{
            get => sfSprite_getTextureRect(this.CPointer);
            set => sfSprite_setTextureRect(this.CPointer, value);
        }

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern IntPtr sfSprite_create();

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern Vector2f sfSprite_getPosition(IntPtr sprite);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfSprite_setPosition(IntPtr sprite, Vector2f position);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfSprite_setTexture(IntPtr sprite, IntPtr texture, bool resetRect);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern IntRect sfSprite_getTextureRect(IntPtr sprite);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfSprite_setTextureRect(IntPtr sprite, IntRect rectangle);
    }

    public class RenderWindow{
        private IntPtr CPointer;
        public event EventHandler Closed;

        /// <summary>
        /// Opens with CSFML's default style: a title bar, resizable, with a close button.
        /// </summary>
        public RenderWindow(VideoMode mode, string title){
            this.CPointer = sfRenderWindow_create(mode, title, 7, IntPtr.Zero);
        }

        public bool IsOpen => sfRenderWindow_isOpen(this.CPointer);

        public void SetFramerateLimit(uint limit) => sfRenderWindow_setFramerateLimit(this.CPointer, limit);

        /// <summary>
        /// Raises Closed for each close request; CSFML's event is a union of 24 bytes, with
        /// its type, 0 for closed, first.
        /// </summary>
        public void DispatchEvents(){
            byte[] sfEvent = new byte[24];
            while(sfRenderWindow_pollEvent(this.CPointer, sfEvent)){
                // Every other event type is polled and dropped; SFML.Net raises a matching event
                // for each.
                if(BitConverter.ToInt32(sfEvent, 0) == 0) this.Closed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Close() => sfRenderWindow_close(this.CPointer);

        // sfColor's bytes r, g, b, a in one word: opaque black.
        public void Clear() => sfRenderWindow_clear(this.CPointer, 0xFF000000);

        public void Draw(Sprite sprite) => sfRenderWindow_drawSprite(this.CPointer, sprite.CPointer, IntPtr.Zero);

        public void Display() => sfRenderWindow_display(this.CPointer);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern IntPtr sfRenderWindow_create(VideoMode mode, string title, uint style, IntPtr settings);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern bool sfRenderWindow_isOpen(IntPtr renderWindow);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfRenderWindow_setFramerateLimit(IntPtr renderWindow, uint limit);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern bool sfRenderWindow_pollEvent(IntPtr renderWindow, byte[] sfEvent);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfRenderWindow_close(IntPtr renderWindow);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfRenderWindow_clear(IntPtr renderWindow, uint color);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfRenderWindow_drawSprite(IntPtr renderWindow, IntPtr sprite, IntPtr states);

        [DllImport("libcsfml-graphics.so.2.5")]
        private static extern void sfRenderWindow_display(IntPtr renderWindow);
    }
}

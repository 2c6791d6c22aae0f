// Stands in for SFML.Net's SFML.Audio: sound buffers and sounds, handed on to CSFML 2.5's audio library.
using System.Runtime.InteropServices;

namespace SFML.Audio{
    public class SoundBuffer{
        internal IntPtr CPointer;

        public SoundBuffer(string filename){
            this.CPointer = sfSoundBuffer_createFromFile(filename);
            // SFML.Net throws its LoadingFailedException here; this stub throws IOException
            // instead.
            if(this.CPointer == IntPtr.Zero) throw new IOException("Failed to load sound buffer from file " + filename);
        }

        [DllImport("libcsfml-audio.so.2.5")]
        private static extern IntPtr sfSoundBuffer_createFromFile(string filename);
    }

    public class Sound{
        internal IntPtr CPointer;
        private SoundBuffer Buffer;

        public Sound(SoundBuffer buffer){
            this.CPointer = sfSound_create();
            this.Buffer = buffer;
            sfSound_setBuffer(this.CPointer, buffer.CPointer);
        }

        [DllImport("libcsfml-audio.so.2.5")]
        private static extern IntPtr sfSound_create();

        [DllImport("libcsfml-audio.so.2.5")]
        private static extern void sfSound_setBuffer(IntPtr sound, IntPtr buffer);
    }
}

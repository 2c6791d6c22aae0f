// Stands in for SFML.Net's SFML.Window: the video mode a RenderWindow opens with, laid out as CSFML's.
namespace SFML.Window{
    public struct VideoMode{
        public uint Width;
        public uint Height;
        public uint BitsPerPixel;

        public VideoMode(uint width, uint height){
            this.Width = width;
            this.Height = height;
            this.BitsPerPixel = 32;
        }
    }
}

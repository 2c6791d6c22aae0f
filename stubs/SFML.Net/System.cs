// Stands in for SFML.Net's SFML.System: the vectors that crystalnet uses, laid out as CSFML's.
namespace SFML.System{
    public struct Vector2f{
        public float X;
        public float Y;

        public Vector2f(float x, float y){
            this.X = x;
            this.Y = y;
        }
    }

    public struct Vector2u{
        public uint X;
        public uint Y;
    }
}

/*
 * Movement directions for Camera.Move and Entity.Move; only Left and Right change facing.
 */
namespace crystalnet{
    public enum Direction{
        Up,
        Down,
        Left,
        Right,
    }
}

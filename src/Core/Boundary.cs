/*
 * Fixed rectangle with an empty update; it is not an Entity, so it is never drawn.
 */
namespace crystalnet.Core;

public class Boundary : VectorComponent
{
    public Boundary(int x, int y, int w, int h) : base(x, y, w, h)
    {
    }

    public override void Update()
    {
    }
}

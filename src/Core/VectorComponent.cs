/*
 * Component whose rectangle is stored as plain integers instead of coming from a sprite texture.
 */
namespace crystalnet.Core;

public abstract class VectorComponent: Abstract.BaseComponent
{
    protected int X;
    protected int Y;
    protected int Width;
    protected int Height;
    /// <summary>
    /// Width and Height stay 0 here. Because of the inclusive comparisons, such a point still
    /// intersects rectangles touching it.
    /// </summary>
    public VectorComponent(int x, int y)
    {
        this.X = x;
        this.Y = y;
    }

    public VectorComponent(int x, int y, int width, int height):this(x,y)
    {
        this.Width = width;
        this.Height = height;
    }

    public override int GetX() => this.X;
    public override int GetY() => this.Y;
    public override int GetWidth() => this.Width;
    public override int GetHeight() => this.Height;

}

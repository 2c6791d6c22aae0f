/*
 * Checks Camera movement, following and view tests against a view of 1280×720 inside a larger
 * canvas.
 */
using crystalnet.Core;

// GameState is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace crystalnet.Tests;

public class CameraTests{
    private Camera Camera = new Camera(0, 0, 1280, 720, 8295, 1929);

    [Fact]
    public void MoveStaysInsideTheCanvas(){
        Camera camera = new Camera(0, 0, 1280, 720, 2000, 1000);
        // The right limit is 2000 − 1280 = 720; moving past either edge fails and leaves X at 720,
        // not clamped.
        Assert.True(camera.Move(Direction.Right, 720));
        Assert.False(camera.Move(Direction.Right, 1));
        Assert.False(camera.Move(Direction.Left, 721));
        Assert.Equal(720, camera.X);
        Assert.False(camera.Move(Direction.Up, 1));
        // The bottom limit is 1000 − 720 = 280.
        Assert.True(camera.Move(Direction.Down, 280));
        Assert.False(camera.Move(Direction.Down, 1));
        Assert.Equal(280, camera.Y);
    }

    [Fact]
    public void FollowKeepsTheEntityInsideThePaddingAndTheCanvas(){
        this.Camera.Follow(new TestEntity(2000, 1000));
        // The entity at (2000, 1000) ends 580 pixels from the view's left and 220 from its top.
        Assert.Equal((1420, 780), (this.Camera.X, this.Camera.Y));
        this.Camera.Follow(new TestEntity(10, 10));
        Assert.Equal((0, 0), (this.Camera.X, this.Camera.Y));
        this.Camera.Follow(new TestEntity(8295, 1929));
        // At the far corner the camera clamps to 7015, 1209.
        Assert.Equal((8295 - 1280, 1929 - 720), (this.Camera.X, this.Camera.Y));
    }

    [Fact]
    public void IsInViewPortIsFalseForAnObjectThatOnlyTouchesAnEdge(){
        // A box ending at x 0 only touches the view's edge; at −9 it overlaps by one pixel.
        Assert.False(this.Camera.IsInViewPort(new Boundary(-10, 0, 10, 10)));
        Assert.True(this.Camera.IsInViewPort(new Boundary(-9, 0, 10, 10)));
        Assert.False(this.Camera.IsInViewPort(new Boundary(0, 720, 10, 10)));
        Assert.False(this.Camera.IsInViewPort(new Boundary(0, -10, 10, 10)));
    }
}

using crystalnet.Core;

// GameState is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace crystalnet.Tests;

public class CameraTests{
    [Fact]
    public void FollowKeepsTheEntityInsideThePadding(){
        Camera camera = new Camera(0, 0, 1280, 720, 8295, 1929);
        camera.Follow(new TestEntity(2000, 1000));
        Assert.Equal(1420, camera.X);
        Assert.Equal(780, camera.Y);
    }
}

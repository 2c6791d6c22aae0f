/*
 * Runs one ComponentsHandler frame and its intersection tests on the fresh state GameTest sets up.
 */
using crystalnet.Core;

namespace crystalnet.Tests;

public class ComponentsHandlerTests: GameTest{
    [Fact]
    public void FrameJoinsQueuedUpdatesRemovesDestroyedAndDrawsInZOrderInView(){
        TestEntity top = new TestEntity(0, 0){ Z = 5 };
        TestEntity bottom = new TestEntity(50, 0);
        TestEntity destroyed = new TestEntity(100, 0){ Destroy = true };
        TestEntity outside = new TestEntity(5000, 0);
        TestEntity overlay = new TestEntity(5000, 0){ Z = 10 };
        TestEntity queued = new TestEntity(150, 0);
        new[]{ top, bottom, destroyed, outside, overlay }.ToList().ForEach(this.Handler.AddEntity);
        // Queued rather than added, so the frame must first join it to the handler.
        GameState.ComponentQueue.Enqueue(queued);

        this.Handler.OperateOnComponents(Window);

        Assert.Equal(1, queued.Updates);
        Assert.Empty(GameState.ComponentQueue);
        Assert.DoesNotContain(destroyed, this.Handler.ComponentsList);
        // Drawing runs in ascending Z; outside, at x 5000, is beyond the view and left out, yet
        // overlay at the same x with Z 10 is still expected.
        Assert.Equal(new[]{ bottom, queued, top, overlay }, TestEntity.Drawn);
    }

    [Fact]
    public void EdgesThatTouchCollideSeparateAndEqualBoxesDoNot(){
        Boundary wall = new Boundary(10, 10, 10, 10);
        this.Handler.AddEntity(wall);
        this.Handler.AddEntity(new Boundary(100, 100, 10, 10));

        // The wall spans 10 to 20, so a box starting at 20 touches it and counts.
        Assert.Equal(new[]{ wall }, this.Handler.GetIntersectingComponents(20, 20, 5, 5));
        Assert.True(wall.IntersectsWith(0, 10, 10, 10));
        // Width 9 ends at 9, one short of the wall's left edge at 10.
        Assert.False(wall.IntersectsWith(0, 10, 9, 10));
        Assert.False(wall.IntersectsWith(21, 10, 5, 5));
        Assert.False(wall.IntersectsWith(10, 21, 5, 5));
        // A box equal to the wall's own is expected to find nothing.
        Assert.Empty(this.Handler.GetIntersectingComponents(10, 10, 10, 10));
    }
}

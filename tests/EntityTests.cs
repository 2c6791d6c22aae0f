/*
 * Moves a 10×20 TestEntity from x 100 beside a Boundary covering x 0 to 50, checking stops,
 * turning, sprite flipping and rendering.
 */
using crystalnet.Core;
using SFML.Graphics;

namespace crystalnet.Tests;

public class EntityTests: GameTest{
    private TestEntity Entity = new TestEntity(100, 0);

    public EntityTests(){
        this.Handler.AddEntity(this.Entity);
        this.Handler.AddEntity(new Boundary(0, 0, 50, 100));
    }

    [Fact]
    public void MoveIntoABoundaryStopsAtTheLastFreePixelWithoutTurning(){
        Assert.False(this.Entity.Move(Direction.Left, 80));
        // Left 80 would reach 20; since touching edges collide, 51 is the last free x.
        Assert.Equal(51, this.Entity.GetX());
        Assert.Equal(Direction.Right, this.Entity.Face);
        Assert.Equal(new IntRect(0, 0, 10, 20), this.Entity.Sprite.TextureRect);
    }

    [Fact]
    public void FreeMoveTurnsAndFlipsOnce(){
        Assert.True(this.Entity.Move(Direction.Left, 3));
        Assert.True(this.Entity.Move(Direction.Left, 1));
        Assert.Equal((96, Direction.Left), (this.Entity.GetX(), this.Entity.Face));
        // Facing left flips the sprite with a rect starting at 10 and width −10, applied once over
        // two moves.
        Assert.Equal(new IntRect(10, 0, -10, 20), this.Entity.Sprite.TextureRect);

        Assert.True(this.Entity.Move(Direction.Right, 1));
        Assert.Equal(new IntRect(0, 0, 10, 20), this.Entity.Sprite.TextureRect);
        // A move of 0 reports false.
        Assert.False(this.Entity.Move(Direction.Down, 0));
    }

    [Fact]
    public void RenderLeavesTheWorldPosition(){
        GameState.GameCamera.X = 300;
        GameState.GameCamera.Y = 200;
        this.Entity.Render(Window);
        // Render offsets by the camera for drawing only.
        Assert.Equal((100, 0), (this.Entity.GetX(), this.Entity.GetY()));
    }
}

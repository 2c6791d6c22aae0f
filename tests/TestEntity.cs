using crystalnet.Core;

namespace crystalnet.Tests;

/// <summary>
/// Plays a game's part: the smallest Entity subclass.
/// </summary>
public class TestEntity: Entity{
    public TestEntity(int x, int y): base(x, y){
    }
}

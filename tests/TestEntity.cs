using crystalnet.Abstract;
using crystalnet.Core;
using crystalnet.Interfaces;
using SFML.Graphics;
using SFML.Window;

namespace crystalnet.Tests;

/// <summary>
/// Plays a game's part: an entity that a Boundary blocks, counting its updates and draws.
/// </summary>
public class TestEntity: Entity{
    public static List<TestEntity> Drawn = new List<TestEntity>();
    public int Updates;

    public TestEntity(int x, int y, IActor actor = null): base(x, y){
        this.Actor = actor ?? new InanimateActor(Utils.GetTexture("hero.png"));
        this.SetTexture();
    }

    public override void Update(){
        this.Updates++;
        base.Update();
    }

    public override bool HandleCollision(List<BaseComponent> components){
        return components.Exists(component => component is Boundary);
    }

    public override void Render(RenderWindow renderWindow){
        TestEntity.Drawn.Add(this);
        base.Render(renderWindow);
    }
}

/// <summary>
/// Fresh shared game state for each test, and one window to draw into.
/// </summary>
public abstract class GameTest{
    protected static RenderWindow Window = new RenderWindow(new VideoMode(64, 64), "tests");
    protected ComponentsHandler Handler;

    protected GameTest(){
        this.Handler = GameState.Phase1Components = new ComponentsHandler();
        GameState.ComponentQueue.Clear();
        GameState.GameCamera = new Camera(0, 0, 1280, 720, 8295, 1929);
        TestEntity.Drawn.Clear();
    }
}

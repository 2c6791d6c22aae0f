/*
 * Runs a small scene in a 1280×720 window capped at 60 frames a second: a player walking right,
 * two crates, a wall image and a Boundary at x 2400, all queued on GameState.ComponentQueue. Each
 * frame dispatches events, clears, points the camera at the player, lets the current screen's
 * components handler update and draw, then displays.
 */
using crystalnet.Abstract;
using crystalnet.Core;
using crystalnet.Interfaces;
using SFML.Graphics;
using SFML.Window;

namespace crystalnet.Example{
    /// <summary>
    /// A still entity showing one actor.
    /// </summary>
    public class Prop: Entity{
        public Prop(int x, int y, IActor actor): base(x, y){
            this.Actor = actor;
            this.SetTexture();
        }
    }

    /// <summary>
    /// Walks right until a Boundary stops it, then stands idle.
    /// </summary>
    public class Player: Prop{
        /// <summary>
        /// Kept as a StatefulActor so Update can switch states by name.
        /// </summary>
        private StatefulActor States;

        public Player(int x, int y, StatefulActor states): base(x, y, states){
            this.States = states;
        }

        public override void Update(){
            // A blocked move returns false, so the state turns to idle; nothing here sets walk
            // again, though the move is retried every frame.
            if(!this.Move(Direction.Right, 5)) this.States.SetCurrentState("idle");
            base.Update();
        }

        public override bool HandleCollision(List<BaseComponent> components){
            // Only a Boundary blocks, so the player walks through both crates and stops at the
            // Boundary at x 2400.
            return components.Exists(component => component is Boundary);
        }
    }

    public class Program{
        public static void Main(){
            RenderWindow window = new RenderWindow(new VideoMode(1280, 720), "crystalnet");
            window.Closed += (sender, e) => window.Close();
            window.SetFramerateLimit(60);

            Player player = new Player(100, 500, new StatefulActor(
                new IActor[]{ new AnimateActor(Utils.GetTextures("walk"), 8), new InanimateActor(Utils.GetTexture("idle.png")) },
                new string[]{ "walk", "idle" }
            ));
            // One actor serves both crates.
            InanimateActor crate = new InanimateActor(Utils.GetTexture("crate.png"));
            GameState.ComponentQueue.Enqueue(player);
            GameState.ComponentQueue.Enqueue(new Prop(700, 520, crate));
            GameState.ComponentQueue.Enqueue(new Prop(1500, 520, crate));
            GameState.ComponentQueue.Enqueue(new Prop(2400, 300, new InanimateActor(Utils.GetTexture("wall.png"))));
            GameState.ComponentQueue.Enqueue(new Boundary(2400, 0, 40, GameState.GameCamera.CanvasHeight));

            while(window.IsOpen){
                window.DispatchEvents();
                window.Clear();
                // Follow runs before the components update, so the camera tracks the player's
                // position from the previous frame.
                GameState.GameCamera.Follow(player);
                GameState.GetCurrentGameScreenComponentsHandler().OperateOnComponents(window);
                window.Display();
            }
        }
    }
}

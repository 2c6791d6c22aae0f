/*
 * Static state shared by the whole game: the camera, the current screen, the phase-one component
 * handler, and the queue for components created mid-frame.
 */
using crystalnet.Core;

namespace crystalnet{
    public class GameState{
        public static Core.Camera GameCamera = new Core.Camera(0, 2456, 1280, 720, 8295, 1929);
        public static GameScreen CurrentGameScreen = GameScreen.Phase1;
        public static ComponentsHandler Phase1Components = new ComponentsHandler();
        /// <summary>
        /// Items added here are drained into the list by ComponentsHandler.AddQueueComponents at
        /// the start of the next cycle.
        /// </summary>
        public static Queue<Abstract.BaseComponent> ComponentQueue = new Queue<Abstract.BaseComponent>();
        public static string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;


        /// <summary>
        /// Returns Phase1Components whatever CurrentGameScreen holds.
        /// </summary>
        public static ComponentsHandler GetCurrentGameScreenComponentsHandler(){
            return GameState.Phase1Components;
        }

    }
    
    public enum GameScreen{
        MainMenu,
        GameOver,
        Phase1,
        MissionPassed,
    }
}

/*
 * Holds one screen's components and runs the per-frame cycle over them. Queued components join the
 * list first, then all update, destroyed ones are removed, and the rest are drawn. Components
 * added to GameState.ComponentQueue during an update therefore take part only from the next call.
 */
using crystalnet.Core;
using SFML.Graphics;

namespace crystalnet{
    public class ComponentsHandler{
        public List<Abstract.BaseComponent> ComponentsList;
        public ComponentsHandler(){
            this.ComponentsList = new List<Abstract.BaseComponent>();
        }

        /// <summary>
        /// Removal runs after updates, so anything flagged Destroy during Update is gone before
        /// rendering and is never drawn that frame.
        /// </summary>
        public void OperateOnComponents(RenderWindow renderWindow){
            this.AddQueueComponents();
            this.UpdateComponents();
            this.RemoveComponents();
            this.RenderComponents(renderWindow);
        }

        public void RenderComponents(RenderWindow renderWindow){
            // Sorts by Z so lower Z draws first and higher Z draws on top. OrderBy is stable, so
            // equal Z keep list order.
            this.ComponentsList
            .OrderBy(component => component.Z)
            .ToList()
            .ForEach(component => {
                // Only Entity instances are drawn. Entities outside the camera are skipped unless
                // Z is 10 or more, and those are always drawn.
                if (component is Entity && (GameState.GameCamera.IsInViewPort(component) || component.Z >= 10)){
                    ((Entity)component).Render(renderWindow);

                } 
            });
        }

        public void AddQueueComponents(){
        // Moves every queued component into the list and empties the shared queue.
        if (GameState.ComponentQueue.Count == 0) return;
            this.ComponentsList.AddRange(GameState.ComponentQueue);
            GameState.ComponentQueue.Clear();
        }

        public void RemoveComponents(){
            this.ComponentsList.RemoveAll(component => component.Destroy == true);
        }

        public void UpdateComponents(){
            this.ComponentsList.ForEach(component => component.Update());
        } 

        public void AddEntity(Abstract.BaseComponent component){
            this.ComponentsList.Add(component);
        }

        /// <summary>
        /// Entity.Move uses this for collision checks, with the rules of
        /// BaseComponent.IntersectsWith.
        /// </summary>
        public List<Abstract.BaseComponent> GetIntersectingComponents(int x, int y, int w, int h){
            return this.ComponentsList.FindAll(component => component.IntersectsWith(x, y, w, h));
        }
    }
}

/*
 * Base for positioned game objects. Subclasses supply the rectangle and the per-frame update,
 * while ComponentsHandler reads Z to order drawing and Destroy to drop the component after
 * updates. IntersectsWith is the test behind collision queries.
 */
using crystalnet.Core;
using crystalnet.Interfaces;

namespace crystalnet.Abstract{
    public abstract class BaseComponent: IComponent{
        public int Z;
        public bool Destroy;

        public BaseComponent(){
            this.Z = 0;
            this.Destroy = false;
        } 

        public abstract int GetX();
        public abstract int GetY();
        public abstract int GetWidth();
        public abstract int GetHeight();
        public abstract void Update();


        /// <summary>
        /// Compares this component's current rectangle with the given one, with both ends counted
        /// as x to x+width.
        /// </summary>
        public bool IntersectsWith(int ex, int ey, int ew, int eh) {
            int x = GetX();
            int y = GetY();
            int w = GetWidth();
            int h = GetHeight();

            // A rectangle exactly equal to this component's own bounds is reported as not
            // intersecting, even though it fully overlaps.
            if(x == ex && y == ey && ew == w && eh == h) return false;

            int entityX = ex;
            int entityEndX = ex + ew;
            int entityY = ey;
            int entityEndY = ey + eh;

            int componentX = x;
            int componentEndX = x + w;
            int componentY = y;
            int componentEndY = y + h;

            // The inclusive >= and <= make rectangles that only touch count as overlapping:
            // x=0,w=10 against ex=10 gives 10 >= 10 and 0 <= 10+ew, so true.
            bool xOverlap = componentEndX >= entityX && componentX <= entityEndX;
            bool yOverlap = componentEndY >= entityY && componentY <= entityEndY;
            
            return xOverlap && yOverlap;
        }
    }
}

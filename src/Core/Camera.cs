/*
 * World-space viewport over a canvas of CanvasWidth by CanvasHeight. Entity.Render subtracts X and
 * Y to turn world positions into screen positions, and ComponentsHandler uses IsInViewPort to skip
 * off-screen entities.
 */
namespace crystalnet.Core{
    public class Camera{
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public int CanvasWidth;
        public int CanvasHeight;
        public int HorizontalPadding;
        public int VerticalPadding;

        public Camera(int x, int y, int width, int height, int canvasWidth, int canvasHeight){
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
            this.CanvasWidth = canvasWidth;
            this.CanvasHeight = canvasHeight;
            this.HorizontalPadding = 700;
            this.VerticalPadding = 500;
        }

        public int GetDisplacedX(int entityX) => entityX - this.X;
        public int GetDisplacedY(int entityY) => entityY - this.Y;

        /// <summary>
        /// Shifts the view by threshold only if the whole view stays inside the canvas. Otherwise
        /// it returns false and does not move at all. With CanvasWidth 8295, Width 1280, X 7000 and
        /// threshold 20, Right fails because 20+7000+1280 = 8300 &gt; 8295.
        /// </summary>
        public bool Move(Direction direction, int threshold){

            switch (direction){

                case Direction.Right:
                    if (threshold + this.X + this.Width > this.CanvasWidth) return false;
                    this.X += threshold;
                    break;

                case Direction.Left:
                    if (this.X - threshold < 0) return false;
                    this.X -= threshold;
                    break;

                case Direction.Down:
                    if (threshold + this.Y + this.Height > this.CanvasHeight) return false;
                    this.Y += threshold;
                    break;

                case Direction.Up:
                    if (this.Y - threshold < 0) return false;
                    this.Y -= threshold;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Puts the entity at Width - HorizontalPadding from the left and Height - VerticalPadding
        /// from the top. For a 1280 by 720 view that is 580 px and 220 px. The result is then
        /// clamped so the view starts no lower than 0 and no further than canvas size minus view
        /// size.
        /// </summary>
        public void Follow(Entity entity){
            int entityX = entity.GetX();
            int entityY = entity.GetY();

            int cameraY = entityY - (this.Height - this.VerticalPadding);
            if (cameraY < 0) cameraY = 0;
            if (cameraY > this.CanvasHeight - this.Height){
                cameraY = this.CanvasHeight - this.Height;
            }    


            int cameraX = entityX - (this.Width - this.HorizontalPadding);
            if (cameraX < 0) cameraX = 0;
            if (cameraX > this.CanvasWidth - this.Width){
                cameraX = this.CanvasWidth - this.Width;
            }   

            this.X = cameraX;
            this.Y = cameraY;
        }
        
        /// <summary>
        /// Strict &lt; and &gt; mean a component that only touches the view edge counts as outside,
        /// unlike the inclusive BaseComponent.IntersectsWith.
        /// </summary>
        public bool IsInViewPort(Abstract.BaseComponent component){
            int entityX = component.GetX();
            int entityY = component.GetY();
            int entityEndX = entityX + component.GetWidth();
            int entityEndY = entityY + component.GetHeight();

            int cameraX = this.X;
            int cameraY = this.Y;
            int cameraEndX = cameraX + this.Width;
            int cameraEndY = cameraY + this.Height;

            bool intersects = entityX < cameraEndX &&
                            entityEndX > cameraX &&
                            entityY < cameraEndY &&
                            entityEndY > cameraY;

            return intersects;
        }       

    }
}

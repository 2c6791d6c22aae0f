/*
 * Drawable object whose Sprite position holds world coordinates and whose texture comes from an
 * IActor each frame. Width and height are read from the current texture, so Sprite.Texture must be
 * set first, which Update does through SetTexture. Move steps one pixel at a time and asks the
 * current screen's handler for overlaps at each step. Subclasses decide through HandleCollision
 * whether those overlaps block.
 */
using crystalnet.Abstract;
using crystalnet.Interfaces;
using SFML.Graphics;
using SFML.System;

namespace crystalnet.Core{
    public abstract class Entity: BaseComponent{
        
        public Sprite Sprite;
        /// <summary>
        /// Subclasses must assign this, because Update and SetTexture call it.
        /// </summary>
        protected IActor Actor;
        public Direction Face;

        public Entity(int x, int y){
            this.Sprite = new Sprite(); 
            this.Sprite.Position = new Vector2f(x, y);
            this.Face = Direction.Right;
        }

        public void SetTexture() => this.Sprite.Texture = Actor.GetCurrentTexture();
        public override int GetX() => (int) this.Sprite.Position.X;
        public override int GetY() => (int) this.Sprite.Position.Y;
        public override int GetWidth() => (int)this.Sprite.Texture.Size.X;
        public override int GetHeight() => (int)this.Sprite.Texture.Size.Y;

        /// <summary>
        /// A negative-width texture rectangle starting at the right edge mirrors the image. Calling
        /// it twice restores the original rectangle.
        /// </summary>
        public void FlipHorizontally(){
            this.Sprite.TextureRect = new IntRect(
                this.Sprite.TextureRect.Left + this.Sprite.TextureRect.Width,
                Sprite.TextureRect.Top,
                -Sprite.TextureRect.Width,
                Sprite.TextureRect.Height
            );
        } 

        /// <summary>
        /// Returns false without moving for velocity 0. A block part-way leaves the sprite at the
        /// last free pixel, returns false and keeps the old facing.
        /// </summary>
        public bool Move(Direction direction, int velocity){
            
            if(velocity == 0) {
                return false;
            }

            int newX = this.GetX();
            int newY = this.GetY();
            int width = this.GetWidth();
            int height = this.GetHeight();

            for(int step = 0; step < velocity; step++){
                
                switch(direction){
                    case Direction.Left:
                        newX--;
                        break;

                    case Direction.Right:
                        newX++;
                        break;

                    case Direction.Up:
                        newY--;
                        break;

                    case Direction.Down:
                        newY++;
                        break;
                }

                // If this entity is in the handler's list, its own current bounds overlap the
                // shifted rectangle without being equal, so it appears in the list as well.
                bool IsCollideable = this.HandleCollision(this.GetListOfCollisions(newX, newY, width, height));
                if(IsCollideable) return false;

                this.Sprite.Position = new Vector2f(newX, newY);
            }

            this.ChangeFace(direction);

            return true;
        }

        public List<Abstract.BaseComponent> GetListOfCollisions(int x, int y, int w, int h){
            ComponentsHandler componentHandler = GameState.GetCurrentGameScreenComponentsHandler();
            return componentHandler.GetIntersectingComponents(x, y, w, h);
        }

        /// <summary>
        /// The default treats nothing as solid, so entities move through all components unless a
        /// subclass overrides this.
        /// </summary>
        public virtual bool HandleCollision(List<Abstract.BaseComponent> components){
            return false;
        }

        public void ChangeFace(Direction direction){
            // Only Left and Right change facing and flip the image. Up and Down keep the last
            // horizontal face.
            if(this.Face != direction && (direction == Direction.Left || direction == Direction.Right)){
                this.Face = direction;
                this.FlipHorizontally();   
            }    
        }

        public override void Update(){
            this.Actor.Update();
            this.SetTexture();
        }

        /// <summary>
        /// Moves the sprite into screen space only for the draw, then adds the camera offset back.
        /// World x 1000 with camera X 600 draws at 400 and is stored as 1000 again.
        /// </summary>
        public virtual void Render(RenderWindow renderWindow){
            Core.Camera camera = GameState.GameCamera;
            this.Sprite.Position = new Vector2f(this.GetX() - camera.X, this.GetY() - camera.Y);
            renderWindow.Draw(this.Sprite);
            this.Sprite.Position = new Vector2f(this.GetX() + camera.X, this.GetY() + camera.Y);
        }
    }
}

/*
 * Texture source for an entity: Update advances it once per frame, and GetCurrentTexture reads the
 * current image.
 */
using SFML.Graphics;

namespace crystalnet.Interfaces{
    public interface IActor{
        void Update();
        Texture GetCurrentTexture();
    }
}

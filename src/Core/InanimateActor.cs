using crystalnet.Interfaces;
using SFML.Graphics;

namespace crystalnet.Core;

/// <summary>
/// Actor with one fixed texture; Update does nothing, so the image never changes.
/// </summary>
public class InanimateActor: IActor{
    
    private Texture Image;

    public InanimateActor (Texture image){
        this.Image = image;
    }

    public void Update(){
        return;
    }

    public Texture GetCurrentTexture() => Image;
}

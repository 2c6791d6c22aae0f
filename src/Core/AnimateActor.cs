/*
 * Cycles through a texture array, advancing one frame each Speed calls to Update and wrapping to
 * the first.
 */
using crystalnet.Interfaces;
using SFML.Graphics;

namespace crystalnet.Core;

public class AnimateActor: IActor
{
    private int CurrentTexture;
    private Texture[] Textures;
    private int Speed;
    private int SpeedCounter;
    public AnimateActor(Texture[] textures, int speed){
        CurrentTexture = 0;
        Textures = textures;
        Speed = speed;
    }

    public void Update(){
        // With Speed 3, frames change on calls 3, 6 and 9, and after the last frame the modulo
        // returns to index 0.
        SpeedCounter++;
        if(SpeedCounter == Speed){
            SpeedCounter = 0;
            CurrentTexture = (CurrentTexture + 1) % Textures.Length;   
        }        
    }

    public Texture GetCurrentTexture() => Textures[CurrentTexture];
}

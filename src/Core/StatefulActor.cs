using crystalnet.Interfaces;
using SFML.Graphics;

namespace crystalnet.Core;

/// <summary>
/// Switches between actors by named state, with names and actors matched by array index. Only the
/// current actor is updated, so the others pause on their last frame.
/// </summary>
public class StatefulActor: IActor{
    private IActor[] Actors;
    private string[] States;
    private int CurrentState;

    public StatefulActor(IActor[] actors, string[] states){
        this.Actors = actors;
        this.States = states;
        this.CurrentState = 0;
    }

    /// <summary>
    /// An unknown name returns false and keeps the current state. With duplicate names,
    /// Array.IndexOf picks the first match.
    /// </summary>
    public bool SetCurrentState(string state){
        int index = Array.IndexOf(this.States, state);
        if(index == -1) return false;
        this.CurrentState = index;
        return true;
    } 

    public string GetCurrentState() => States[CurrentState];

    public void Update(){
        this.Actors[CurrentState].Update();
    }

    public Texture GetCurrentTexture() => this.Actors[this.CurrentState].GetCurrentTexture();
}

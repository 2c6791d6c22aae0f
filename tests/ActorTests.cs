/*
 * Checks that AnimateActor steps and wraps its frames, that StatefulActor switches by name and
 * updates only its active child, and that Entity.Update puts the actor's current texture on the
 * sprite.
 */
using crystalnet.Core;
using crystalnet.Interfaces;
using SFML.Graphics;

namespace crystalnet.Tests;

public class ActorTests{
    private Texture[] Frames = Utils.GetTextures("walk");

    [Fact]
    public void FrameAdvancesEverySpeedUpdatesAndWraps(){
        AnimateActor actor = new AnimateActor(this.Frames[..3], 2);
        List<Texture> shown = new List<Texture>();
        for(int i = 0; i < 6; i++){
            actor.Update();
            shown.Add(actor.GetCurrentTexture());
        }
        // With speed 2, updates 1 to 6 show frames 0, 1, 1, 2, 2, 0: the frame changes on every
        // second update and wraps after the last.
        Assert.Equal(new[]{ this.Frames[0], this.Frames[1], this.Frames[1], this.Frames[2], this.Frames[2], this.Frames[0] }, shown);
    }

    [Fact]
    public void StatesSwitchByNameAndOnlyTheActiveChildAdvances(){
        AnimateActor walk = new AnimateActor(this.Frames, 1);
        InanimateActor idle = new InanimateActor(this.Frames[4]);
        StatefulActor actor = new StatefulActor(new IActor[]{ walk, idle }, new[]{ "walk", "idle" });

        // An unknown name returns false and keeps the current state, which starts as the first
        // name.
        Assert.False(actor.SetCurrentState("run"));
        Assert.Equal("walk", actor.GetCurrentState());
        Assert.True(actor.SetCurrentState("idle"));
        actor.Update();
        Assert.Equal(this.Frames[4], actor.GetCurrentTexture());
        // With speed 1, walk would have moved on had it been updated while idle; Frames[0] shows
        // it was not.
        actor.SetCurrentState("walk");
        Assert.Equal(this.Frames[0], actor.GetCurrentTexture());
    }

    [Fact]
    public void EntityUpdatePutsTheCurrentTextureOnTheSprite(){
        TestEntity entity = new TestEntity(0, 0, new AnimateActor(this.Frames, 1));
        entity.Update();
        // One update at speed 1 reaches Frames[1] before it is put on the sprite.
        Assert.Equal(this.Frames[1], entity.Sprite.Texture);
    }
}

/*
 * Expects Wave(2, 10, 45) to give 10 · sin(2 · 45°) = 10.
 */
namespace crystalnet.Tests;

public class MotionTests{
    [Fact]
    public void WaveFollowsTheSineInDegreesScaledByFrequency(){
        Assert.Equal(10, Motion.Wave(2, 10, 45));
    }
}

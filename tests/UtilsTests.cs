/*
 * Builds a temporary Resources tree, points GameState.BaseDirectory into it and checks Utils'
 * texture, frame and sound loading, restoring the directory afterwards.
 */
namespace crystalnet.Tests;

public class UtilsTests{
    /// <summary>
    /// Copies the test resources, frames in reverse, into a temporary Resources folder that lies
    /// three folders above GameState.BaseDirectory, as it does above a build's output.
    /// </summary>
    [Fact]
    public void LoadsFromResourcesWithFramesInNameOrder(){
        string root = Directory.CreateTempSubdirectory().FullName;
        string walk = Directory.CreateDirectory(Path.Combine(root, "Resources", "Images", "walk")).FullName;
        string audios = Directory.CreateDirectory(Path.Combine(root, "Resources", "Audios")).FullName;
        // Copied from 5 down to 1 so creation order differs from name order; frame i is i pixels
        // wide, so widths 1 to 5 prove name order.
        for(int i = 5; i >= 1; i--){
            File.Copy(Utils.GetImagePath($"walk/walk{i}.png"), Path.Combine(walk, $"walk{i}.png"));
        }
        File.Copy(Utils.GetImagePath("hero.png"), Path.Combine(root, "Resources", "Images", "hero.png"));
        File.Copy(Utils.GetAudioPath("step.wav"), Path.Combine(audios, "step.wav"));

        // Saved so finally restores it for later tests sharing the static GameState.
        string baseDirectory = GameState.BaseDirectory;
        GameState.BaseDirectory = Directory.CreateDirectory(Path.Combine(root, "bin", "Debug", "net10.0")).FullName;
        try{
            // hero.png is 20 pixels tall.
            Assert.Equal(20u, Utils.GetTexture("hero.png").Size.Y);
            Assert.Equal(new uint[]{1, 2, 3, 4, 5}, Utils.GetTextures("walk").Select(texture => texture.Size.X));
            Assert.NotNull(Utils.GetSound("step.wav"));
            // ThrowsAny, since the exception's exact type is not pinned.
            Assert.ThrowsAny<Exception>(() => Utils.GetTexture("missing.png"));
            Assert.ThrowsAny<Exception>(() => Utils.GetSound("missing.wav"));
        } finally {
            GameState.BaseDirectory = baseDirectory;
            // Recursive, removing the copied files too.
            Directory.Delete(root, true);
        }
    }
}

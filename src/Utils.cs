/*
 * Builds paths under a Resources folder three levels above the application base directory, with
 * Images and Audios subfolders, and loads SFML sounds and textures from them.
 */
using SFML.Audio;
using SFML.Graphics;

namespace crystalnet{
    public class Utils{

        public static string GetResourcePath(string resourceSlug){
            // The relative ".." parts depend on the process running from a build output folder
            // three levels below the folder that holds Resources.
            string resourcesDirPath = Path.Combine(GameState.BaseDirectory, "..", "..", "..", "Resources");
            return Path.Combine(resourcesDirPath, resourceSlug);
        }

        public static string GetImagePath(string resourceSlug){
            return GetResourcePath(Path.Combine("Images", resourceSlug));
        }

        public static string GetAudioPath(string resourceSlug){
            return GetResourcePath(Path.Combine("Audios", resourceSlug));
        }

        /// <summary>
        /// The SoundBuffer is created inline and only the Sound refers to it.
        /// </summary>
        public static Sound GetSound(string resourceSlug){
            return new Sound(new SoundBuffer(GetAudioPath(resourceSlug)));
        }

        /// <summary>
        /// The argument is joined under Images and loaded as a single texture file.
        /// </summary>
        public static Texture GetTexture(string directorySlug){
            return new Texture(Utils.GetImagePath(directorySlug));
        }

        /// <summary>
        /// Loads every file in the folder, in name order.
        /// </summary>
        public static Texture[] GetTextures(string directorySlug){
            List<Texture> textureList = new List<Texture>();
            string textureDirectoryPath = Utils.GetImagePath(directorySlug);
            // Every file in the folder is loaded as a texture, so any non-image file in it will
            // also go to the Texture constructor.
            string[] textureFiles = Directory.GetFiles(textureDirectoryPath);
            // Ordinal order compares character codes, so 10.png sorts before 2.png, and numbered
            // frames need names of equal length to play in numeric order.
            Array.Sort(textureFiles, StringComparer.Ordinal);

            foreach(string textureFile in textureFiles){
                Texture texture = new Texture(textureFile);
                textureList.Add(texture);
            }

            return textureList.ToArray();
        }
    }
}

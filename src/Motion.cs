/*
 * Sine offset treating i times frequency as degrees, truncated toward zero: frequency 1, amplitude
 * 10, i 30 gives 5.
 */
namespace crystalnet{
    public class Motion{
        public static int Wave(int frequency, int amplitude, int i){
            double wave = Math.Sin((i * frequency * Math.PI) / 180);
            return (int) (amplitude * wave);
        }
    }
}

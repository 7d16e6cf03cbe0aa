/*
 * Bloom blend mode (screen or add) and a three-way HDR switch.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1
    }

    public enum HDRBloomMode
    {
        Auto = 0,
        On = 1,
        Off = 2
    }
}

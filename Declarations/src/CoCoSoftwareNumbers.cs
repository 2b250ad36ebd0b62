/*
 * Gives two named entries fixed integer codes, so casting either to int yields 318 or 343.
 */
namespace Declarations
{
    public enum CoCoSoftwareNumbers
    {
        eCoCoMobile = 318,
        eCoCoWEB = 343
    };
}

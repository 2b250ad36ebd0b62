/*
 * Contract for types that switch expert parameters on or off with one flag.
 */
namespace CSGUIControls
{
    public interface IExpertEnable
    {
        void EnableExpertParams(bool flag);
    }
}

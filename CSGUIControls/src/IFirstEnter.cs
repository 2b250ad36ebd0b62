/*
 * Single-method contract: implementers supply OnFirstEnter, a parameterless callback.
 */
namespace CSGUIControls
{
    public interface IFirstEnter
    {
        void OnFirstEnter();
    }
}

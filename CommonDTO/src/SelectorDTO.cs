using Declarations;

namespace CommonDTO
{
    /// <summary>
    /// Text/value pair for list binding (DisplayMember "Text", ValueMember "Value"): the same as
    /// UnitUtil.Selector.
    /// </summary>
    public class SelectorDTO<T> : UnitUtil.Selector<T>
    {
        public SelectorDTO(string text, T value) : base(text, value)
        {
        }
    }
}

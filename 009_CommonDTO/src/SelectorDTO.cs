namespace CommonDTO
{
    /// <summary>
    /// Text/value pair for list binding (DisplayMember "Text", ValueMember "Value").
    /// </summary>
    public class SelectorDTO<T>
    {
        string text;
        T value;

        public SelectorDTO(string text, T value)
        {
            this.text = text;
            this.value = value;
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public T Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}

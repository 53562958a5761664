namespace soldatec
{
    /// <summary>
    /// One entry of the window list: a window's title and its handle as text.
    /// </summary>
    public class TextAndValue
    {
        private string text;

        private string value;

        public TextAndValue(string text, string value)
        {
            this.text = text;
            this.value = value;
        }
    }
}

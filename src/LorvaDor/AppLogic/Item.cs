namespace AppLogic
{
    /// <summary>
    /// A ComboBox entry: shows its text and carries a value.
    /// </summary>
    public class Item
    {
        private string _Text;
        private int _Value;

        public Item(string text, int value)
        {
            _Text = text;
            _Value = value;
        }

        public int Value { get { return _Value; } }

        public override string ToString()
        {
            return _Text;
        }
    }
}

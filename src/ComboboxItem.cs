/*
 * Pairs display text with any value; ToString returns the text shown.
 */
namespace _solleTiaLauncher
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

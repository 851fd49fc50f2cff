namespace Tugas_APL.Areas.HelpPage
{
    /// <summary>
    /// A plain text sample shown on the help page.
    /// </summary>
    public class TextSample
    {
        public TextSample(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

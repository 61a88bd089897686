using System.IO;
using System.Text;

namespace IxdaTor.Util
{
    /// <summary>
    /// A memory stream holding text as UTF-8; ToString reads the text back.
    /// </summary>
    public class TextMemoryStream : MemoryStream
    {
        public TextMemoryStream()
        {
        }

        public TextMemoryStream(string text) : base(Encoding.UTF8.GetBytes(text ?? string.Empty))
        {
        }

        public override string ToString()
        {
            return Encoding.UTF8.GetString(ToArray());
        }
    }

    public class StringMemoryStream : TextMemoryStream
    {
        public StringMemoryStream(string text) : base(text)
        {
        }
    }
}

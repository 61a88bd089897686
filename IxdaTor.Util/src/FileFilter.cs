/*
 * A caption and a wildcard pattern for a file dialog. ToString renders them as caption|pattern,
 * the pair format used by the Windows Forms Filter property.
 */
namespace IxdaTor.Util
{
    public class FileFilter
    {
        #region -  Properties -

        public string Caption { get; set; }

        public string Pattern { get; set; }

        #endregion
        #region -  Constructors
        
        /// <summary>
        /// Uses the pattern itself as the caption, so *.txt renders as *.txt|*.txt.
        /// </summary>
        public FileFilter(string pattern)
            : this(pattern, pattern)
        {
        }

        public FileFilter(string caption, string pattern)
        {
            Caption = caption;
            Pattern = pattern;
        }

        #endregion

        public override string ToString()
        {
            return Caption + "|" + Pattern;
        }
    }
}

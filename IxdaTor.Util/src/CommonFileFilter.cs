/*
 * Ready-made FileFilter values for common file types, each pairing a caption passed through
 * LocalBase.GetString with one or more wildcard patterns. Every property getter builds a new
 * FileFilter on each read, so callers may change Caption or Pattern on the result without
 * affecting later reads. Rendered with FileFilter.ToString, each gives a caption|pattern pair.
 * Several patterns inside one filter are separated by semicolons.
 */
namespace IxdaTor.Util
{
    public static class CommonFileFilter
    {
        public static FileFilter All
        {
            // A bare * pattern matches every file name, with or without an extension.
            get { return new FileFilter(LocalBase.GetString("Todos los archivos (*.*)"),"*");}
        }
        public static FileFilter BMP
        {
            get { return new FileFilter(LocalBase.GetString("Mapa de bits de 24 bits"), "*.bmp"); }
        }
        public static FileFilter CSV
        {
            get { return new FileFilter(LocalBase.GetString("CSV (delimitado por comas)"), "*.csv"); }
        }
        public static FileFilter GIF
        {
            get { return new FileFilter(LocalBase.GetString("GIF"), "*.gif"); }
        }
        public static FileFilter HTML
        {
            get { return new FileFilter(LocalBase.GetString("Página Web"), "*.htm;*.html"); }
        }
        public static FileFilter Images
        {
            // Covers BMP, GIF, JPEG and PNG in one filter. JPEG is listed under both of its
            // extensions, as in the JPG filter below.
            get { return new FileFilter(LocalBase.GetString("Archivos de imagen"), "*.bmp;*.gif;*.jpeg;*.jpg;*.png"); }
        }
        public static FileFilter JPG
        {
            get { return new FileFilter(LocalBase.GetString("JPG"), "*.jpg;*.jpeg"); }
        }
        public static FileFilter PDF
        {
            get { return new FileFilter(LocalBase.GetString("PDF"), "*.pdf"); }
        }
        public static FileFilter PKR
        {
            get { return new FileFilter(LocalBase.GetString("Archivo de registro de llave de producto"), "*.pkr"); }
        }
        public static FileFilter PKRC
        {
            get { return new FileFilter(LocalBase.GetString("Archivo de confirmación de registro de llave de producto"), "*.pkrc"); }
        }
        public static FileFilter PNG
        {
            get { return new FileFilter(LocalBase.GetString("PNG"), "*.png"); }
        }
        public static FileFilter RTF
        {
            get { return new FileFilter(LocalBase.GetString("Formato RTF"), "*.rtf"); }
        }
        public static FileFilter TXT
        {
            get { return new FileFilter(LocalBase.GetString("Texto"), "*.txt"); }
        }
        public static FileFilter XLS
        {
            get { return new FileFilter(LocalBase.GetString("Libro de Excel 97-2003"), "*.xls"); }
        }
        public static FileFilter XLSX
        {
            get { return new FileFilter(LocalBase.GetString("Libro de Excel"), "*.xlsx"); }
        }
        public static FileFilter XML
        {
            get { return new FileFilter(LocalBase.GetString("XML"), "*.xml"); }
        }
        public static FileFilter FirebirdDatabase
        {
            get { return new FileFilter(LocalBase.GetString("FDB"), "*.FDB"); }
        }
    }
}

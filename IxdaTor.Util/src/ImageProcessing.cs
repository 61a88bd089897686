using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace IxdaTor.Util
{
	/// <summary>
	/// Define métodos auxiliares para el procesado de imágenes.
	/// </summary>
	public static class ImageProcessing
	{
		/// <summary>
		/// Devuelve un mapa de bits modificado según el tamaño deseado.
		/// </summary>
		/// <param name="source">El mapa de bits a partir del cual se calculará.</param>
		/// <param name="width">El ancho deseado.</param>
		/// <param name="height">La altura deseada.</param>
		/// <returns>El mapa de bits original redimensionado: limitado o expandido, según corresponda, para caber en el tamaño deseado.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source" /> es nulo.</exception>
		public static Bitmap AdjustBitmapToTargetSize(this Bitmap source, int width, int height)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			// Shrinks the image if either side is too large; otherwise it grows it until it
			// reaches at least one of the two target sizes.
			return source.Width > width || source.Height > height ? LimitBitmapToMaxSize(source, width, height) : ExpandBitmapToMaxSize(source, width, height);
		}

		/// <summary>
		/// Devuelve una imagen a partir de su representación en base 64.
		/// </summary>
		/// <param name="base64String">La cadena base 64.</param>
		/// <returns>La imagen codificada en la cadena.</returns>
		/// <exception cref="FormatException">La longitud de <paramref name="base64String" />, sin contar los caracteres de espacio en blanco, no es múltiplo de 4 o el paso de formato de final de datos contiene un carácter que no es un espacio ni es =.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="base64String" /> es nulo.</exception>
		public static Image Base64StringToImage(string base64String)
		{
			return ByteArrayToImage(Convert.FromBase64String(base64String));
		}

		/// <summary>
		/// Devuelve una imagen a partir de un vector de bytes.
		/// </summary>
		/// <param name="byteArray">El vector que contiene la información de la imagen.</param>
		/// <returns>La imagen contenida en el vector especificado.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="byteArray" /> es nulo.</exception>
		public static Image ByteArrayToImage(byte[] byteArray)
		{
			if (byteArray == null)
				throw new ArgumentNullException("byteArray");

			// The stream is created over the same array, so Write copies the bytes onto themselves
			// and leaves the position at the end.
			// The stream is left open because the image reads from it for its whole lifetime.
			MemoryStream stream = new MemoryStream(byteArray, 0, byteArray.Length);
			{
				stream.Write(byteArray, 0, byteArray.Length);
				// Image.FromStream is called with validation on.
				return Image.FromStream(stream, true);
			}
		}

		/// <summary>
		/// Devuelve un mapa de bits modificado para que no sea menor que un tamaño mínimo.
		/// </summary>
		/// <param name="source">El mapa de bits a partir del cual se calculará.</param>
		/// <param name="minWidth">El ancho mínimo deseado.</param>
		/// <param name="minHeight">La altura mínima deseada.</param>
		/// <returns>El mapa de bits original redimensionado para que no sea menor que <paramref name="minWidth" /> y <paramref name="minHeight" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source" /> es nulo.</exception>
		public static Bitmap ExpandBitmapToMaxSize(Bitmap source, int minWidth, int minHeight)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			Bitmap result;
			Size size = GetMinSize(source, minWidth, minHeight);
			// If no scaling is needed, a clone is returned, so the caller always gets a new bitmap
			// to dispose.
			if (size == source.Size)
				result = (Bitmap)source.Clone();
			else
			{
				result = new Bitmap(size.Width, size.Height);
				// Drawing here uses the default Graphics settings, unlike LimitBitmapToMaxSize.
				Graphics.FromImage(result).DrawImage(source, 0, 0, size.Width, size.Height);
			}
			return result;
		}

		/// <summary>
		/// Devuelve un tamaño acorde a las restricciones máximas de ancho y alto que se pueda escalar sin que ninguna de estas sea superada.
		/// </summary>
		/// <param name="source">El mapa de bits a partir del cual se calculará.</param>
		/// <param name="maxWidth">El ancho máximo deseado.</param>
		/// <param name="maxHeight">La altura máxima deseada.</param>
		/// <returns>El objeto que representa el ancho y el alto modificados según <paramref name="maxWidth" /> y <paramref name="maxHeight" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source" /> es nulo.</exception>
		public static Size GetMaxSize(Bitmap source, int maxWidth, int maxHeight)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			Size size;
			if (source.Width > maxWidth || source.Height > maxHeight)
			{
				double ratio;
				// The side that is more out of proportion decides the scale, so neither side
				// passes the limit. For example, 400x200 with a limit of 100x100 uses 100/400 =
				// 0.25 and gives 100x50.
				if (((double)source.Width / source.Height) > ((double)maxWidth / maxHeight))
					ratio = (double)maxWidth / source.Width;
				else
					ratio = (double)maxHeight / source.Height;

				// Casting to int truncates, so a result can be one pixel smaller than the exact
				// scale, and a very thin image can end up with a side of 0.
				size = new Size((int)(source.Width * ratio), (int)(source.Height * ratio));
			}
			else
				size = source.Size;

			return size;
		}

		/// <summary>
		/// Devuelve un tamaño acorde a las restricciones mínimas de ancho y alto que se pueda escalar sin que ninguna de estas sea inferior.
		/// </summary>
		/// <param name="source">El mapa de bits a partir del cual se calculará.</param>
		/// <param name="minWidth">El ancho mínimo deseado.</param>
		/// <param name="minHeight">La altura mínima deseada.</param>
		/// <returns>El objeto que representa el ancho y el alto modificados según <paramref name="minWidth" /> y <paramref name="minHeight" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source" /> es nulo.</exception>
		public static Size GetMinSize(Bitmap source, int minWidth, int minHeight)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			Size size;
			if (source.Width < minWidth || source.Height < minHeight)
			{
				double ratio;
				// The scale is chosen from the wider ratio, so the side matching the target
				// reaches its minimum. For example, 50x10 with a minimum of 100x100 uses 100/50 =
				// 2 and gives 100x20, so the height can stay under its minimum.
				if (((double)source.Width / source.Height) > ((double)minWidth / minHeight))
					ratio = (double)minWidth / source.Width;
				else
					ratio = (double)minHeight / source.Height;

				size = new Size((int)(source.Width * ratio), (int)(source.Height * ratio));
			}
			else
				size = source.Size;

			return size;
		}

		/// <summary>
		/// Devuelve un mapa de bits modificado para que no supere un tamaño máximo.
		/// </summary>
		/// <param name="source">El mapa de bits a partir del cual se calculará.</param>
		/// <param name="maxWidth">El ancho máximo deseado.</param>
		/// <param name="maxHeight">La altura máxima deseada.</param>
		/// <returns>El mapa de bits original redimensionado para no superar <paramref name="maxWidth" /> ni <paramref name="maxHeight" />.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source" /> es nulo.</exception>
		public static Bitmap LimitBitmapToMaxSize(Bitmap source, int maxWidth, int maxHeight)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			Bitmap result;
			Size size = GetMaxSize(source, maxWidth, maxHeight);
			if (size == source.Size)
				result = (Bitmap)source.Clone();
			else
			{
				result = new Bitmap(size.Width, size.Height);
				Graphics graphics = Graphics.FromImage(result);
				// SourceCopy replaces the pixels instead of blending them, so transparent areas
				// stay transparent; the other settings favour quality over speed.
				graphics.CompositingMode = CompositingMode.SourceCopy;
				graphics.CompositingQuality = CompositingQuality.HighQuality;
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				graphics.DrawImage(source, 0, 0, size.Width, size.Height);
			}
			return result;
		}
	}
}

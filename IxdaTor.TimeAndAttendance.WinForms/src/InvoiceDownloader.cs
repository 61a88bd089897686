using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static IxdaTor.TimeAndAttendance.Core.Ws;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	/// <summary>
	/// Mobile invoice downloader with caching
	/// </summary>
	public static class InvoiceDownloader
	{
		/// <summary>
		/// Represents cached mobile invoice XML
		/// </summary>
		private class CachedXML
		{
			public int IdCredit { get; set; }
			public string XML { get; set; }
		}


		/// <summary>
		/// Mail address
		/// </summary>
		private static string EMail;

		/// <summary>
		/// Contains cached XML values
		/// </summary>
		private static IList<CachedXML> XMLCache;

		/// <summary>
		/// Gets the mobile invoice XML
		/// </summary>
		public static string GetXML(Form owner, int idCredit)
		{
			// The cache is dropped whenever the mobile e-mail setting changes, so invoices never
			// carry over between accounts.
			Initialize();

			var ret = XMLCache.SingleOrDefault(o => o.IdCredit == idCredit);

			if (ret == null)
			{
				var invoice = MobileGetter.GetInvoice(owner, false, idCredit);
				ret = new CachedXML()
				{
					IdCredit = idCredit,
					XML = invoice?.XML,
				};
				// A failed download is cached with null XML, so it is not retried until the cache
				// is cleared; DoesDownloadFailed relies on this.
				XMLCache.Add(ret);
			}

			return ret.XML;
		}

		/// <summary>
		/// Initializes <see cref="InvoiceDownloader"/> before anything is done
		/// </summary>
		private static void Initialize()
		{
			XMLCache = XMLCache ?? new List<CachedXML>();
			if (EMail != Settings.MobileEMail)
			{
				EMail = Settings.MobileEMail;
				XMLCache.Clear();
			}
		}

		/// <summary>
		/// Determines whether invoice XML download has failed
		/// </summary>
		public static bool DoesDownloadFailed(int idCredit)
		{
			Initialize();

			// Returns false when the credit was never requested, and true only when the cached
			// entry holds no XML.
			return XMLCache.Any(o => o.IdCredit == idCredit) && XMLCache.SingleOrDefault(o => o.IdCredit == idCredit).XML == null;
		}
	}
}

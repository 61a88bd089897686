/*
 * Maps the System table through XPO: application ID, demo flags and the demo event limit, a GUID,
 * a version number, a mobile demo flag and the last known mobile password, which is stored through
 * PasswordValueConverter.
 */
using DevExpress.Xpo;

namespace IxdaTor.TimeAndAttendance.Core {

	[Persistent("System")]
	public class DbSystem : PersistentObject {

		public DbSystem(Session session) : base(session) {
		}

		public ProductIds ApplicationID {
			get { return GetField<ProductIds>(); }
			set { SetField(value); }
		}
		public bool Demo {
			get { return GetField<bool>(); }
			set { SetField(value); }
		}
		public System.Guid GUID {
			get { return GetField<System.Guid>(); }
			set { SetField(value); }
		}
		[MaxLength(30), Required, Secure, ValueConverter(typeof(PasswordValueConverter))]
		public string LastKnownMobilePassword {
			get { return GetField<string>(); }
			set { SetField(value); }
		}
		public int MaxDemoEventID {
			get { return GetField<int>(); }
			set { SetField(value); }
		}
		public bool MobileDemoExpired {
			get { return GetField<bool>(); }
			set { SetField(value); }
		}
		public int Version {
			get { return GetField<int>(); }
			set { SetField(value); }
		}
		public bool WasMobileAtLeastOnce {
			get { return GetField<bool>(); }
			set { SetField(value); }
		}

		/// <summary>
		/// Saves only on the first switch from false to true, so later calls write nothing to the
		/// database.
		/// </summary>
		public void MakeMobileAtLeastOnce() {
			if(!WasMobileAtLeastOnce) {
				WasMobileAtLeastOnce = true;
				Save();
			}
		}

	}

}

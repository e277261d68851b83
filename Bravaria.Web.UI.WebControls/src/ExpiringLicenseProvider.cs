using System;
using System.ComponentModel;
using System.Globalization;

namespace Bravaria.Web.UI.WebControls
{
	/// <summary>
	/// Grants a licence while the expiry date held by the key saved for the type in the licence
	/// context has not passed. No key, an unreadable key or a passed date grants none.
	/// </summary>
	public class ExpiringLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			string key = context == null ? null : context.GetSavedLicenseKey(type, null);
			DateTime expires;
			if (key != null && DateTime.TryParse(key, CultureInfo.InvariantCulture, DateTimeStyles.None, out expires)
				&& DateTime.Now <= expires)
				return new ExpiringLicense(key);

			if (allowExceptions)
				throw new LicenseException(type, instance, "授权无效或已过期: " + type.FullName);
			return null;
		}

		private class ExpiringLicense : License
		{
			private string key;

			public ExpiringLicense(string key)
			{
				this.key = key;
			}

			public override string LicenseKey
			{
				get { return key; }
			}

			public override void Dispose()
			{
			}
		}
	}
}

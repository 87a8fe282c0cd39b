/*
 * Contract for forms that initialize, refresh, and hold a DataRow and a channel string.
 */
using System.Data;
using System.Windows.Forms;

namespace AppClient
{
	internal interface IForm
	{
		void RefreshForm();
		void InitiForm();
		DataRow DevRow {
			get;
			set;
		}
		string Channel {
			get;
			set;
		}
	}

}

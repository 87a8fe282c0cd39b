using System.Windows.Forms;

namespace AppClient
{
	/// <summary>
	/// Members take implicit values 0, 1, 2; reordering them changes each value.
	/// </summary>
	public enum InPutPowerChangeType : int
	{
		Line,
		//线
		Power,
		FeedBack,
		//反
	}

}

/*
 * Contract for forms that apply a language setting through SetLanguage.
 */
using System.Windows.Forms;

namespace AppClient
{
	internal interface ILangForm
	{
		void SetLanguage();
	}

}

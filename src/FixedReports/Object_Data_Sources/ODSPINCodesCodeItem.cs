/*
 * Carries the single PIN code sheet item built by BOPINCodesReceipt: system number, ID card
 * number, the PIN code list ID as NumPage, and two PIN code strings.
 */
namespace FixedReports.Object_Data_Sources
{
	public class ODSPINCodesCodeItem
	{
		private string _SystemCYMENEX;
		private string _IDCard;
		private string _NumPage;
		private string _PINCodesColumn1;
		private string _PINCodesColumn2;

		public ODSPINCodesCodeItem()
		{
		}

		public string SystemCYMENEX {
			get { return _SystemCYMENEX; }
			set { _SystemCYMENEX = value; }
		}

		public string IDCard {
			get { return _IDCard; }
			set { _IDCard = value; }
		}
		public string NumPage {
			get { return _NumPage; }
			set { _NumPage = value; }
		}
		/// <summary>
		/// Column 1 and column 2 hold the first and second entries of the card's PIN code list.
		/// </summary>
		public string PINCodesColumn1 {
			get { return _PINCodesColumn1; }
			set { _PINCodesColumn1 = value; }
		}

		public string PINCodesColumn2 {
			get { return _PINCodesColumn2; }
			set { _PINCodesColumn2 = value; }
		}
	}
}

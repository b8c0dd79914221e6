/*
 * Holds one customer search hit. Every string starts empty and ID starts at zero, so no field is
 * null after construction.
 */
using Interfaces.Services.Replies;

namespace DataModel.Customers {
	public class SearchCustomerResult : ISearchCustomerResult {

		public SearchCustomerResult() {
			this.CYMENEX = "";
			this.ID = 0;
			this.DisplayName = "";
			this.Email = "";
			this.CustomerNumber = "";
		}

		public string CYMENEX { get; set; }

		public string DisplayName { get; set; }

		public string Email { get; set; }

		public string CustomerNumber { get; set; }

		public int ID { get; set; }

	}
}

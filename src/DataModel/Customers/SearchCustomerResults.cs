using System.Collections.ObjectModel;
using Interfaces.Services.Replies;

namespace DataModel.Customers {
	public class SearchCustomerResults : ISearchCustomerResults {

		public SearchCustomerResults() {
			this.Filter = "";
			this.Results = new ObservableCollection<ISearchCustomerResult>();
		}

		public string Filter { get; set; }

		public ObservableCollection<ISearchCustomerResult> Results { get; set; }

	}
}

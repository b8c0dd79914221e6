using CustomExceptions.Entities.Customers;
using OnlineSOs.Entities;
using OnlineSOUtils.Conversions;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class CustomerSOConversionsTests
    {
        private static CustomerSO Customer(string email)
        {
            var so = new CustomerSO { ID = 4, CustomerID = "C-4", DisplayName = "Acme", Email = email, RecordVersion = 2 };
            so.Address.City = "Springfield";
            return so;
        }

        [Fact]
        public void OnlyAPresentEmailIsChecked()
        {
            Assert.Null(CustomerSOConversions.CustomerSOToCustomer(Customer(null)).Email);
            Assert.Throws<CustomerEmailNotValidException>(() => CustomerSOConversions.CustomerSOToCustomer(Customer("desk@acme")));
        }
    }
}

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
        public void CustomerComesBackWithItsAddress()
        {
            var customer = CustomerSOConversions.CustomerSOToCustomer(Customer("desk@acme.example.com"));
            var so = CustomerSOConversions.CustomerToCustomerSO(customer);

            Assert.Equal("Acme", so.DisplayName);
            Assert.Equal("desk@acme.example.com", so.Email);
            Assert.Equal("Springfield", so.Address.City);
            Assert.Equal(2, so.RecordVersion);
        }

        [Fact]
        public void OnlyAPresentEmailIsChecked()
        {
            Assert.Null(CustomerSOConversions.CustomerSOToCustomer(Customer(null)).Email);
            Assert.Throws<CustomerEmailNotValidException>(() => CustomerSOConversions.CustomerSOToCustomer(Customer("desk@acme")));
        }
    }
}

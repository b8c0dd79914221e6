/*
 * Groups a system, a customer and an ID card number for creating a system and closing a card;
 * nothing is checked when set.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsCreateSystemAndCloseCard
    {
        private ISystem _System;
        private ICustomer _Customer;
        /// <summary>
        /// Starts as an empty string instead of null.
        /// </summary>
        private string _IDCardNo = "";

        public CmdParamsCreateSystemAndCloseCard() { }

        public ISystem System { get => _System; set => _System = value; }

        public ICustomer Customer { get => _Customer; set => _Customer = value; }
        
        public string IDCardNo { get => _IDCardNo; set => _IDCardNo = value; }
    }
}

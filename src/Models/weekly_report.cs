/*
 * Carries weekly totals for payments, claims, pending payments, amount and item count as nullable
 * integers, each exposed through a property over a private backing field.
 */
using System;
using System.Web;

namespace LanriVex_ver_1._0.Models
{
    public class weekly_report
    {
        /// <summary>
        /// These fields start as null, so a total that is never set reads as null rather than zero.
        /// </summary>
        private Nullable<int> payment;
        private Nullable<int> claim;
        private Nullable<int> pending_Payment;
        private Nullable<int> total_Amount;
        private Nullable<int> total_Items;

        public int? Payment { get => payment; set => payment = value; }
        public int? Claim { get => claim; set => claim = value; }
        public int? Pending_Payment { get => pending_Payment; set => pending_Payment = value; }
        public int? Total_Amount { get => total_Amount; set => total_Amount = value; }
        public int? Total_Items { get => total_Items; set => total_Items = value; }
    }
}

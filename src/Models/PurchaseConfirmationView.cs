/*
 * Posted confirmation data: the chosen products plus two flags that ShoppingController.Confirm
 * reads to pick its response.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Mvc_Examples.Models
{
    public class PurchaseConfirmationView
    {
        public List<ProductView> Products { get; set; }
        public bool PurchaseConfirmed { get; set; }
        public bool GoToList { get; set; }
    }
}

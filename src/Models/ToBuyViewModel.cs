/*
 * Shopping list model: one page of products, the code where the next page starts, and a default
 * delivery date; the subclass adds a BuyProduct string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using MVCControlsToolkit.DataAnnotations;

namespace Mvc_Examples.Models
{
    public class ToBuyViewModel
    {
        public List<ProductViewBase> Products { get; set; }
        public int LastKey { get; set; }
        public DateTime DefaultDeliveryDate { get; set; }
    }
    public class ClientToBuyViewModel : ToBuyViewModel
    {
        public string BuyProduct { get; set; }
    }
}

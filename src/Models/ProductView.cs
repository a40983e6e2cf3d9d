using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using MVCControlsToolkit.DataAnnotations;

namespace Mvc_Examples.Models
{
    public class ProductViewBase
    {
        public int Code { get; set; }
        public string Description { get; set; }
        [Format(ClientFormat ="n", Postfix="$")]
        public decimal Price { get; set; }
        public discount Discount { get; set; }
    }

    public class ProductView: ProductViewBase
    { 
        /// <summary>
        /// Being nullable, an empty field binds to null and Required reports it. Accepted values
        /// are 1 to 4 inclusive.
        /// </summary>
        [Range(1, 4)]
        [Required]
        [Display(Name="Quantity", Prompt="Insert Quantity")]
        public int? Quantity { get; set; }

        /// <summary>
        /// The bounds are looked up through these property names, so renaming MinDeliveryDate or
        /// MaxDeliveryDate breaks this rule.
        /// </summary>
        [DateRange(DynamicMinimum="MinDeliveryDate", DynamicMaximum="MaxDeliveryDate")]
        public DateTime DeliveryDate { get; set; }

        [MileStone]
        [ScriptIgnore]
        // Avoids this property is serialized when the model is used for various 
        // Ajax inizializations
        public DateTime MaxDeliveryDate
        {
            get
            {
                // This is recomputed from the server's date on each read, so the allowed window
                // moves daily.
                return DateTime.Today.AddMonths(2);
            }
        }
        [MileStone]
        [ScriptIgnore]
        // Avoids this property is serialized when the model is used for various 
        // Ajax inizializations
        public DateTime MinDeliveryDate
        {
            get
            {
                return DateTime.Today.AddDays(2);
            }
        }
    }

    /// <summary>
    /// Ordinals are none = 0, d25 = 1, d35 = 2.
    /// </summary>
    public enum discount
    {
        none, d25, d35
    } 
}

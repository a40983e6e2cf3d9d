/*
 * Generates pages of 25 demo products and handles the posted purchase confirmation. Index numbers
 * products consecutively from startFrom, which defaults to 1. Each product has price 10 and a
 * discount chosen from its code modulo 3. Confirm either redirects to the list, shows the
 * confirmed purchase, or re-shows the confirmation form with both flags cleared.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Mvc_Examples.Models;
using MVCControlsToolkit.ActionFilters;
using MVCControlsToolkit.Controller;

namespace Mvc_Examples.Controllers
{
    public class ShoppingController : Controller
    {
        /// <summary>
        /// Static, so every request sees the same page size, and each page always holds exactly
        /// this many products.
        /// </summary>
        private static int pageDim = 25;
        //
        // GET: /Shopping/
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
        [AcceptViewHint(JsonRequestBehavior.AllowGet)]
        public ActionResult Index(int? startFrom, bool? json)
        {
            ToBuyViewModel model = new ToBuyViewModel();
            model.Products = new List<ProductViewBase>();
            if(!startFrom.HasValue)
                startFrom = 1;
            if(!json.HasValue)
                json=false;
            // With startFrom=1 the codes run from 1 to 25, and the loop leaves startIndex at 26.
            var startIndex = startFrom.Value;
            for(int i=0; i<pageDim; i++)
            {
                discount dc = discount.none;
                // Code 1 gets d25, 2 gets d35 and 3 gets none, and the pattern repeats. A negative
                // code gives a negative remainder, which falls to none.
                switch (startIndex % 3)
                {
                    case 1:
                        dc = discount.d25;
                        break;
                    case 2:
                        dc = discount.d35;
                        break;
                    default:
                        dc = discount.none;
                        break;
                }
                model.Products.Add(new ProductViewBase
                {
                    Code = startIndex,
                    Description = "Product"+startIndex.ToString(),
                    Discount = dc,
                    Price = 10,
                });
                startIndex++;
            }
            // This is the code that follows the last generated product, so a next page can start
            // from it.
            model.LastKey = startIndex;
            model.DefaultDeliveryDate = System.DateTime.Now.AddDays(5);
            return this.ClientBlockView(model, "productsClientView", "ProductsToList");
        }
        [HttpPost]
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
        public ActionResult Confirm(PurchaseConfirmationView purchase)
        {
            // This check comes before validation, so asking for the list redirects even when the
            // posted data is invalid.
            if (purchase.GoToList)
                return RedirectToAction("Index");
            if (ModelState.IsValid)
            {
                if (purchase.PurchaseConfirmed)
                {
                    return View("PurchaseConfirmed", purchase);
                }
                else
                {
                    // Clearing the flags keeps the re-shown form from resubmitting the previous
                    // choice.
                    purchase.GoToList = false;
                    purchase.PurchaseConfirmed = false;
                        return this.ClientBlockView("PurchaseConfirmation", purchase, "confirmModel");
                }
            }
            else
            {
                purchase.GoToList = false;
                purchase.PurchaseConfirmed = false;
                return this.ClientBlockView("PurchaseConfirmation", purchase, "confirmModel");
            }
        }

        public ActionResult About()
        {
            return View();
        }
    }
}

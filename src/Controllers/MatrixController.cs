/*
 * Builds a demo 3×3 matrix whose entries are named M[i,j] and set to 1, and renders it through
 * ClientBlockView under the client name "MainModel". The GET action picks the "IndexRepeaters"
 * view only when repeaters is true. The POST action re-renders the posted matrix with one server
 * error attached.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Mvc_Examples.Models;
using MVCControlsToolkit.Controller;

namespace Mvc_Examples.Controllers
{
    public class MatrixController : Controller
    {
        public ActionResult Index(bool? repeaters)
        {
            MatrixViewModel model = new MatrixViewModel();
            model.MatrixName = "Positive Matrix";
            model.MatrixDescription = "If you insert a negative entry you get a validation error. When you submit Matrix is sent to the server and then return back.";
            model.Matrix = new MatrixEntry[3][];
            for (int i = 0; i < 3; i++)
            {
                model.Matrix[i] = new MatrixEntry[3];
                for (int j = 0; j < 3; j++)
                {
                    model.Matrix[i][j] = new MatrixEntry
                    {
                        Name = string.Format("M[{0},{1}]",i,j),
                        Value = 1
                    };
                }
            }
            // Both null and false fall through to the default view.
            if(repeaters.HasValue && repeaters.Value)
                return this.ClientBlockView("IndexRepeaters", model, "MainModel");
            else 
                return this.ClientBlockView(model, "MainModel");
        }
        [HttpPost]
        public ActionResult Index(MatrixViewModel model)
        {
            // The key follows the binding path of the first entry's Value, so the error shows on
            // that cell. It is added whatever values were posted.
            ModelState.AddModelError("Matrix[0][0].Value", "This is a fake server error");
            return this.ClientBlockView(model, "MainModel");
        }
    }
}

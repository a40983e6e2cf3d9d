/*
 * Matrix page model: a title, a description and a jagged grid of labelled entries whose float
 * Value must not be negative.
 */
using System.Web;
using MVCControlsToolkit.DataAnnotations;

namespace Mvc_Examples.Models
{
    public class MatrixViewModel
    {
        public string MatrixName { get; set; }
        public string MatrixDescription { get; set; }
        /// <summary>
        /// Jagged: each row is a separate array; the controller builds 3 rows of 3.
        /// </summary>
        public MatrixEntry[][] Matrix { get; set; }
    }
    public class MatrixEntry
    {
        public string Name { get; set; }
        // This value MUST be non negative
        [DynamicRange(typeof(float), SMinimum="0")]
        public float Value { get; set; }
    }
}

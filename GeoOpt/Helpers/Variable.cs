/*
 * Holds one scalar unknown of the optimization: its value, an active flag and the global index
 * that Problem.SetUpVariables assigns to active variables in collection order.
 */
using MathNet.Numerics.LinearAlgebra;

namespace GeoOpt
{
    public class Variable
    {
        public double Value { get; set; }
        /// <summary>
        /// -1 marks a variable that has not been given a global index.
        /// </summary>
        public int Id_global { get; set; } = -1;
        public bool IsActive { get; set; }
        public string Name { get; set; }

        private Variable(double value, bool isActive, string name)
        {
            this.Value = value;
            this.IsActive = isActive;
            this.Name = name;
        }
        public static Variable Create(double value, string name, bool isActive = true)
        {
            return new Variable(value, isActive, name);
        }

        public override string ToString()
        {
            return string.Format("{0}, <{1}>, <{2}>, <{3}>", Name, Value, IsActive, Id_global);
        }
    }
}

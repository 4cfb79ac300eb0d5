/*
 * Runs a full Newton-Raphson minimization of ObjectiveFunction, which must be set before
 * SolveComplete is called. Each iteration estimates the gradient and Hessian by finite differences
 * with MathNet's NumericalJacobian and NumericalHessian, solves H·dx = -G and steps x by dx,
 * stopping once the gradient norm at the new point drops below Tolerance or after MaxIter steps.
 */
using MathNet.Numerics.Differentiation;
using MathNet.Numerics.LinearAlgebra;
using System;

namespace GeoOpt
{
    class NewtonRaphsonSolver
    {
        public Problem Problem { get; set; }
        public int MaxIter { get; set; }
        public double Tolerance { get; set; }
        public Func<double[], double> ObjectiveFunction { get; set; }

        public NewtonRaphsonSolver(Problem problem, int maxIter, double tolerance)
        {
            this.Problem = problem;
            MaxIter = maxIter;
            Tolerance = tolerance;
        }

        public double[] SolveComplete(double[] x0)
        {
            var jacobian = new NumericalJacobian();
            var hessian = new NumericalHessian();

            // x0 is copied so the caller's array is left unchanged.
            double[] x = new double[x0.Length];
            for (int i = 0; i < x0.Length; i++)
                x[i] = x0[i];

            for (int i = 0; i < MaxIter; i++)
            {
                double[] G_vec = jacobian.Evaluate(ObjectiveFunction, x);
                double[,] H_mat = hessian.Evaluate(ObjectiveFunction, x);

                Vector<double> G = Vector<double>.Build.DenseOfArray(G_vec);
                Matrix<double> H = Matrix<double>.Build.DenseOfArray(H_mat);

                Vector<double> delta_x = H.Solve(-G);
                Vector<double> xValues = Vector<double>.Build.DenseOfArray(x);
                xValues += delta_x;
                for (int j = 0; j < xValues.Count; j++)
                    x[j] = xValues[j];


                // The gradient is re-evaluated after the step, so the returned x is the one whose
                // gradient passed the check, or the last iterate if MaxIter ran out.
                Vector<double> check = Vector<double>.Build.DenseOfArray(jacobian.Evaluate(ObjectiveFunction, x));
                if (check.L2Norm() < Tolerance)
                    break;
            }

            return x;
        }
    }
}

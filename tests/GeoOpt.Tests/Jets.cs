/*
 * Gives the tests a plain second-order reference arithmetic, Jet, and reflection helpers that copy
 * a Jet into a HyperJet scalar and back. The helpers use the fields Constant, D{i} and, for DD
 * types, D{i}D{j}. Jets also computes finite-difference gradients and Hessians of a double
 * function, so derivatives can be checked without HyperJet.
 */
using System;
using Xunit;

namespace GeoOpt.Tests
{
    // Reference second-order arithmetic: a value, its gradient and its Hessian.
    public class Jet
    {
        public double C;
        public double[] G;
        /// <summary>
        /// Full n×n Hessian. Every producer here keeps it symmetric, so [i, j] and [j, i] agree.
        /// </summary>
        public double[,] H;

        public Jet(int n)
        {
            G = new double[n];
            H = new double[n, n];
        }

        public int N => G.Length;

        /// <summary>
        /// Entries fall in [−0.5, 0.5). Each off-diagonal pair is written once to both halves,
        /// which keeps H symmetric.
        /// </summary>
        public static Jet Random(Random random, int n, double constant)
        {
            var jet = new Jet(n) { C = constant };
            for (int i = 0; i < n; i++)
            {
                jet.G[i] = random.NextDouble() - 0.5;
                for (int j = i; j < n; j++) jet.H[i, j] = jet.H[j, i] = random.NextDouble() - 0.5;
            }
            return jet;
        }

        public static Jet Add(Jet a, Jet b)
        {
            var r = new Jet(a.N) { C = a.C + b.C };
            for (int i = 0; i < a.N; i++)
            {
                r.G[i] = a.G[i] + b.G[i];
                for (int j = 0; j < a.N; j++) r.H[i, j] = a.H[i, j] + b.H[i, j];
            }
            return r;
        }

        /// <summary>
        /// Product rule. The Hessian gets both cross terms a.G[i]·b.G[j] and b.G[i]·a.G[j], so the
        /// result stays symmetric.
        /// </summary>
        public static Jet Multiply(Jet a, Jet b)
        {
            var r = new Jet(a.N) { C = a.C * b.C };
            for (int i = 0; i < a.N; i++)
            {
                r.G[i] = a.G[i] * b.C + a.C * b.G[i];
                for (int j = 0; j < a.N; j++)
                    r.H[i, j] = a.H[i, j] * b.C + a.C * b.H[i, j] + a.G[i] * b.G[j] + b.G[i] * a.G[j];
            }
            return r;
        }

        // f(a) from f, f' and f'' at a.C.
        public static Jet Chain(Jet a, double f, double f1, double f2)
        {
            var r = new Jet(a.N) { C = f };
            for (int i = 0; i < a.N; i++)
            {
                r.G[i] = f1 * a.G[i];
                // For example, with f1 = 2, f2 = 3 and G = (1, 0), the Hessian entry [0,0] is
                // 2·H[0,0] + 3 and [0,1] is 2·H[0,1].
                for (int j = 0; j < a.N; j++) r.H[i, j] = f1 * a.H[i, j] + f2 * a.G[i] * a.G[j];
            }
            return r;
        }
    }

    // Reads and writes HyperJet scalars by their field names, and differentiates numerically.
    public static class Jets
    {
        public static bool IsSecondOrder(Type type) => type.Name.StartsWith("DD");

        /// <summary>
        /// For "DD8Scalar", the prefix is cut to "8Scalar", then "Scalar" is removed, leaving 8.
        /// For "D10Scalar" the result is 10.
        /// </summary>
        public static int Size(Type type) => int.Parse(type.Name.Substring(IsSecondOrder(type) ? 2 : 1).Replace("Scalar", ""));

        public static T Var<T>(double value, int index)
        {
            var jet = new Jet(Size(typeof(T))) { C = value };
            jet.G[index] = 1;
            return (T)Write(typeof(T), jet);
        }

        /// <summary>
        /// Only the upper triangle, j ≥ i, is written to D{i}D{j} fields. The lower half of jet.H
        /// is never read here.
        /// </summary>
        public static object Write(Type type, Jet jet)
        {
            object o = Activator.CreateInstance(type);
            type.GetField("Constant").SetValue(o, jet.C);
            for (int i = 0; i < jet.N; i++)
            {
                type.GetField("D" + i).SetValue(o, jet.G[i]);
                if (IsSecondOrder(type))
                    for (int j = i; j < jet.N; j++) type.GetField($"D{i}D{j}").SetValue(o, jet.H[i, j]);
            }
            return o;
        }

        public static Jet Read(object o)
        {
            Type type = o.GetType();
            var jet = new Jet(Size(type)) { C = (double)type.GetField("Constant").GetValue(o) };
            for (int i = 0; i < jet.N; i++)
            {
                jet.G[i] = (double)type.GetField("D" + i).GetValue(o);
                if (IsSecondOrder(type))
                    for (int j = i; j < jet.N; j++) jet.H[i, j] = jet.H[j, i] = (double)type.GetField($"D{i}D{j}").GetValue(o);
            }
            return jet;
        }

        public static void AssertEqual(Jet expected, Jet actual, Type type)
        {
            // Uses an absolute tolerance of 1e-12. Only the upper triangle of the Hessian is
            // compared, and first-order types skip it.
            Assert.True(Math.Abs(expected.C - actual.C) < 1e-12, $"{type.Name} value");
            for (int i = 0; i < expected.N; i++)
            {
                Assert.True(Math.Abs(expected.G[i] - actual.G[i]) < 1e-12, $"{type.Name} D{i}");
                if (IsSecondOrder(type))
                    for (int j = i; j < expected.N; j++)
                        Assert.True(Math.Abs(expected.H[i, j] - actual.H[i, j]) < 1e-12, $"{type.Name} D{i}D{j}: {expected.H[i, j]} != {actual.H[i, j]}");
            }
        }

        public static void AssertClose(double[] expected, double[] actual, double tolerance)
        {
            // Compares only as many entries as expected has.
            for (int i = 0; i < expected.Length; i++)
                Assert.True(Math.Abs(expected[i] - actual[i]) < tolerance, $"[{i}] {expected[i]} != {actual[i]}");
        }

        public static void AssertClose(double[,] expected, double[,] actual, double tolerance)
        {
            for (int i = 0; i < expected.GetLength(0); i++)
                for (int j = 0; j < expected.GetLength(1); j++)
                    Assert.True(Math.Abs(expected[i, j] - actual[i, j]) < tolerance, $"[{i},{j}] {expected[i, j]} != {actual[i, j]}");
        }

        /// <summary>
        /// By default j = 0 and hj = 0, so a single shift adds nothing at index 0. When i == j both
        /// offsets land on the same index, giving x_i ± 2h or an unchanged x_i.
        /// </summary>
        static double[] Shift(double[] x, int i, double hi, int j = 0, double hj = 0)
        {
            var y = (double[])x.Clone();
            y[i] += hi;
            y[j] += hj;
            return y;
        }

        public static double[] Gradient(Func<double[], double> f, double[] x, double h = 1e-5)
        {
            var g = new double[x.Length];
            // Central difference with an error of order h².
            for (int i = 0; i < x.Length; i++) g[i] = (f(Shift(x, i, h)) - f(Shift(x, i, -h))) / (2 * h);
            return g;
        }

        public static double[,] Hessian(Func<double[], double> f, double[] x, double h = 1e-4)
        {
            var H = new double[x.Length, x.Length];
            for (int i = 0; i < x.Length; i++)
                for (int j = 0; j < x.Length; j++)
                    H[i, j] = (f(Shift(x, i, h, j, h)) - f(Shift(x, i, h, j, -h)) - f(Shift(x, i, -h, j, h)) + f(Shift(x, i, -h, j, -h))) / (4 * h * h);
            return H;
        }
    }
}

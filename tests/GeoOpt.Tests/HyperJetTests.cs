/*
 * Checks HyperJet's forward-mode scalars against independent references. Two tests build fixed
 * expressions from seeded variables and compare the value, gradient and Hessian with central
 * differences of a plain-double formula. The other tests use reflection to call one operation in
 * each of the D1–D12 and DD1–DD12 scalar types. They compare the result with the same operation
 * done in the reference Jet arithmetic, field by field through Jets.Write and Jets.Read.
 */
using System;
using System.Linq;
using HyperJet;
using Xunit;

namespace GeoOpt.Tests
{
    public class HyperJetTests
    {
        // J13: value, gradient and Hessian of a DD expression against central differences.
        [Fact]
        public void SecondOrderExpressionMatchesCentralDifferences()
        {
            double[] x = { 1.3, -0.4, 0.7, 1.9, 2.2, 1.1, 0.6, 2.5 };
            // Each variable has a unit derivative at its own index and a zero Hessian, so D{i} of
            // the result is ∂f/∂x_i and D{i}D{j} is the second derivative.
            var v = Enumerable.Range(0, 8).Select(i => Jets.Var<DD8Scalar>(x[i], i)).ToArray();

            var vector = new DD8Vector3(MathD.Subtract(v[0], v[1]), MathD.Multiply(v[2], v[3]), MathD.Divide(v[4], v[5]));
            var norm = LinearAlgebraD.Norm(vector);
            var top = MathD.Multiply(MathD.Cos(v[6]), MathD.Cbrt(MathD.Multiply(2.0, v[7])));
            var f = MathD.Subtract(MathD.Divide(top, norm), MathD.Divide(1.0, MathD.Sqrt(norm)));

            // This formula must stay in step with the expression above, because all three
            // assertions compare against it.
            Func<double[], double> reference = p =>
            {
                double n = Math.Sqrt(Math.Pow(p[0] - p[1], 2) + Math.Pow(p[2] * p[3], 2) + Math.Pow(p[4] / p[5], 2));
                return Math.Cos(p[6]) * Math.Pow(2.0 * p[7], 1.0 / 3.0) / n - 1.0 / Math.Sqrt(n);
            };

            // The value is compared to 12 decimal places. The derivatives get looser tolerances
            // because central differences carry truncation and rounding error, and the Hessian
            // formula divides by 4h² with h = 1e-4.
            Assert.Equal(reference(x), f.Constant, 12);
            Jets.AssertClose(Jets.Gradient(reference, x), Jets.Read(f).G, 1e-7);
            Jets.AssertClose(Jets.Hessian(reference, x), Jets.Read(f).H, 1e-5);
        }

        // J14: value and gradient of a D expression against central differences.
        [Fact]
        public void FirstOrderExpressionMatchesCentralDifferences()
        {
            double[] x = { 1.3, -0.4, 0.7, 1.9, 2.2, 1.1, 0.6, 2.5, 0.9, 1.7 };
            // D10 is first order, so Read leaves the Hessian at zero and only the value and
            // gradient are checked.
            var v = Enumerable.Range(0, 10).Select(i => Jets.Var<D10Scalar>(x[i], i)).ToArray();

            var vector = new D10Vector3(MathD.Subtract(v[0], v[1]), MathD.Divide(v[2], v[3]), MathD.Subtract(v[4], 0.5));
            var norm = LinearAlgebraD.Norm(vector);
            var f = MathD.Subtract(MathD.Divide(MathD.Cos(v[5]), norm), MathD.Divide(MathD.Cbrt(v[6]), MathD.Sqrt(MathD.Divide(v[7], v[8]))));
            f = MathD.Subtract(f, MathD.Divide(3.0, v[9]));

            Func<double[], double> reference = p =>
            {
                double n = Math.Sqrt(Math.Pow(p[0] - p[1], 2) + Math.Pow(p[2] / p[3], 2) + Math.Pow(p[4] - 0.5, 2));
                return Math.Cos(p[5]) / n - Math.Pow(p[6], 1.0 / 3.0) / Math.Sqrt(p[7] / p[8]) - 3.0 / p[9];
            };

            Assert.Equal(reference(x), f.Constant, 12);
            Jets.AssertClose(Jets.Gradient(reference, x), Jets.Read(f).G, 1e-7);
        }

        /// <summary>
        /// Holds 24 types in the order D1, DD1, D2, DD2 … D12, DD12, each loaded by its
        /// assembly-qualified name.
        /// </summary>
        static readonly Type[] ScalarTypes = Enumerable.Range(1, 12)
            .SelectMany(n => new[] { Type.GetType($"HyperJet.D{n}Scalar, HyperJet"), Type.GetType($"HyperJet.DD{n}Scalar, HyperJet") })
            .ToArray();

        // Forward's chain rule, second-derivative term included, in every scalar type.
        [Fact]
        public void SqrtAppliesTheChainRuleInEveryScalarType()
        {
            var random = new Random(1);
            foreach (Type type in ScalarTypes)
            {
                // A random gradient and a symmetric Hessian on the input test the f''·G_i·G_j term
                // of the chain rule, not just unit seeds.
                Jet a = Jet.Random(random, Jets.Size(type), 2.5);
                object result = typeof(MathD).GetMethod("Sqrt", new[] { type }).Invoke(null, new[] { Jets.Write(type, a) });
                double s = Math.Sqrt(a.C);
                // With s = √a, f' = 1/(2s) and f'' = −1/(4·a^{3/2}), written as −0.25/(s·a). For
                // first-order types AssertEqual ignores the Hessian.
                Jets.AssertEqual(Jet.Chain(a, s, 0.5 / s, -0.25 / (s * a.C)), Jets.Read(result), type);
            }
        }

        // Cbrt of a negative value is the real cube root, in every type that has it.
        [Fact]
        public void CbrtOfNegativeValueIsRealCubeRoot()
        {
            var random = new Random(4);
            int checkedTypes = 0;
            foreach (Type type in ScalarTypes)
            {
                var cbrt = typeof(MathD).GetMethod("Cbrt", new[] { type });
                // Types without a Cbrt overload are skipped, and the count below pins how many are
                // checked.
                if (cbrt == null) continue;
                Jet a = Jet.Random(random, Jets.Size(type), -8.0);
                object result = cbrt.Invoke(null, new[] { Jets.Write(type, a) });
                // At −8 the cube root is −2, f' = 1/(3·(−2)²) = 1/12, and f'' = −2/(9·(−2)^5) =
                // 2/288 = 1/144.
                Jets.AssertEqual(Jet.Chain(a, -2.0, 1.0 / 12.0, 1.0 / 144.0), Jets.Read(result), type);
                checkedTypes++;
            }
            // Adding or removing a Cbrt overload changes this count, so it has to be updated with
            // it.
            Assert.Equal(21, checkedTypes);
        }

        // a / b with both sides variable, in every type that has it.
        [Fact]
        public void DivideWithBothSidesVariable()
        {
            var random = new Random(2);
            int checkedTypes = 0;
            foreach (Type type in ScalarTypes)
            {
                var divide = typeof(MathD).GetMethod("Divide", new[] { type, type });
                if (divide == null) continue;
                Jet a = Jet.Random(random, Jets.Size(type), 0.8), b = Jet.Random(random, Jets.Size(type), 1.7);
                object result = divide.Invoke(null, new[] { Jets.Write(type, a), Jets.Write(type, b) });
                // 1/b comes from the chain rule with f' = −1/b² and f'' = 2/b³, and Jet.Multiply
                // then applies the product rule. The expected quotient is therefore built without
                // using Divide.
                Jet inverse = Jet.Chain(b, 1 / b.C, -1 / (b.C * b.C), 2 / (b.C * b.C * b.C));
                Jets.AssertEqual(Jet.Multiply(a, inverse), Jets.Read(result), type);
                checkedTypes++;
            }
            // 23 of the 24 types have a two-operand Divide.
            Assert.Equal(23, checkedTypes);
        }

        // SquaredNorm of the DD6..DD10 vectors.
        [Fact]
        public void SquaredNormOfSecondOrderVectors()
        {
            var random = new Random(3);
            for (int n = 6; n <= 10; n++)
            {
                // Only the DD6 to DD10 vector types are tested.
                Type scalar = Type.GetType($"HyperJet.DD{n}Scalar, HyperJet"), vector = Type.GetType($"HyperJet.DD{n}Vector3, HyperJet");
                Jet x = Jet.Random(random, n, 0.3), y = Jet.Random(random, n, -1.2), z = Jet.Random(random, n, 2.1);
                // Builds the vector through its three-scalar constructor.
                object v = Activator.CreateInstance(vector, Jets.Write(scalar, x), Jets.Write(scalar, y), Jets.Write(scalar, z));
                object result = typeof(LinearAlgebraD).GetMethod("SquaredNorm", new[] { vector }).Invoke(null, new[] { v });
                // The expected result is x² + y² + z², built with the reference Add and Multiply.
                Jets.AssertEqual(Jet.Add(Jet.Add(Jet.Multiply(x, x), Jet.Multiply(y, y)), Jet.Multiply(z, z)), Jets.Read(result), scalar);
            }
        }
    }
}

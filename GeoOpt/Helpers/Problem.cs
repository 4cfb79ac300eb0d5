/*
 * Assembles a structural optimization problem from constraint elements and solves it step by step.
 * The constructor gathers unique nodes and bars, rewires everything onto those shared instances,
 * applies fix flags from ControlVariables, numbers the active variables and names nodes and bars;
 * each step relies on the one before it. Each call to Solve performs one damped Newton step over
 * all active variables, assembling every element's gradient and Hessian by global id, and
 * increments Iterations.
 */
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.Differentiation;

namespace GeoOpt
{
    public class Problem
    {
        public List<Element> Elements { get; set; }
        public List<Node> Nodes { get; set; }
        public List<Bar> Bars { get; set; }
        public List<Variable> Variables { get; set; }
        /// <summary>
        /// Starts at 1 and is replaced by the summed element objective after each Solve.
        /// </summary>
        public double F_global { get; set; } = 1;
        public Vector<double> G_global { get; set; }
        public Matrix<double> H_global { get; set; }
        public int Iterations { get; set; }
        private List<Node> Load_Nodes { get; set; }
        private List<Node> Support_Nodes { get; set; }

        public Problem()
        {
            Nodes = new List<Node>();
            Bars = new List<Bar>();
            Variables = new List<Variable>();
            Elements = new List<Element>();
            Iterations = 0;
            Load_Nodes = new List<Node>();
            Support_Nodes = new List<Node>();
        }

        /// <summary>
        /// The element list is copied, but the elements themselves are shared, and
        /// ReassignVariablesToElements changes their Nodes and Variables in place.
        /// </summary>
        public Problem(List<Element> elements, List<ControlVariables> control_variables)
        {
            this.Nodes = new List<Node>();
            this.Bars = new List<Bar>();
            this.Variables = new List<Variable>();
            this.Elements = new List<Element>(elements);
            this.Iterations = 0;
            this.Load_Nodes = new List<Node>();
            this.Support_Nodes = new List<Node>();

            GetNodesAndBars();
            AssignUniqueNodesToBars();
            // Fix flags must be applied before SetUpVariables, since only variables still active
            // at that point get a global id.
            ControlVariables(control_variables);
            SetUpVariables();
            AssignNames();
            ReassignVariablesToElements();
        }

        public void Solve()
        {
            // Create vector of variables values.
            Vector<double> new_X = Vector<double>.Build.Dense(Variables.Count);
            // Create vector of global gradients.
            Vector<double> G_global = Vector<double>.Build.Dense(Variables.Count);
            // Create matrix of global hessian.
            Matrix<double> H_global = Matrix<double>.Build.Dense(Variables.Count, Variables.Count);

            // Assemble global objective function and gradient and hessian.
            foreach (Element element in Elements)
            {
                // Compute runs at the current variable values, so element gradients and Hessians
                // describe the state before this step.
                element.Compute();

                for (int i = 0; i < element.Variables.Count; i++)
                {
                    // Inactive variables are skipped because they are not in Variables and so have
                    // no slot in G_global or H_global; fixed coordinates therefore drop out of
                    // both.
                    if (element.Variables[i].IsActive) // If the global variable is active.
                    {
                        // Assemble global G.
                        G_global[element.Variables[i].Id_global] += element.G_element[i];

                        for (int j = 0; j < element.Variables.Count; j++)
                        {
                            // Entries from several elements that share a variable add up, so a
                            // node used by two constraints receives the sum of their
                            // contributions.
                            if (element.Variables[j].IsActive) // If the global variable is active.
                            {
                                // Assemble global H.
                                H_global[element.Variables[i].Id_global, element.Variables[j].Id_global] += element.H_element[i, j];
                            }
                        }
                    }
                }
            }

            // Copy variable values.
            for (int i = 0; i < Variables.Count; i++)
                new_X[i] = Variables[i].Value;

            // Regularization of H_global.
            double gamma = 5.0;
            // Adding gamma to the diagonal damps the step to -(H + 5I)⁻¹G and gives a variable
            // whose Hessian row would be all zero a solvable row. With one variable where G is 2
            // and H is 1, the step is -2/6 ≈ -0.33 instead of the plain Newton step of -2.
            if (gamma > 0.0)
            {
                for (int i = 0; i < G_global.Count; i++)
                    H_global[i, i] += gamma;
            }

            // Solve system of linear equations.
            Vector<double> delta_X = H_global.Solve(-G_global);

            // Update values.
            new_X += delta_X;

            // Assign new values to variables.
            for (int i = 0; i < Variables.Count; i++)
                Variables[i].Value = new_X[i];

            // Compute global objective function value.
            F_global = 0;
            // Elements are computed again at the updated values, so F_global reflects the new
            // point while the stored G and H still describe the point before the step.
            foreach (Element element in Elements)
            {
                element.Compute();
                F_global += element.F_element;
            }

            // Set the calculated info to the problem.
            this.G_global = G_global;
            this.H_global = H_global;
            this.Iterations += 1;
        }

        public void ClearProblem()
        {
            // F_global, G_global and H_global keep their last values; only the lists and the
            // counter are reset.
            Elements.Clear();
            Nodes.Clear();
            Bars.Clear();
            Variables.Clear();
            Load_Nodes.Clear();
            Support_Nodes.Clear();
            Iterations = 0;
        }

        public void AssignLoadNodes(List<Node> loads)
        {
            foreach (Node load in loads)
            {
                // The shared node at the load's position is recorded, and a repeated load point is
                // recorded again; only the node is kept here, not its forces, and GetLoadPts reads
                // positions from it.
                foreach (Node node in Nodes)
                    if (load.ToPoint == node.ToPoint)
                        Load_Nodes.Add(node);
            }
        }

        public void AssignSupportNodes(List<Node> supports)
        {
            foreach (Node support in supports)
            {
                foreach (Node node in Nodes)
                    if (support.ToPoint == node.ToPoint)
                        Support_Nodes.Add(node);
            }
        }

        public List<Line> GetBarsAsLines()

        {
            List<Line> list = new List<Line>();
            foreach (Bar bar in Bars)
                list.Add(new Line(bar.From.ToPoint, bar.To.ToPoint));
            return list;
        }

        public List<Point3d> GetLoadPts()
        {
            // Points are read from the shared nodes, so after solving they give the moved
            // positions.
            List<Point3d> list = new List<Point3d>();
            foreach (Node node in Load_Nodes)
                list.Add(node.ToPoint);
            return list;
        }

        public List<Point3d> GetSupportPts()
        {
            List<Point3d> list = new List<Point3d>();
            foreach (Node node in Support_Nodes)
                list.Add(node.ToPoint);
            return list;
        }

        /// <summary>
        /// Nx.Value is returned for every bar, including bars whose Nx was deactivated and so kept
        /// its starting value.
        /// </summary>
        public List<double> GetBarForces()
        {
            List<double> list = new List<double>();
            foreach (Bar bar in Bars)
                list.Add(bar.Nx.Value);
            return list;
        }

        private void ControlVariables(List<ControlVariables> control_variables)
        {
            // Control objects are applied in list order, so a later entry for the same node or bar
            // overrides an earlier one.
            foreach (ControlVariables cv in control_variables)
            {
                foreach (Node node_c in cv.NodesControl)
                {
                    foreach (Node node in Nodes)
                    {
                        if (node.ToPoint == node_c.ToPoint)
                        {
                            node.FixTx = node_c.FixTx;
                            node.FixTy = node_c.FixTy;
                            node.FixTz = node_c.FixTz;
                            // A true fix flag makes the coordinate inactive, which keeps it out of
                            // Variables and out of Solve's updates.
                            node.Variables[0].IsActive = !node_c.FixTx;
                            node.Variables[1].IsActive = !node_c.FixTy;
                            node.Variables[2].IsActive = !node_c.FixTz;
                        }
                    }
                }

                foreach (Bar bar_c in cv.BarsControl)
                {
                    foreach (Bar bar in Bars)
                    {
                        // Bars are matched by exact endpoint positions in either orientation, so a
                        // control line drawn from To to From still hits the bar.
                        if (bar_c.From.ToPoint == bar.From.ToPoint && bar_c.To.ToPoint == bar.To.ToPoint)
                            bar.Nx.IsActive = bar_c.Nx.IsActive;
                        if (bar_c.From.ToPoint == bar.To.ToPoint && bar_c.To.ToPoint == bar.From.ToPoint)
                            bar.Nx.IsActive = bar_c.Nx.IsActive;
                    }
                }
            }
        }

        private void GetNodesAndBars()
        {
            foreach (Element elem in Elements)
            {
                foreach (Node node in elem.Nodes)
                {
                    // Contains uses Node.Equals, so the first node seen at each position becomes
                    // the shared one and later coincident nodes are left out.
                    if (!Nodes.Contains(node))
                        Nodes.Add(node);
                }
                foreach (Bar bar in elem.Bars)
                {
                    if (!Bars.Contains(bar))
                        Bars.Add(bar);
                }
            }
        }

        private void AssignUniqueNodesToBars()
        {
            // Because Nodes holds one node per position, each bar endpoint is swapped for that
            // shared node, so bars meeting at a point move together when its variables change.
            foreach (Bar bar in Bars)
            {
                foreach (Node node in Nodes)
                {
                    if (bar.From.ToPoint == node.ToPoint)
                        bar.From = node;
                    if (bar.To.ToPoint == node.ToPoint)
                        bar.To = node;
                }
            }
        }

        /// <summary>
        /// Variables are numbered in collection order: X, Y, Z for each node, then bar forces. For
        /// two nodes with node 1 fixed in Z and one active bar, the ids are node 0 X 0, Y 1, Z 2,
        /// node 1 X 3, Y 4, and the bar force 5.
        /// </summary>
        private void SetUpVariables()
        {
            // Go through the nodes, collecting their active variables.
            foreach (Node node in Nodes)
            {
                if (!Variables.Contains(node.Variables[0]) && node.Variables[0].IsActive)
                    Variables.Add(node.Variables[0]);
                if (!Variables.Contains(node.Variables[1]) && node.Variables[1].IsActive)
                    Variables.Add(node.Variables[1]);
                if (!Variables.Contains(node.Variables[2]) && node.Variables[2].IsActive)
                    Variables.Add(node.Variables[2]);
            }
            // Go through the bars, collecting their active variables.
            foreach (Bar bar in Bars)
            {
                if (!Variables.Contains(bar.Nx) && bar.Nx.IsActive)
                    Variables.Add(bar.Nx);
            }
            // Setting global id variables.
            for (int i = 0; i < Variables.Count; i++)
                Variables[i].Id_global = i;
        }

        /// <summary>
        /// Names and indices follow list positions, so nodes become n_0, n_1 and bars b_0, b_1 in
        /// the order they were gathered.
        /// </summary>
        private void AssignNames()
        {
            for (int i = 0; i < Nodes.Count; i++)
            {
                Nodes[i].Name = "n_" + i;
                Nodes[i].Index = i;
                Nodes[i].Variables[0].Name = "v_" + i + "_X";
                Nodes[i].Variables[1].Name = "v_" + i + "_Y";
                Nodes[i].Variables[2].Name = "v_" + i + "_Z";
            }
            for (int i = 0; i < Bars.Count; i++)
            {
                Bars[i].Name = "b_" + i;
                Bars[i].Index = i;
                Bars[i].Nx.Name = "Nx_" + i;
            }
        }

        private void ReassignVariablesToElements()
        {
            // Each element's nodes are replaced by the shared node at the same position, so its
            // local variables become the same objects that carry Id_global and get updated by
            // Solve.
            foreach (Element element in Elements)
            {
                // Recreating the nodes.
                for (int i = 0; i < element.Nodes.Count; i++)
                {
                    for (int j = 0; j < Nodes.Count; j++)
                    {
                        if (element.Nodes[i].ToPoint == Nodes[j].ToPoint)
                        {
                            element.Nodes[i] = Nodes[j];
                        }
                    }
                }

                // Recreating bars.
                for (int i = 0; i < element.Bars.Count; i++)
                {
                    for (int j = 0; j < Bars.Count; j++)
                    {
                        if (element.Bars[i] == Bars[j])
                        {
                            element.Bars[i] = Bars[j];
                        }
                    }
                }
                // Element recomputes its element variables.
                element.ReassignVariables();
            }
        }
    }
}

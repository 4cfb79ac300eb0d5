/*
 * Runs the structural optimisation as a Grasshopper component that re-solves itself. Each solution
 * gathers constraints, supports, loads and control variables, drops equilibrium constraints that
 * sit on a support, and pushes loads and supports onto the rest. While isRunning is false it
 * rebuilds the Problem and resets the counters. While isRunning is true it keeps the stored
 * Problem and performs up to Iter solve steps, stopping once the gradient norm falls below the
 * threshold. AfterSolveInstance then schedules another solution until convergence, so the problem,
 * the iteration count and the gradient norm are fields that persist between solutions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper;
using MathNet.Numerics.LinearAlgebra;
using Grasshopper.Kernel.Types;

namespace GeoOpt
{
    /// <summary>
    /// Example of Equilibrium Constraint:         Equilibrium optimEquilibrium = new Equilibrium(node, elementList);
    /// Example of Compatibility Constraint:       Length optimLength =  new Length(nodeA, nodeB, targetLength);
    ///                                            Length optimLength =  new Length(line, targetLength);
    /// Example of Optimisation:                   Problem problem =  new Problem(constraint list, control variable list);
    /// Known problems:                            - Length and Angle constraints swap nodes from putted in nodes, not necessarily a problem.
    ///                                            - It is required to use same node objects as connections.
    /// </summary>
    public class ModelComponent : GH_Component
    {
        /// <summary>
        /// Read from the isRunning input in each solution and checked again in AfterSolveInstance
        /// to decide whether to schedule the next one.
        /// </summary>
        bool IsRunning;
        double Threshold;

        public ModelComponent()
          : base("Model", "Model",
              "",
              "Dragonfly3D", "Model")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Constraints", "Constraints", "", GH_ParamAccess.list);
            pManager.AddGenericParameter("Supports", "Supports", "", GH_ParamAccess.list);
            pManager.AddGenericParameter("Loads", "Loads", "", GH_ParamAccess.list);
            pManager.AddGenericParameter("Variables", "Variables", "", GH_ParamAccess.list);
            pManager.AddBooleanParameter("isRunning", "isRunning", "", GH_ParamAccess.item, false);
            pManager.AddIntegerParameter("Iter", "Iter", "", GH_ParamAccess.item, 10);

            // Only supports, loads and control variables are optional; the constraints input is
            // required.
            pManager[1].Optional = true;
            pManager[2].Optional = true;
            pManager[3].Optional = true;
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Lines", "Lines", "", GH_ParamAccess.list);
            pManager.AddPointParameter("Loads", "Loads", "", GH_ParamAccess.list);
            pManager.AddPointParameter("Supports", "Supports", "", GH_ParamAccess.list);
            pManager.AddNumberParameter("Forces", "Forces", "", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Iterations", "Iterations", "", GH_ParamAccess.item);
            pManager.AddNumberParameter("Convergence", "Convergance", "", GH_ParamAccess.item);
        }

        protected override Bitmap Icon { get { return GeoOpt.Properties.Resources.model; } }

        public override Guid ComponentGuid { get { return new Guid("C9455C88-1F0C-4C17-A954-88B08B2DE990"); } }

        /// <summary>
        /// Kept between solutions, so while running each solution continues from the state the
        /// previous one left.
        /// </summary>
        Problem problem = new Problem();

        /// <summary>
        /// Starts at infinity so a running component never looks converged before its first solve
        /// step.
        /// </summary>
        double GradientNorm = double.PositiveInfinity;
        int Iterations = 0;

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs Conversion from Grasshopper (UI) to Geometry (RC)
            List<Element> constraintList = new List<Element>();
            List<Node> supportNodes = new List<Node>();
            List<Node> loadNodes = new List<Node>();
            List<ControlVariables> controlVariablesList = new List<ControlVariables>();
            // Fallback iteration count, matching the default of the Iter input.
            int iteration = 10;

            DA.GetDataList(0, constraintList);
            DA.GetDataList(1, supportNodes);
            DA.GetDataList(2, loadNodes);
            DA.GetDataList(3, controlVariablesList);
            DA.GetData(4, ref IsRunning);
            DA.GetData(5, ref iteration);
            
            Threshold = 0.00001;

            // Apply everything to constraint list
            // Remove EQ which has supports because it contains the forces in the bars which has to be > 0
            List<Equilibrium> EqListWithSupp = new List<Equilibrium>();
            // Equilibrium constraints whose Node0 sits at a support point are collected and then
            // removed from the local list, so no equilibrium error is formed at supports.
            foreach (Node thisSupport in supportNodes)
            {
                foreach (Element element in constraintList)
                {
                    Equilibrium eq = element as Equilibrium;
                    if (eq != null)
                    {
                        if (thisSupport.ToPoint == eq.Node0.ToPoint)
                        {
                            EqListWithSupp.Add(eq);
                        }
                    }
                }
            }
            // Remove EQ which has supports
            foreach (Equilibrium thisEq in EqListWithSupp) constraintList.Remove(thisEq);
            
            // Applying loads
            foreach (Element thisConstraint in constraintList)
            {
                // Loads and supports are applied in every solution, before any new Problem is
                // built, so a new Problem sees nodes that already carry them.
                thisConstraint.ApplyLoads(loadNodes);
                thisConstraint.ApplySupports(supportNodes);
            }

            // Solving again or new situation
            if (!IsRunning)
            {
                // A new Problem is built only while paused; while running, the existing one is
                // solved further.
                problem = new Problem(constraintList, controlVariablesList);
                problem.AssignLoadNodes(loadNodes);
                problem.AssignSupportNodes(supportNodes);
                Iterations = 0;
                GradientNorm = Double.PositiveInfinity;
            }     

            if (constraintList.Count > 0)
            {
                if (IsRunning)
                {
                    // Optimisation Loop
                    for (int i = 0; i < iteration; i++)
                    {
                        // Each pass performs one Solve step and takes the Euclidean norm of the
                        // global gradient; with Iter at zero or below no step runs.
                        problem.Solve();
                        GradientNorm= problem.G_global.L2Norm();
                        Iterations += 1;
                        // The norm is compared with 0.00001 after every step, so the loop can stop
                        // before all Iter steps are used.
                        if (GradientNorm < Threshold)
                        {
                            break;
                        }
                    }

                    // Converged is shown once the norm is below the threshold, otherwise
                    // Computing..., matching whether AfterSolveInstance schedules another pass.
                    if (GradientNorm < Threshold)
                    {
                        Message = "Converged";
                    }
                    else
                    {
                        Message = "Computing...";
                    }
                }
                else
                {
                    Message = "Pause";
                }
            }
            else
            {
                // With no constraints the message is cleared, but the outputs are still set from
                // the stored Problem.
                Message = null;
            }

            // Converting Geometry  (RC) io Grasshopper (UI)
            DA.SetDataList(0, problem.GetBarsAsLines());
            DA.SetDataList(1, problem.GetLoadPts());
            DA.SetDataList(2, problem.GetSupportPts());
            DA.SetDataList(3, problem.GetBarForces());
            DA.SetData(4, Iterations);
            // The gradient norm is output as the convergence measure; it stays infinite until the
            // first step after a reset.
            DA.SetData(5, GradientNorm);
        }

        protected override void AfterSolveInstance()
        {
            // Trigger recalculation of solver and values in C#
            var doc = OnPingDocument();
            if (doc == null) return;

            // A new solution is scheduled only while running and not converged, which turns single
            // Grasshopper solutions into a continuing loop.
            if (IsRunning && GradientNorm >= Threshold)
            {
                GH_Document.GH_ScheduleDelegate callback = new GH_Document.GH_ScheduleDelegate(ScheduleCallback);
                // ScheduleSolution waits one millisecond and calls the callback before that
                // solution starts.
                doc.ScheduleSolution(1, callback);
            }
            
        }

        private void ScheduleCallback(GH_Document doc)
        {
            // ExpireSolution(false) marks the component as expired without starting a solution
            // itself; the scheduled solution then recomputes it.
            this.ExpireSolution(false);
        }
    }
}

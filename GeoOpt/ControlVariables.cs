/*
 * Collects nodes and bars whose freedom settings should override those held by the constraints,
 * then pushes those settings onto every matching node and bar of a constraint list. Nodes match by
 * equal points and pass on their three FixT flags; bars match by equal end points in either
 * direction and pass on the IsActive flag of their force variable.
 */
using System.Collections.Generic;

using Rhino.Geometry;

namespace GeoOpt
{
    public class ControlVariables
    {

        public List<Node> NodesControl { get; set; }
        public List<Bar> BarsControl { get; set; }

        public ControlVariables()
        {
            NodesControl = new List<Node>();
            BarsControl = new List<Bar>();
        }

        public void AddNode(Node node)
        {
            NodesControl.Add(node);
        }

        public void AddBar(Bar bar)
        {
            BarsControl.Add(bar);
        }

        // Control which variables are applied to the constraints in optimisation
        public void ControlVariablesOfConstraints(List<Element> constraints)
        {
            // Nodes
            foreach (Node node in NodesControl)
            {
                foreach (Element thisConstraint in constraints)
                {
                    foreach (Node thisNode in thisConstraint.Nodes)
                    {
                        // Every constraint node at the same point is updated, so one control node
                        // reaches several constraints even when they hold separate node objects.
                        if (thisNode.ToPoint == node.ToPoint)
                        {
                            thisNode.FixTx = node.FixTx;
                            thisNode.FixTy = node.FixTy;
                            thisNode.FixTz = node.FixTz;
                        }
                    }
                }
            }

            // Bars
            foreach (Bar bar in BarsControl)
            {
                foreach (Element thisEq in constraints)
                {
                    foreach (Bar thisBar in thisEq.Bars)
                    {
                        if (thisBar.From.ToPoint == bar.From.ToPoint && thisBar.To.ToPoint == bar.To.ToPoint)
                        {
                            thisBar.Nx.IsActive = bar.Nx.IsActive;
                        }
                        // The second test covers bars stored with reversed ends, e.g. a control
                        // bar A-B still reaches a constraint bar B-A.
                        if (thisBar.From.ToPoint == bar.To.ToPoint && thisBar.To.ToPoint == bar.From.ToPoint)
                        {
                            thisBar.Nx.IsActive = bar.Nx.IsActive;
                        }
                    }
                }
            }
        }
    }



}

/*
 * Gives a chosen point running number 1 and shifts the existing numbers up by one. MoveToHead
 * first rebuilds a table in which each number from 1 to maxLfdNr-1 maps to the point that carries
 * it, or to -1 if no point does. It then raises the unbroken run that starts at number 1, which
 * fills the first gap.
 */
using System;
using System.Collections.Generic;

namespace GarreRex
{
    public class FreeNodes
    {

        /// <summary>
        /// Equal to default(Node), so it matches what List.Find returns when no entry matches.
        /// </summary>
        private Node emptyNode = new Node() { index = 0, nr = 0, plIndex = 0 };
        private List<Node> Nodes = new List<Node>();
        

        public FreeNodes()
        {
            
        }

        public void Clear()
        {
            this.Nodes.Clear();
        }

        private void UpdateNodes(ref List<Punkte> pointList, int maxLfdNr)
        {
            this.Clear();

            // Placeholder at position 0, so each later entry's position equals the running number
            // it stands for.
            this.Nodes.Add(new Node() { index = 0, nr = 999, plIndex = -1 });

            for (int i = 1; i < maxLfdNr; i++)
            {
                try
			    {	        
                    Punkte p = pointList.Find(o=>o.lfdNr == i);
                    this.Nodes.Add(new Node() { index = i, nr = p.lfdNr, plIndex = pointList.IndexOf(p) });
			    }
			    catch (Exception)
			    {
                    // Reached when no point has number i and the lookup throws; nr -1 marks that
                    // gap.
                    this.Nodes.Add(new Node() { index = i, nr = -1, plIndex = -1 });
			    }
                
            }
        }

        public void MoveToHead(ref List<Punkte> points, int index, int maxLfdNr)
        {
            this.UpdateNodes(ref points, maxLfdNr);

            Punkte selP = points[index];
            Node endOfHeadNode = emptyNode;

            try
            {
                endOfHeadNode = this.Nodes.Find(o => o.nr == 1);
                if (endOfHeadNode != emptyNode)
                {
                    try
			        {	    
                        // If there is no gap, Find returns the default node, and every running
                        // number below maxLfdNr is shifted up by one.
                        Node firstOfNumbersNode = this.Nodes.Find(o => o.nr == -1);
                        // Example: with numbers 1, 2 and 3 present and 4 missing, positions 1 to 3
                        // become 2 to 4, and the gap at 4 is filled.
                        int endOfNumbers = firstOfNumbersNode == emptyNode ? this.Nodes.Count : firstOfNumbersNode.index;
                        for (int i = endOfHeadNode.index; i < endOfNumbers; i++)
                        {
                           
                                points[this.Nodes[i].plIndex].lfdNr = points[this.Nodes[i].plIndex].lfdNr + 1;
                            
                        }

                        // Set after the loop so it overrides any increment the selected point got
                        // inside the run.
                        points[index].lfdNr = 1;
			        }
			        catch (Exception)
			        {
				
			        }
                    
                    
                }
            }
            catch(Exception)
            {                
                points[index].lfdNr = 1;
            }
            // No point carries number 1, so nothing needs shifting.
            if (endOfHeadNode == emptyNode)
            {
                points[index].lfdNr = 1;
            }

        }

       

        private struct Node
        {
            public int index;
            public int nr;
            public int plIndex;

            /// <summary>
            /// Equals compares all three fields by value, which the sentinel checks rely on.
            /// </summary>
            public static bool operator ==(Node n1, Node n2)
            {
                return n1.Equals(n2);
            }

            public static bool operator !=(Node n1, Node n2)
            {
                return !(n1.Equals(n2));
            }
           


        }

    }
}

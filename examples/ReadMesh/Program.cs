/*
 * Reads a mesh from the command-line file into MeshReader's static fields, then prints its counts,
 * point coordinates and index groups.
 */
using System;

namespace ReadDotInFile
{
    /// <summary>
    /// reads the .in file named by the first argument and prints what MeshReader stored
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Must run first, since the printed fields are filled only by this call; needs at
            // least one argument.
            MeshReader.ReadingContent(args[0]);
            Console.WriteLine("ExtreimePoints {0}, Nodes {1}, Elements {2}", MeshReader.ExtreimePoints, MeshReader.Nodes, MeshReader.Elements);
            for (int i = 0; i < MeshReader.ExtreimePoints; i++)
            {
                Console.WriteLine("Xtrem {0}: {1} {2}", i, MeshReader.Xtrem_X[i], MeshReader.Xtrem_y[i]);
            }
            for (int i = 0; i < MeshReader.Nodes; i++)
            {
                Console.WriteLine("Node {0}: {1} {2}", i, MeshReader.Nodex[i], MeshReader.NodeY[i]);
            }
            foreach (loops group in MeshReader.ElementsOrder)
            {
                // Each group is a run of following indices, such as "1 2 3 4" and "5 6 7 8".
                Console.WriteLine("ElementsOrder: " + string.Join(" ", group.GetIndices()));
            }
            foreach (loops group in MeshReader.NodesOrder)
            {
                Console.WriteLine("NodesOrder: " + string.Join(" ", group.GetIndices()));
            }
        }
    }
}

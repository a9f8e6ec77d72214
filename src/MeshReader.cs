using System;
using System.Collections.Generic;
using System.IO;

namespace ReadDotInFile
{
    public class MeshReader
    {
        #region Fields
        /// <summary>
        /// This will be used as a static to expose the element structure
        /// </summary>
        public static loops ElementsLoop;

        /// <summary>
        /// This will be used as an array of stored node groups
        /// </summary>
        public static loops[] NodesOrder;

        /// <summary>
        /// This will be used as an array of stored topology for the elements
        /// </summary>
        public static loops[] ElementsOrder;

        /// <summary>
        /// store the device name
        /// </summary>
        public static string name;

        /// <summary>
        /// store the X-trem points
        /// </summary>
        public static double[] Xtrem_X, Xtrem_y;

        /// <summary>
        /// store the Node points
        /// </summary>
        public static double[] Nodex, NodeY;

        /// <summary>
        /// number of elements
        /// </summary>
        public static int[] Element;

        /// <summary>
        /// total number of nodes
        /// </summary>
        public static int Nodes, Elements, ExtreimePoints;

        private static int k;

        public static List<loops> ElementsLoopArray;
        /// <summary>
        /// this will be used as a temporary storage for adding nodes
        /// </summary>
        public static List<loops> NodeArray;

        public static int Total;

        /// <summary>
        /// store the memeber order
        /// </summary>
        public static string[] Order;

        /// <summary>
        /// store the member position
        /// </summary>
        public static string[] Position;

        /// <summary>
        /// store the member connectivity
        /// </summary>
        public static string[] Connectivity;
        #endregion
        /// <summary>
        /// public method used to start the reading process
        /// </summary>
        /// <param name="path">path of the .in file</param>
        public static void ReadingContent(string path)
        {
            string Content = System.IO.File.ReadAllText(path);
            #region data setup
            // Empty lines are dropped, so the fixed line indexes below count only non-blank lines,
            // and CRLF endings do not create extra entries.
            string[] Data = Content.Split(new char[2] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // The sixth non-blank line holds three counts: boundary points, nodes and elements.
            // Lines 0 to 4 are skipped.
            string[] TotalParts = Data[5].Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            ExtreimePoints = Convert.ToInt32(TotalParts[0]);
            Nodes = Convert.ToInt32(TotalParts[1]);
            Elements = Convert.ToInt32(TotalParts[2]);

            Xtrem_X = new double[ExtreimePoints];
            Xtrem_y = new double[ExtreimePoints];
            Nodex = new double[Nodes];
            NodeY = new double[Nodes];
            Element = new int[Elements];


            // For loop to store X-Trem points
            for (int i = 6; i < 6 + ExtreimePoints; i++)
            {
                // Empty entries are dropped, so leading or repeated spaces between coordinates are allowed.
                string[] temp = Data[i].Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Xtrem_X[i - 6] = Convert.ToDouble(temp[0]);
                Xtrem_y[i - 6] = Convert.ToDouble(temp[1]);
            }


            // For loop to store Nodal positions
            for (int i = 6 + ExtreimePoints; i < 6 + ExtreimePoints + Nodes; i++)
            {
                string[] temp = Data[i].Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Node lines come right after the boundary lines. With 4 boundary points, the
                // first node is on data line 10.
                Nodex[i - (6 + ExtreimePoints)] = Convert.ToDouble(temp[0]);
                NodeY[i - (6 + ExtreimePoints)] = Convert.ToDouble(temp[1]);
            }

            // for loop to get total number of members
            List<int> Steps = new List<int>();
            List<loops> ElementGroups = new List<loops>(); // create an adjustable array since c# arrays are not adjustable
            // The first field of each element line starts a new run. It can be read on the
            // previous line when the last stored value plus one differs from the third field.
            for (int i = 6 + ExtreimePoints + Nodes; i < 6 + ExtreimePoints + Nodes + Elements; i++)
            {
                string[] temp = Data[i].Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < 2; j++)
                {
                    Steps.Add(Convert.ToInt32(temp[j]));
                }
                // comparing the last element in the list to one temp
                if (Steps[Steps.Count - 1] + 1 != Convert.ToInt32(temp[2]))// re-constructing the element
                {
                    ElementsLoop = new loops(Steps.ToArray());
                    ElementGroups.Add(ElementsLoop);
                    Steps = new List<int>();
                }
            }
            if (Steps.Count > 0)
            {
                ElementsLoop = new loops(Steps.ToArray());
                ElementGroups.Add(ElementsLoop);
            }
            ElementsOrder = ElementGroups.ToArray();

            // for loop to get total number of members
            Steps = new List<int>();
            NodeArray = new List<loops>(); // create an adjustable array since c# arrays are not adjustable
            // The node index block has one line per element and follows the element block.
            for (int i = 6 + ExtreimePoints + Nodes + Elements; i < 6 + ExtreimePoints + Nodes + 2 * Elements; i++)
            {
                string[] temp = Data[i].Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Steps.Add(Convert.ToInt32(temp[0]));
                // The check waits until at least two values are stored, so a first line whose
                // second field is not the first field plus one does not close a group of one.
                if (Steps.Count > 1)
                {
                    // comparing the last element in the list to one temp
                    if (Steps[Steps.Count - 1] + 1 != Convert.ToInt32(temp[1]))// re-constructing the element
                    {
                        ElementsLoop = new loops(Steps.ToArray());
                        NodeArray.Add(ElementsLoop);
                        Steps = new List<int>();
                    }
                }
            }
            // As with elements, a trailing run that never breaks is stored as the last group.
            if (Steps.Count > 0)
            {
                ElementsLoop = new loops(Steps.ToArray());
                NodeArray.Add(ElementsLoop);
            }
            NodesOrder = NodeArray.ToArray();
            #endregion

        }

    }
}

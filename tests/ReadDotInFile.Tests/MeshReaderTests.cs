using System.IO;
using System.Linq;
using Xunit;

namespace ReadDotInFile.Tests
{
    /// <summary>
    /// MeshReader keeps its results in static fields, so all its tests stay in this one class
    /// </summary>
    public class MeshReaderTests
    {
        private const string Header = "h1\nh2\nh3\nh4\nh5\n";

        private const string Mesh = Header + "2 3 4\n0 0\n2 1.5\n0 0\n2 0\n1 1.5\n"
            + "1 2 3\n3 4 1\n5 6 7\n7 8 5\n1 2\n2 1\n3 4\n4 3\n";

        /// <summary>
        /// writes the content to a file and reads it the way a caller does
        /// </summary>
        private static void Read(string content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            MeshReader.ReadingContent(path);
            File.Delete(path);
        }

        private static int[][] Groups(loops[] order)
        {
            return order.Select(group => group.GetIndices()).ToArray();
        }

        private static void AssertMesh()
        {
            Assert.Equal(new[] { 2, 3, 4 }, new[] { MeshReader.ExtreimePoints, MeshReader.Nodes, MeshReader.Elements });
            Assert.Equal(new[] { 0, 2.0 }, MeshReader.Xtrem_X);
            Assert.Equal(new[] { 0, 1.5 }, MeshReader.Xtrem_y);
            Assert.Equal(new[] { 0, 2.0, 1 }, MeshReader.Nodex);
            Assert.Equal(new[] { 0, 0, 1.5 }, MeshReader.NodeY);
            Assert.Equal(new[] { new[] { 1, 2, 3, 4 }, new[] { 5, 6, 7, 8 } }, Groups(MeshReader.ElementsOrder));
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 3, 4 } }, Groups(MeshReader.NodesOrder));
        }

        [Fact]
        public void ReadingContentFillsCountsPointsAndGroups()
        {
            Read(Mesh);
            AssertMesh();
        }

        [Fact]
        public void BlankLinesCrlfAndExtraSpacesDoNotShiftTheValues()
        {
            Read("\n" + Mesh.Replace(" ", "  ").Replace("\n", "\r\n\r\n "));
            AssertMesh();
        }

        [Fact]
        public void RunsEndWhereTheNextIndexDoesNotFollow()
        {
            // The last runs of both blocks never break and are stored as the last groups; the
            // node-index lines "1 9" and "5 9" open runs and do not close them.
            Read(Header + "1 1 3\n0 0\n0 0\n"
                + "1 2 3\n3 4 9\n5 6 7\n1 9\n2 5\n5 9\n");
            Assert.Equal(new[] { new[] { 1, 2, 3, 4 }, new[] { 5, 6 } }, Groups(MeshReader.ElementsOrder));
            Assert.Equal(new[] { new[] { 1, 2 }, new[] { 5 } }, Groups(MeshReader.NodesOrder));
        }
    }
}

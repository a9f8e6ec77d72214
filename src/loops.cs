namespace ReadDotInFile
{
    /// <summary>
    /// struct to fit all paremters for a given element to be used as a static variable
    /// </summary>
    public struct loops
    {
        /// <summary>
        /// The array is held by reference, so changes made through GetIndices show up in every copy
        /// of this struct.
        /// </summary>
        int[] p;
        public loops(int[] p)
        {
            this.p = p;
        }

        public int[] GetIndices()
        {
            return p;
        }
        
    }
}

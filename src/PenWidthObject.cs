/*
 * Pairs a display name with an integer pen width, which is fixed at construction and read through
 * Width.
 */
namespace TimeTrackMobile
{
    class PenWidthObject
    {
        private string m_name;        
        private int m_Width;

        internal PenWidthObject(string name, int width)
        {
            this.m_name = name;            
            this.m_Width = width;
        }

        /// <summary>
        /// Text displays of this object show the name, not the width.
        /// </summary>
        public override string  ToString()
        {
 	         return this.m_name;
        }

        public int Width
        {
            get
            {
                return this.m_Width;
            }
        }    
    }
}

/*
 * Pairs a display name with a Pen created from the given color; the pen is exposed read-only.
 */
using System.Drawing;

namespace TimeTrackMobile
{
    class PenObject
    {
        private string m_name;
        
        private Pen m_Pen;

        internal PenObject(string name, Color color)
        {
            this.m_name = name;
            this.m_Pen = new Pen(color);
        }

        /// <summary>
        /// Returns only the name, so any text display of this object shows it.
        /// </summary>
        public override string ToString()
        {
 	         return this.m_name;
        }

        public Pen Pen
        {
            get
            {
                return this.m_Pen;
            }
        }    
    }
}

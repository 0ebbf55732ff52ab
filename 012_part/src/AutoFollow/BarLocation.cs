/*
 * Holds one bar's screen position and orientation, which Newtonsoft.Json reads and writes through
 * the two tagged properties.
 */
using System.Drawing;
using Newtonsoft.Json;

namespace AutoFollow
{
    /// <summary>
    /// Defaults apply when nothing is stored: position 100,100, horizontal layout.
    /// </summary>
    internal class BarLocation
    {
        [JsonProperty("Location")]
        public Point Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }
        [JsonProperty("IsHorizontal")]
        public bool IsHorizontal
        {
            get
            {
                return _isHorizontal;
            }
            set
            {
                _isHorizontal = value;
            }
        }
        /// <summary>
        /// Point is a struct, so the getter returns a copy, and changing X or Y on it leaves the
        /// stored location unchanged unless Location is assigned again.
        /// </summary>
        private Point _location = new Point(100, 100);
        private bool _isHorizontal = true;
    }
}

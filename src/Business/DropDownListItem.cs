/*
 * A plain serializable holder for one list entry, with an id, a second id, a name, a sort order
 * and an enabled flag. Numbers default to zero, the flag to false and the name to an empty string.
 */
using System;

namespace QuaraDor.Business
{
    [Serializable]
    public class DropDownListItem
    {
        private int _Id;
        private int _Id2;
        private string _Name = string.Empty;
        private int _SortOrder;
        private bool _Enabled;
        public DropDownListItem()
        {
        }
        public int ID
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public int ID2
        {
            get { return _Id2; }
            set { _Id2 = value; }
        }
        /// <summary>
        /// Reads and writes the same _Id2 field as ID2, so a value set through either property is
        /// seen through the other.
        /// </summary>
        public int FormalOrInformalCourseId
        {
            get { return _Id2; }
            set { _Id2 = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public int SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }
    }
}
